/// <summary>
/// Message subclass with uint enemyRoleID and enemyServerID plus an untyped heroIDs object array.
/// </summary>
public class Request15007 : Message
{
    public uint enemyRoleID ;
    public uint enemyServerID ;
    public object[] heroIDs;
}
