/*
 * Same layout as Response12673, with its own nested Item type.
 */
using System;

public class Response12674 : Message
{
    public Response12674.Item[] itemList;
    public UInt32[] gotIDs;
    public UInt32[] canGetFunds;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
