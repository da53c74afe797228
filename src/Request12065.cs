/// <summary>
/// Message subclass carrying a single uint customID, zero until it is assigned.
/// </summary>
public class Request12065 : Message
{
    public uint customID;
}
