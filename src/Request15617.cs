/// <summary>
/// Message subclass pairing a string petID with a usePetIDs string array; both start null.
/// </summary>
public class Request15617 : Message
{
    public string petID;
    public string[] usePetIDs;
}
