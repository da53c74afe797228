/// <summary>
/// Message subclass with uint activityID and goldNum fields, both zero by default.
/// </summary>
public class Request12905 : Message
{
    public uint activityID ;
    public uint goldNum ;
}
