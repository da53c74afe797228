/*
 * Holds a list array of Elem records and an itemList array of id and count pairs.
 */
using System;

public class Response12689 : Message
{
    /// <summary>
    /// Each array is null until assigned, and either may be set without the other.
    /// </summary>
    public Response12689.Elem[] list;
    public Response12689.ItemList[] itemList;
    public class Elem
    {
        public UInt32 id;
        public UInt32 remainTimes;
        public UInt32 canGetReward;
    }
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
