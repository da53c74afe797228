using System;

public class Response12323 : Message
{
    /// <summary>
    /// Each Friend holds the same role and avatar values as Response12321.Info plus relationType
    /// and canGiveGift and canReceiveGift flags; the array and its strings default to null.
    /// </summary>
    public Response12323.Friend[] friendList;
    public class Friend
    {
        public UInt32 roleID;
        public UInt32 relationType;
        public String name;
        public UInt32 power;
        public UInt32 vipLv;
        public String icon;
        public String unionName;
        public UInt32 online;
        public UInt32 lastLogin;
        public UInt32 canGiveGift;
        public UInt32 canReceiveGift;
        public UInt32 lv;
        public UInt32 head;
        public UInt32 headFrame;
    }
}
