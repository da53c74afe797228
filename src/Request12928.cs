/// <summary>
/// Message subclass with uint boxID and activityID fields, both zero by default.
/// </summary>
public class Request12928 : Message
{
    public uint boxID ;
    public uint activityID ;
}
