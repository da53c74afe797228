/// <summary>
/// Message subclass carrying one uint diceNum field, which defaults to zero.
/// </summary>
public class Request12889 : Message
{
    public uint diceNum ;
}
