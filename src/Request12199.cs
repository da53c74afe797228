/// <summary>
/// Message subclass with uint enterType and enterLv fields, both zero by default.
/// </summary>
public class Request12199 : Message
{
    public uint enterType ;
    public uint enterLv ;
}
