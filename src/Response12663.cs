/*
 * Holds an itemList array and an unsigned todayLastGiftVipLv.
 */
using System;

public class Response12663 : Message
{
    public Response12663.ItemList[] itemList;
    public UInt32 todayLastGiftVipLv;
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
