/// <summary>
/// Message subclass pairing a uint sceneID with a string petID that starts null.
/// </summary>
public class Request16115 : Message
{
    public uint sceneID ;
    public string petID;
}
