/// <summary>
/// Message subclass with uint isWin, enemyRoleID and enemyServerID plus string battle, des and sign
/// fields.
/// </summary>
public class Request15005 : Message
{
    public uint isWin ;
    public uint enemyRoleID ;
    public uint enemyServerID ;
    public string battle ;
    public string des ;
    public string sign ;
}
