/*
 * Holds an applyInfoList array of ApplyMemberInfo records, with role, level, power and avatar
 * values, alongside the enterType and enterLv settings.
 */
using System;

public class Response12203 : Message
{
    /// <summary>
    /// The array and the icon and roleName strings in each entry default to null.
    /// </summary>
    public Response12203.ApplyMemberInfo[] applyInfoList;
    public UInt32 enterType;
    public UInt32 enterLv;
    public class ApplyMemberInfo
    {
        public UInt32 roleID;
        public UInt32 lv;
        public UInt32 vipLv;
        public String icon;
        public String roleName;
        public UInt32 power;
        public UInt32 head;
        public UInt32 headFrame;
    }
}
