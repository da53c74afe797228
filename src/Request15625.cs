/// <summary>
/// Message subclass with a string petID and a usePetIDs string array, both null until set.
/// </summary>
public class Request15625 : Message
{
    public string petID;
    public string[] usePetIDs;
}
