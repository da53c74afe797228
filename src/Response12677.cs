/*
 * Holds free and lucky flags and counts, an items array of positioned entries with refresh counts,
 * and a rewards array of id and state pairs.
 */
using System;

public class Response12677 : Message
{
    public UInt32 canFree;
    public UInt32 lucky;
    /// <summary>
    /// Item entries carry position, refreshTimes and id in addition to the id and count pair.
    /// </summary>
    public Response12677.Item[] items;
    public UInt32 haveNotTips;
    public UInt32 totalLucky;
    public Response12677.Reward[] rewards;
    public UInt32 flushStatus;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
        public UInt32 position;
        public UInt32 refreshTimes;
        public UInt32 id;
    }
    public class Reward
    {
        public UInt32 rewardId;
        public UInt32 state;
    }
}
