/// <summary>
/// Message subclass pairing a string cartID with a uint crossServer that defaults to zero.
/// </summary>
public class Request14103 : Message
{
    public string cartID;
    public uint crossServer ;
}
