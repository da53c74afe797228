/// <summary>
/// Message subclass carrying a uint bossID, unlike the string bossID used in other subclasses.
/// </summary>
public class Request13001 : Message
{
    public uint bossID ;
}
