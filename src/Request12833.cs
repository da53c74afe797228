/// <summary>
/// Message subclass carrying a single uint activityID that starts at zero.
/// </summary>
public class Request12833 : Message
{
    public uint activityID ;
}
