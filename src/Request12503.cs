/// <summary>
/// Message subclass carrying one string bossID field, which is null until set.
/// </summary>
public class Request12503 : Message
{
    public string bossID ;
}
