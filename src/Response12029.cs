/*
 * Holds an itemList array of id and count pairs plus a Crit record of small, large and super
 * counters; both references start null.
 */
using System;

public class Response12029 : Message
{
    public Response12029.Item[] itemList;
    public Response12029.Crit crits;
    public class Item
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
    public class Crit
    {
        public UInt32 small;
        public UInt32 large;
        public UInt32 super;
    }
}
