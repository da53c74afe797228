/*
 * Holds lucky values and an items array of positioned entries, plus a separate itemList array of
 * plain id and count pairs and the insideID and outsidePosition values.
 */
using System;

public class Response12679 : Message
{
    public UInt32 canFree;
    public UInt32 lucky;
    public Response12679.Item[] items;
    /// <summary>
    /// A simpler pair type than Item, distinct from it even though its first two fields share
    /// names.
    /// </summary>
    public Response12679.ItemList[] itemList;
    public UInt32 insideID;
    public UInt32 outsidePosition;
    public UInt32 haveNotTips;
    public UInt32 totalLucky;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
        public UInt32 position;
        public UInt32 refreshTimes;
        public UInt32 id;
    }
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
