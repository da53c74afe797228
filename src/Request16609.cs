
/// <summary>
/// Unsigned teamID plus attack team, role and server ids and a string attackCch.
/// </summary>
public class Request16609 : Message
{
	public uint teamID;
	public uint attackTeamID;
	public uint attackRoleID;
	public string attackCch;
	public uint attackServerID;
}
