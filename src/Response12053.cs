/*
 * Wraps a single GoodInfo record whose leftTimes is signed while goodID and canShop are unsigned.
 */
using System;

public class Response12053 : Message
{
    public Response12053.GoodInfo goodInfo;
    public class GoodInfo
    {
        public UInt32 goodID;
        public UInt32 canShop;
        public Int32 leftTimes;
    }
}
