/// <summary>
/// Message subclass with uint activityID, exchangeID and num fields, each zero by default.
/// </summary>
public class Request15307 : Message
{
    public uint activityID;
    public uint exchangeID;
    public uint num;//兑换数量
}
