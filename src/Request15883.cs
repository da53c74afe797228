/// <summary>
/// Message subclass with a uint cityID and heroIDPosMap, whose entries pair pos with heroID.
/// </summary>
public class Request15883 : Message
{
    public class IDPos
    {
        public uint pos;
        public uint heroID;
    }
    public uint cityID;
    public IDPos[] heroIDPosMap;
}
