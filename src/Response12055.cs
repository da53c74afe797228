/*
 * Holds the same values as Response12051 in a different field order, with its own separate
 * GoodInfo type.
 */
using System;

public class Response12055 : Message
{
    public UInt32 groupID;
    public UInt32 leftTime;
    public UInt32 refreshNum;
    public Response12055.GoodInfo[] goodList;
    public class GoodInfo
    {
        public UInt32 goodID;
        public UInt32 canShop;
        public Int32 leftTimes;
    }
}
