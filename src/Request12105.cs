/// <summary>
/// Message subclass carrying a single string mailID, null until it is assigned.
/// </summary>
public class Request12105 : Message
{
    public string mailID;
}
