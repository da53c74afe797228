/*
 * Holds a rankList array of RankList records keyed by roleID, each carrying four unsigned
 * counters.
 */
using System;

public class Response12271 : Message
{
    public Response12271.RankList[] rankList;
    public class RankList
    {
        public UInt32 roleID;
        public UInt32 worship;
        public UInt32 attackOreNum;
        public UInt32 miningValue;
        public UInt32 inspiredValue;
    }
}
