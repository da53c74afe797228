/// <summary>
/// Message subclass carrying a single string petID that starts null.
/// </summary>
public class Request15631 : Message
{
    public string petID;
}
