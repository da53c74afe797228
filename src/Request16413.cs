
/// <summary>
/// String teamID with unsigned type and isNeedProving, the latter a uint flag.
/// </summary>
public class Request16413 : Message
{
	public string teamID;
	public uint type;
	public uint isNeedProving;
}
