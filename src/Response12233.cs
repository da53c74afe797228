/*
 * Carries getTimes and two separate arrays: luckyMoneyList of sent entries and luckyMoneyGetList
 * of claim records.
 */
using System;

public class Response12233 : Message
{
    public UInt32 getTimes;
    public Response12233.LuckyMoneyInfo[] luckyMoneyList;
    /// <summary>
    /// Entries link to luckyMoneyList only through the shared numeric luckyID, not by reference,
    /// and either array may be null on its own.
    /// </summary>
    public Response12233.LuckyMoneyGetInfo[] luckyMoneyGetList;
    public class LuckyMoneyInfo
    {
        public String luckyUID;
        public UInt32 luckyID;
        public String sendName;
        public UInt32 getNum;
        public UInt32 state;
    }
    public class LuckyMoneyGetInfo
    {
        public UInt32 getRoleID;
        public String getRoleName;
        public String sendRoleName;
        public UInt32 sendRoleID;
        public UInt32 getValue;
        public UInt32 luckyID;
    }
}
