/// <summary>
/// Message subclass with uint activityID, exchangeID and times fields, each zero until set.
/// </summary>
public class Request15511 : Message
{
    public uint activityID;
    public uint exchangeID;
    public uint times;
}
