/*
 * Carries an itemList array of id and count pairs.
 */
using System;

public class Response12405 : Message
{
    public Response12405.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
