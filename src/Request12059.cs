/// <summary>
/// Message subclass with uint goodID and shopType fields, both zero by default.
/// </summary>
public class Request12059 : Message
{
    public uint goodID ;
    public uint shopType ;
}
