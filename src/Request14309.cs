/// <summary>
/// Message subclass with uint aid and site fields, both zero until assigned.
/// </summary>
public class Request14309 : Message
{
    public uint aid ;
    public uint site ;
}
