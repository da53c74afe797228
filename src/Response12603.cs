/*
 * Holds the total sign-in days, the current and next gift ids and flags, and an itemList array of
 * pairs.
 */
using System;

public class Response12603 : Message
{
    public UInt32 totalSignDays;
    public UInt32 totalGiftID;
    public UInt32 totalGiftFlag;
    public UInt32 nextGiftID;
    public UInt32 nextGiftFlag;
    public Response12603.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
