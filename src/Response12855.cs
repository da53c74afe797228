/*
 * Holds an integral score, freeTimes, a signed myRank and a rankList array of role rank entries.
 */
using System;

public class Response12855 : Message
{
    public UInt32 integral;
    public UInt32 freeTimes;
    /// <summary>
    /// Signed, unlike the unsigned rank in each RankInfo, so it can hold negative values.
    /// </summary>
    public Int32 myRank;
    public Response12855.RankInfo[] rankList;
    public class RankInfo
    {
        public UInt32 roleID;
        public String roleName;
        public UInt32 rank;
        public UInt32 integral;
    }
}
