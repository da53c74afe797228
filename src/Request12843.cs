/// <summary>
/// Message subclass with uint activityID and goldNum fields, both zero until assigned.
/// </summary>
public class Request12843 : Message
{
    public uint activityID ;
    public uint goldNum ;
}
