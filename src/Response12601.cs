/*
 * Holds month and total sign-in day counts, a dayGiftStatus value, and an itemList array.
 */
using System;

public class Response12601 : Message
{
    public UInt32 monthSignDays;
    public UInt32 totalSignDays;
    public UInt32 dayGiftStatus;
    public Response12601.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
