/// <summary>
/// Message subclass carrying one uint activityID field, which is zero until set.
/// </summary>
public class Request12919 : Message
{
    public uint activityID ;
}
