/// <summary>
/// Message subclass carrying a single uint activityID, zero until it is assigned.
/// </summary>
public class Request12685 : Message
{
    public uint activityID ;
}
