/*
 * Holds a luckyMoneyList array whose entries pair a string luckyUID with a numeric luckyID, counts
 * and a state.
 */
using System;

public class Response12225 : Message
{
    public Response12225.UnionLuckyMoneyInfo[] luckyMoneyList;
    public class UnionLuckyMoneyInfo
    {
        public String luckyUID;
        public UInt32 luckyID;
        public UInt32 getNum;
        public UInt32 maxRoleID;
        public String maxRoleName;
        public UInt32 state;
    }
}
