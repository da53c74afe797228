/*
 * Holds a rewardTimes count and an itemList array of id and count pairs.
 */
using System;

public class Response12503 : Message
{
    public UInt32 rewardTimes;
    public Response12503.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
