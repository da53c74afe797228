/// <summary>
/// Message subclass with a uint cityID and an IDPos array pairing each pos with a heroID.
/// </summary>
public class Request15879 : Message
{
    public class IDPos
    {
        public uint pos;
        public uint heroID;
    }
    public uint cityID ;
    public IDPos[] heroIDPosMap;
}
