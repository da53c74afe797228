/*
 * Carries an itemList array of itemID and itemNum pairs, null until assigned.
 */
using System;

public class Response12107 : Message
{
    public Response12107.ItemList[] itemList;
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
