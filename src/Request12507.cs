/// <summary>
/// Message subclass carrying a single string bossID, null until it is assigned.
/// </summary>
public class Request12507 : Message
{
    public string bossID ;
}
