using System;

// 角力战匹配回复
public class Response16609 : Message
{
    /// <summary>
    /// The player's own team; its layout is the same as the opponent's in singleData.
    /// </summary>
    public Response16609.Single mySingleData;
    /// <summary>
    /// The matched opponent, with full hero detail for the fight view.
    /// </summary>
    public Response16609.Single singleData;
    public uint attackTimes; // 剩余攻打次数
    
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
        /// Carried as a string, so parse it before comparing.
        /// </summary>
        public string score; // 战斗力
        public uint lv; // 等级
        public uint vipLv; // vip等级
        public uint head; // 头像
        public uint headFrame; // 头像框
        public string cch; // 组合头像ID
        public Response16609.Single.Hero[] heroMap; // 编队英雄信息列表
        public uint captainID; //队长ID

        public class Hero
        {
            public uint heroID; // 英雄ID
            public string name; // 名字
            /// <summary>
            /// Values: 0 idle, 1 in battle, 2 soul inlaid, 3 on a dispatch task.
            /// </summary>
            public uint state; // 英雄状态0:空闲,1战斗中2灵魂镶嵌3任务派遣
            public uint lv; // 等级
            public uint exp; // 经验值
            public uint starLevel; // 星级
            public uint soulLevel; // 异魂等级
            /// <summary>
            /// Location ID, separate from position, which is the slot within the formation.
            /// </summary>
            public uint location; // 位置ID
            /// <summary>
            /// Gear slots hold string function IDs rather than item IDs.
            /// </summary>
            public string shoes; // 鞋子功能ID;
            public string cap; // 帽子功能性ID;
            public string clothes; // 衣服功能性ID
            public string weapon; // 武器功能ID
            public string attackTreasure; // 攻击宝物功能性ID
            public string defenseTreasure; // 防御宝物功能性ID
            public uint evolveLevel; // 进化等级
            public uint power; // 战力
            public uint position; // 编队位置
            /// <summary>
            /// All attributes are unsigned, so none of them can arrive negative.
            /// </summary>
            public Response16609.Single.Hero.AttInfo attInfo; // 属性
            public Response16609.Single.Hero.Equip[] equipList; // 穿戴物品列表
            public Response16609.Single.Hero.skillInfo[] skillList; // 技能列表
            public string petID; // 灵兽功能ID
            public Response16609.Single.Hero.PetInfo petInfo; // 灵兽信息
            public uint awakeLv; // 天魔觉醒等级
            /// <summary>
            /// Only hallows worn by this hero are listed here.
            /// </summary>
            public Response16609.Single.Hero.HallowsList[] hallowsList; // 灵宝列表
            public uint heavenStars; // 神谕星
            public Response16609.Single.Hero.SecretBookList[] secretBookList; // 秘籍列表
            
            public class HallowsList
            {
                public string hallowsID; // 主键,功能ID
                public uint level; // 强化等级
                public uint largeCritLv; // 暴击概率等级
                /// <summary>
                /// 0 means not worn; any other value is the slot it is worn in.
                /// </summary>
                public uint location; // 0未穿戴,其他穿戴,穿戴位置
                public uint heroID;
                public uint state; // 状态
                public uint boxID;
                /// <summary>
                /// Each soul jade adds one attribute, typed by the property table ID.
                /// </summary>
                public Response16609.Single.Hero.HallowsList.SoulJade[] soulJade; // 魂玉列表
                
                public class SoulJade
                {
                    public uint type; // 属性类型参考12表propData_id
                    public uint initValue; // 初始属性值
                }
            }
            
            public class PetInfo
            {
                public uint petItemID; // 物品ID
                public uint upgradeLv; // 升级等级
                public uint starLv; // 星级
                public uint trainLv; // 训练等级
                public uint awakeLv; // 韬光养晦等级
                public uint domesticateLv; // 训养等级
            }
            
            public class AttInfo
            {
                /// <summary>
                /// Has no comment in the source, so its meaning is not defined here.
                /// </summary>
                public uint attack_nature;
                public uint attack; // 攻击
                public uint phy_def; // 物理防御
                public uint mag_def; // 魔法防御
                public uint hp; // 生命
                public uint hitrate; // 命中
                public uint dodge; // 闪避
                public uint destory; // 破击
                public uint block; // 格挡
                public uint crit; // 爆击
                public uint anticrit; // 抗暴
                public uint damage_reflect; // 伤害反弹
                public uint heal_bonus; // 治疗加成
                public uint damage_bonus; // 伤害加成
                public uint damage_reduce; // 伤害减免
                public uint real_damage; // 真实伤害
                public uint firm; // 坚定
                public uint pure; // 纯洁
                public uint stubborn; // 顽强
                /// <summary>
                /// The _per fields repeat the flat stat names above them; they are kept apart from
                /// the flat values.
                /// </summary>
                public uint hitrate_per; // 命中
                public uint dodge_per; // 闪避
                public uint destory_per; // 破击
                public uint block_per; // 格挡
                public uint crit_per; // 爆击
                public uint anticrit_per; // 抗暴
                public uint crit_hurt; // 暴击伤害
            }
            
            public class Equip
            {
                public string equipID; // 功能ID
                public uint itemID; // 物品ID
                public uint strengthenLevel; // 强化等级
                public uint refineLevel; // 洗练等级
                public uint refineValue; // 洗练值
                /// <summary>
                /// Values: 0 worn, 1 synthesis material, 2 conversion material, 3 for sale, 4
                /// replace, 5 unidentified.
                /// </summary>
                public uint state; // 状态, 0:穿戴中, 1:合成材料，2:转换材料, 3:出售列表，4：替换，5:未鉴定装备
                /// <summary>
                /// Holds a hero only when state is 0.
                /// </summary>
                public uint heroID; // 英雄ID,state为0才至此
                public uint strengthenValue; // 强化值
                public uint starLevel; // 星级
            }
            
            /// <summary>
            /// Lowercase type name; keep it as it is so code that refers to it still resolves.
            /// </summary>
            public class skillInfo
            {
                public uint skillID; // ID
                public uint level; // 等级
            }
            
            public class SecretBookList
            {
                public string id; // 秘籍ID
                public uint excelID; // 表格ID
                public uint heroID; // 英雄ID
                public uint lv; // 等级
                public uint starLv; // 星级
                /// <summary>
                /// Values: 0 not equipped, 1, 2 and 3 are the slot types named in the source
                /// comment.
                /// </summary>
                public uint position; // 位置,0未装备,1武美,2灵美,3全能
            }
        }
    }
    
    public Response16609()
    {
    }
}
