/// <summary>
/// Message subclass with uint type and activityID fields, both zero until assigned.
/// </summary>
public class Request12675 : Message
{
    public uint type ;
    public uint activityID ;
}
