/// <summary>
/// Message subclass carrying one string petID field, which is null by default.
/// </summary>
public class Request15619 : Message
{
    public string petID;
}
