/// <summary>
/// Message subclass with uint activityID and position fields, both zero until set.
/// </summary>
public class Request16153 : Message
{
    public uint activityID;
    public uint position;
}
