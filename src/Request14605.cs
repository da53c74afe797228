/// <summary>
/// Message subclass carrying one string equipID field, which is null until set.
/// </summary>
public class Request14605 : Message
{
    public string equipID;
}
