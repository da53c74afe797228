/// <summary>
/// Message subclass pairing a string equipID with a uint equipGemPos that defaults to zero.
/// </summary>
public class Request14603 : Message
{
    public string equipID;
    public uint equipGemPos ;
}
