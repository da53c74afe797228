/// <summary>
/// Message subclass with uint isWin and star fields, both zero by default.
/// </summary>
public class Request12013 : Message
{
    public uint isWin ;
    public uint star ;
}
