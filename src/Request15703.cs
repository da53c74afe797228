/// <summary>
/// Message subclass carrying one uint field named Type, capitalized, which defaults to zero.
/// </summary>
public class Request15703 : Message
{
    public uint Type ;
}
