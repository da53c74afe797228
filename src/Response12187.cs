/*
 * Holds a unionList array of UnionInfo records with union ids, levels, counts and strings.
 */
using System;

public class Response12187 : Message
{
    public Response12187.UnionInfo[] unionList;
    /// <summary>
    /// Unlike Response12183.UnionInfo, this has no announcement field, and it is a separate type.
    /// </summary>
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
        public String groupId;
    }
}
