
/// <summary>
/// Unsigned teamID, attack team, role and server ids, string attackCch and unsigned result.
/// </summary>
public class Request16611 : Message
{
	public uint teamID;
	public uint attackTeamID;
	public uint attackRoleID;
	public string attackCch;
	public uint result;
	public uint attackServerID;
}
