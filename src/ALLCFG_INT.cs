/// <summary>
/// Ids of rows of the all_config table that hold a number.
/// </summary>
public enum ALLCFG_INT
{
	RETRY_TIME = 1301
}
