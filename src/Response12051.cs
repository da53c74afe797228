/*
 * Carries groupID, refreshNum and leftTime with a goodList array; in each GoodInfo only leftTimes
 * is signed, so it alone can be negative.
 */
using System;

public class Response12051 : Message
{
    public UInt32 groupID;
    public UInt32 refreshNum;
    public UInt32 leftTime;
    public Response12051.GoodInfo[] goodList;
    public class GoodInfo
    {
        public UInt32 goodID;
        public UInt32 canShop;
        public Int32 leftTimes;
    }
}
