/*
 * Holds an itemList array plus the gotIDs and canGetFunds id arrays.
 */
using System;

public class Response12673 : Message
{
    public Response12673.Item[] itemList;
    public UInt32[] gotIDs;
    public UInt32[] canGetFunds;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
