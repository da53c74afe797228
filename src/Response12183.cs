/*
 * Holds curPage and maxPage plus a unionList array of UnionInfo records, each giving ids, level
 * and count values and the banner, announcement and groupId strings.
 */
using System;

public class Response12183 : Message
{
    public UInt32 curPage;
    public UInt32 maxPage;
    /// <summary>
    /// Null until assigned; an empty array and a null reference are different states to anything
    /// reading it.
    /// </summary>
    public Response12183.UnionInfo[] unionList;
    public class UnionInfo
    {
        public UInt32 unionID;
        public String unionName;
        public UInt32 enterLv;
        public UInt32 enterType;
        public UInt32 unionNum;
        public UInt32 unionLv;
        public UInt32 applyState;
        public String banner;
        public String announcement;
        public String groupId;
    }
}
