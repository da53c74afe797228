/// <summary>
/// Ids of promoted activities; the carnival is activity 2.
/// </summary>
public enum TuiGuangActiveType
{
	FESTVALACTIVE = 2
}
