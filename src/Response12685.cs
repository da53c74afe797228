/*
 * Same field layout as Response12679: an items array of positioned entries, an itemList array of
 * plain pairs, and lucky, inside and outside values.
 */
using System;

public class Response12685 : Message
{
    public UInt32 canFree;
    public UInt32 lucky;
    public Response12685.Item[] items;
    /// <summary>
    /// Its own pair type, separate from the Item records in items, and null until set.
    /// </summary>
    public Response12685.ItemList[] itemList;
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
