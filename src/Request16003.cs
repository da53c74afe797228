/// <summary>
/// Message subclass with uint id and activityID fields, both zero until assigned.
/// </summary>
public class Request16003 : Message
{
    public uint id;//次序
    public uint activityID;
}
