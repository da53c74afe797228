/// <summary>
/// Message subclass with uint activityID and lv fields, both zero by default.
/// </summary>
public class Request12893 : Message
{
    public uint activityID ;
    public uint lv ;
}
