/*
 * Holds a robLuckyMoneyRankList array with role id and name, rob value and times, and avatar
 * fields.
 */
using System;

public class Response12241 : Message
{
    public Response12241.LuckyMoneyRankInfo[] robLuckyMoneyRankList;
    public class LuckyMoneyRankInfo
    {
        public UInt32 roleID;
        public String roleName;
        public UInt32 robValue;
        public UInt32 robTimes;
        public String roleIcon;
        public UInt32 roleHead;
        public UInt32 roleHeadFrame;
    }
}
