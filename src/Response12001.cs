/*
 * Carries map-level unsigned values and a groupData array; each GroupData holds ids, a star count
 * and a nested Level record with low, middle and high numbers.
 */
using System;

public class Response12001 : Message
{
    public UInt32 mapId;
    public UInt32 isBuyBuff;
    public UInt32 mapStar;
    public UInt32 isXing;
    public Response12001.GroupData[] groupData;
    public UInt32 historyStar;
    public UInt32 presentStar;
    public UInt32 rewarded;
    public class GroupData
    {
        public UInt32 groupID;
        public UInt32 customID;
        public UInt32 star;
        /// <summary>
        /// Refers to the doubly nested type Response12001.GroupData.Level and stays null until
        /// assigned, as does groupData itself.
        /// </summary>
        public Response12001.GroupData.Level level;
        public class Level
        {
            public UInt32 low;
            public UInt32 middle;
            public UInt32 high;
        }
    }
}
