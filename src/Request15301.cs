/// <summary>
/// Message subclass carrying one uint activityID field, which defaults to zero.
/// </summary>
public class Request15301 : Message
{
    public uint activityID;
}
