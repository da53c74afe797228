/// <summary>
/// Message subclass with uint diceType and dicePoint fields, both zero until set.
/// </summary>
public class Request12879 : Message
{
    public uint diceType ;
    public uint dicePoint ;
}
