using System;

// 角力战信息回复
public class Response16605 : Message
{
    /// <summary>
    /// Team entries in the arena; a player can appear once per team, told apart by teamID.
    /// </summary>
    public Response16605.Single[] singleData;
    public Response16605.Record[] recordData;
    
    public class Single
    {
        public uint seasonID; // 赛季ID
        public uint groupID; // 组ID
        public uint serverID; // 服务器ID
        public uint teamID; // 队伍ID
        public uint roleID; // 玩家ID
        public string roleName; // 玩家名称
        public uint unionID; // 军团ID
        public string unionName; // 军团名称
        /// <summary>
        /// Carried as a string, not a number, so parse it before sorting or comparing.
        /// </summary>
        public string score; // 战斗力
        public uint lv; // 等级
        public uint vipLv; // vip等级
        public uint head; // 头像
        public uint headFrame; // 头像框
        public string cch; // 组合头像ID
        /// <summary>
        /// Summary of each hero only; the full hero data comes in the match reply.
        /// </summary>
        public Response16605.Single.Hero[] heroMap; // 编队英雄信息列表
        public uint captainID; //队长ID
        /// <summary>
        /// String ID of the combination, distinct from the numeric roleID.
        /// </summary>
        public string mixID; // 组合ID
        
        public class Hero
        {
            public uint heroID; // 英雄ID
            public string name; // 名字
            public uint power; // 战力
            public uint lv; // 等级
            public uint starLevel; // 异魂等级
            public uint evolveLevel; // 进化等级
            public uint awakeLv; // 天魔觉醒等级
            public uint position; // 位置
            public uint teamID; // 队伍ID
        }
    }
    
    public class Record
    {
        public uint groupID; // 组ID
        public uint serverID; // 服务器ID
        public uint teamID; // 队伍ID
        public uint roleID; // 玩家ID
        public string cch; // 组合头像ID
        /// <summary>
        /// 1 means a win, 2 means a loss.
        /// </summary>
        public uint result; // 结果1胜2负
    }
    
    public Response16605()
    {
    }
}
