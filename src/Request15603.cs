/// <summary>
/// Message subclass carrying one string petID field, which is null until set.
/// </summary>
public class Request15603 : Message
{
    public string petID;
}
