/*
 * Holds a UnionBestData record with a name and two unsigned counts, plus an itemList array of id
 * and count pairs.
 */
using System;

public class Response12223 : Message
{
    /// <summary>
    /// Not the same type as Response12217.UnionBestData even though the fields match.
    /// </summary>
    public Response12223.UnionBestData unionBestData;
    public Response12223.ItemList[] itemList;
    public class UnionBestData
    {
        public String bestName;
        public UInt32 bestWinNum;
        public UInt32 bestWinTimes;
    }
    public class ItemList
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
