/// <summary>
/// Message subclass with a uint cityID and heroIDPosMap, an array of pos/heroID pairs.
/// </summary>
public class Request15877 : Message
{
    public class IDPos
    {
        public uint pos;
        public uint heroID;
    }
    public uint cityID ;
    public IDPos[] heroIDPosMap;
}
