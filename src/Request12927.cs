/// <summary>
/// Message subclass with uint eggID and activityID fields, both zero until assigned.
/// </summary>
public class Request12927 : Message
{
    public uint eggID ;
    public uint activityID ;
}
