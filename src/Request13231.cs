/// <summary>
/// Message subclass with uint city and flag fields, both zero until assigned.
/// </summary>
public class Request13231 : Message
{
    public uint city ;
    public uint flag ;
}
