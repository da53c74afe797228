/*
 * Wraps one GoodInfo record that extends the usual three fields with four signed counters: crits,
 * coppers, shopNum and critTimes.
 */
using System;

public class Response12061 : Message
{
    public Response12061.GoodInfo goodInfo;
    public class GoodInfo
    {
        public UInt32 goodID;
        public UInt32 canShop;
        public Int32 leftTimes;
        public Int32 crits;
        public Int32 coppers;
        public Int32 shopNum;
        public Int32 critTimes;
    }
}
