/*
 * Carries an itemList array of itemID and itemNum pairs.
 */
using System;

public class Response12833 : Message
{
    public Response12833.ItemList[] itemList;
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
