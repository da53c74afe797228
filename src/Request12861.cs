/// <summary>
/// Message subclass with uint activityID and boxID fields, both zero until assigned.
/// </summary>
public class Request12861 : Message
{
    public uint activityID ;
    public uint boxID ;
}
