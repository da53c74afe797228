/// <summary>
/// Message subclass carrying one string content field, which is null until set.
/// </summary>
public class Request12259 : Message
{
    public string content;
}
