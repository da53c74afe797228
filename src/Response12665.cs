/*
 * Holds an itemList array and a gettedWeekGiftID array, each null until set.
 */
using System;

public class Response12665 : Message
{
    public Response12665.ItemList[] itemList;
    public UInt32[] gettedWeekGiftID;
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
