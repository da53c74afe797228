/*
 * Holds an acceptList array of Acception records with role, power, union, online, login, level and
 * avatar fields, null until set.
 */
using System;

public class Response12325 : Message
{
    public Response12325.Acception[] acceptList;
    public class Acception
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
