/// <summary>
/// Message subclass with uint level, path and crossServer plus a Goods array of itemID/itemNum
/// pairs.
/// </summary>
public class Request14101 : Message
{
    public class Goods
    {
        public uint itemID ;
        public uint itemNum ;
    }
    public uint level ;
    public uint path ;
    public uint crossServer ;
    public Goods[] goods;
}
