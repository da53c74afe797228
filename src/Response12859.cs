/*
 * Carries an itemList array of itemID and itemNum pairs.
 */
using System;

public class Response12859 : Message
{
    public Response12859.Item[] itemList;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
