/// <summary>
/// Message subclass with uint groupID, goodID and goodNum fields, each zero until set.
/// </summary>
public class Request12053 : Message
{
    public uint groupID ;
    public uint goodID ;
    public uint goodNum ;
}
