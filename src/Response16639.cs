/// <summary>
/// Holds heroDrumLv and heroDrumStar as unsigned values that default to zero.
/// </summary>
public class Response16639 : Message
{
    public uint heroDrumLv;
    public uint heroDrumStar;
    public Response16639()
    {
    }
}
