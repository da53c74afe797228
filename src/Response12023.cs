/*
 * Holds an itemList array of id and count pairs and one Crit record with small, large and super
 * counters; both references start out null.
 */
using System;

public class Response12023 : Message
{
    public Response12023.Item[] itemList;
    public Response12023.Crit crits;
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
