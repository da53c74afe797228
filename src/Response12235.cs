/*
 * Holds an item id and count pair plus one LuckyMoneyGetInfo record naming the getting and sending
 * roles.
 */
using System;

public class Response12235 : Message
{
    public UInt32 itemID;
    public UInt32 itemNum;
    /// <summary>
    /// The record reference is null until assigned, and its two name strings default to null as
    /// well.
    /// </summary>
    public Response12235.LuckyMoneyGetInfo luckyMoneyGetInfo;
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
