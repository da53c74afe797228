/*
 * Holds a sendLuckyMoneyRankList array whose entries carry role id and name, send value and times,
 * and avatar fields.
 */
using System;

public class Response12239 : Message
{
    public Response12239.LuckyMoneyRankInfo[] sendLuckyMoneyRankList;
    public class LuckyMoneyRankInfo
    {
        public UInt32 roleID;
        public String roleName;
        public UInt32 sendValue;
        public UInt32 sendTimes;
        public String roleIcon;
        public UInt32 roleHead;
        public UInt32 roleHeadFrame;
    }
}
