/*
 * Holds a getedGiftNum count and an itemList array of id and count pairs.
 */
using System;

public class Response12819 : Message
{
    public UInt32 getedGiftNum;
    public Response12819.ItemList[] itemList;
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
