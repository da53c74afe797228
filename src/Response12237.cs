/*
 * Holds a unionLuckyMoneyRankList array plus the reader's own myRank and myRobValue.
 */
using System;

public class Response12237 : Message
{
    public Response12237.LuckyMoneyRankInfo[] unionLuckyMoneyRankList;
    /// <summary>
    /// Unsigned, so it cannot be negative.
    /// </summary>
    public UInt32 myRank;
    public UInt32 myRobValue;
    public class LuckyMoneyRankInfo
    {
        public UInt32 getRoleID;
        public String getRoleName;
        public UInt32 robValue;
        public UInt32 rank;
        public String getRoleIcon;
        public UInt32 getRoleHead;
        public UInt32 getRoleHeadFrame;
    }
}
