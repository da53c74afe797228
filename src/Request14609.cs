/// <summary>
/// Message subclass carrying a single string equipID, null until it is assigned.
/// </summary>
public class Request14609 : Message
{
    public string equipID;
}
