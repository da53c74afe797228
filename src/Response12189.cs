/*
 * Carries one union's scalar values and strings plus two arrays: memberInfoList of UnionMemberInfo
 * records and unionBuild of unionSTInfo id and level pairs.
 */
using System;

public class Response12189 : Message
{
    public UInt32 unionID;
    public String unionName;
    public String banner;
    public UInt32 unionExp;
    public UInt32 unionLv;
    public UInt32 unionNum;
    public String announcement;
    public UInt32 unionRank;
    public String qqGroupID;
    public String wechatID;
    public String groupId;
    /// <summary>
    /// Each member carries both an icon string and numeric head and headFrame fields, and the
    /// strings are null until set.
    /// </summary>
    public Response12189.UnionMemberInfo[] memberInfoList;
    /// <summary>
    /// The unionSTInfo type name begins with a lowercase letter and must be written exactly that
    /// way.
    /// </summary>
    public Response12189.unionSTInfo[] unionBuild;
    public UInt32 contribution;
    public UInt32 privilegeBox;
    public UInt32 haveRenamed;
    public class UnionMemberInfo
    {
        public UInt32 roleID;
        public UInt32 lv;
        public UInt32 vipLv;
        public String icon;
        public UInt32 loginTime;
        public UInt32 currentContribute;
        public UInt32 position;
        public String roleName;
        public UInt32 power;
        public UInt32 head;
        public UInt32 headFrame;
    }
    public class unionSTInfo
    {
        public UInt32 id;
        public UInt32 lv;
    }
}
