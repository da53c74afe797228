/// <summary>
/// Message subclass carrying one uint profilePictureID field, which defaults to zero.
/// </summary>
public class Request16203 : Message
{
    public uint profilePictureID ;
}
