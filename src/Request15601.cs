/// <summary>
/// Message subclass pairing a string petID with a uint heroID that defaults to zero.
/// </summary>
public class Request15601 : Message
{
    public string petID;
    public uint heroID ;
}
