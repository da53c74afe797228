/*
 * Holds a leftTimes count and an itemList array of pairs.
 */
using System;

public class Response12843 : Message
{
    public UInt32 leftTimes;
    public Response12843.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
