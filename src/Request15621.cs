/// <summary>
/// Message subclass carrying a single string petID, null until it is assigned.
/// </summary>
public class Request15621 : Message
{
    public string petID;
}
