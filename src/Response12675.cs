/*
 * Holds an itemList array plus unsigned times, dot and SSS_lucky values.
 */
using System;

public class Response12675 : Message
{
    public Response12675.Item[] itemList;
    public UInt32 times;
    public UInt32 dot;
    public UInt32 SSS_lucky;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
