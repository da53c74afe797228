/// <summary>
/// Message subclass carrying one string announcement field, which is null until set.
/// </summary>
public class Request12195 : Message
{
    public string announcement ;
}
