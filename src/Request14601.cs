/// <summary>
/// Message subclass with a string equipID plus uint itemID and equipGemPos fields.
/// </summary>
public class Request14601 : Message
{
    public string equipID ;
    public uint itemID ;
    public uint equipGemPos ;
}
