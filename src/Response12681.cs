/*
 * Holds the position, item id, count, refreshTimes and haveNotTips values for one slot.
 */
using System;

public class Response12681 : Message
{
    public UInt32 position;
    public UInt32 itemID;
    public UInt32 itemNum;
    public UInt32 refreshTimes;
    public UInt32 haveNotTips;
}
