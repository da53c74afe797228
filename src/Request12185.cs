/// <summary>
/// Message subclass pairing a uint unionID with a string groupId that starts null.
/// </summary>
public class Request12185 : Message
{
    public uint unionID ;
    public string groupId;
}
