
/// <summary>
/// Unsigned teamID and rankType plus target team, role and server ids and a string targetCch.
/// </summary>
public class Request16617 : Message
{
	public uint teamID;
	public uint rankType;
	public uint targetTeamID;
	public uint targetRoleID;
	public string targetCch;
	public uint targetServerID;
}
