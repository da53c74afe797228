/// <summary>
/// Message subclass with uint cityID and result plus an IDPos array of pos/heroID pairs.
/// </summary>
public class Request15881 : Message
{
    public class IDPos
    {
        public uint pos;
        public uint heroID;
    }
    public uint cityID ;
    public uint result ;
    public IDPos[] heroIDPosMap;
}
