/*
 * Holds one GoodInfo record, null until set; its leftTimes field may be negative.
 */
using System;

public class Response12057 : Message
{
    public Response12057.GoodInfo goodInfo;
    public class GoodInfo
    {
        public UInt32 goodID;
        public UInt32 canShop;
        public Int32 leftTimes;
    }
}
