/// <summary>
/// Ids of rows of the all_config table that the code reads by name; the files give no number for
/// this one, so it is set here.
/// </summary>
public enum CONFIG_ID
{
	OFFICE_GOLD_PRODUCE = 1701
}
