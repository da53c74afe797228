/// <summary>
/// Message subclass with uint sceneID and timeType plus a string petID that starts null.
/// </summary>
public class Request16113 : Message
{
    public uint sceneID ;
    public string petID;
    public uint timeType ;
}
