/// <summary>
/// Ids of checkpoints that the code names.
/// </summary>
public enum CHECKID
{
	CHECKID_MYHOUSE = 100
}
