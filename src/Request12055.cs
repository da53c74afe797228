/// <summary>
/// Message subclass carrying one uint shopType, which is zero until it is assigned.
/// </summary>
public class Request12055 : Message
{
    public uint shopType ;
}
