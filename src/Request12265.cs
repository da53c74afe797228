/// <summary>
/// Message subclass carrying one uint unionSkill field, which defaults to zero.
/// </summary>
public class Request12265 : Message
{
    public uint unionSkill ;
}
