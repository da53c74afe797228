/*
 * Holds a luckyMoneyRankList array of role ids, names, rob values and avatar fields, with no times
 * count.
 */
using System;

public class Response12243 : Message
{
    public Response12243.LuckyMoneyRankInfo[] luckyMoneyRankList;
    public class LuckyMoneyRankInfo
    {
        public UInt32 roleID;
        public String roleName;
        public UInt32 robValue;
        public String roleIcon;
        public UInt32 roleHead;
        public UInt32 roleHeadFrame;
    }
}
