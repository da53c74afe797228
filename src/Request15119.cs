/// <summary>
/// Message subclass carrying one uint areaID field, which is zero until set.
/// </summary>
public class Request15119 : Message
{
    public uint areaID ;
}
