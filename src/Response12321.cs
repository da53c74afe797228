/*
 * Holds an infoList array of Info records, each with role id and name, power, VIP level, union
 * name, online and login values, and avatar fields.
 */
using System;

public class Response12321 : Message
{
    public Response12321.Info[] infoList;
    public class Info
    {
        public UInt32 roleID;
        public String name;
        public UInt32 power;
        public UInt32 vipLv;
        public String icon;
        public String unionName;
        public UInt32 online;
        public UInt32 lastLogin;
        public UInt32 lv;
        public UInt32 head;
        public UInt32 headFrame;
    }
}
