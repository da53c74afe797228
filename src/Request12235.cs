/// <summary>
/// Message subclass carrying a single string luckyUID, null until it is assigned.
/// </summary>
public class Request12235 : Message
{
    public string luckyUID ;
}
