using UnityEngine;


/// <summary>
/// 获取天梯竞技场数据
/// </summary>
public class Response15007 : Message
{
    /// <summary>
    /// 可挑战剩余次数
    /// </summary>
    public uint challengeTimes;
    /// <summary>
    /// 对手推荐英雄数据
    /// </summary>
    public HeroInfo[] enemyHeroList;
    /// <summary>
    /// 英雄列表
    /// </summary>
    public HeroInfo[] heroList;

    /// <summary>
    /// The guild technology levels that apply to this player's heroes.
    /// </summary>
    public unionSTInfo[] unionST;//公会科技信息
    public embattleInfo embattle;
    /// <summary>
    /// Purchased privilege gifts, each with an open flag and a time window from startTime to
    /// overTime.
    /// </summary>
    public GiftRightArr[] giftRightArr;
    public class GiftRightArr
    {
        public uint isOpen;
        public uint overTime;
        public uint startTime;
        public uint rightsGiftID;

    }

    /// <summary>
    /// The formation and its skill activation states; embattle is empty when no formation is set.
    /// </summary>
    public class embattleInfo
    {
        public embattleNode[] embattle;//阵法信息
        public class embattleNode
        {
            public uint id;
            public uint lv;
        }
        public activatedList[] isActivatedList;//技能状态
        public class activatedList
        {
            public uint id;//技能id
            public uint isActivated;//是否激活
        }
    }

    public class unionSTInfo
    {
        public uint id;//公会科技id
        public uint lv;//等级
    }

    /// <summary>
    /// The full hero record: level, equipment, skills, pet, awakening and secret books.
    /// </summary>
    public class HeroInfo
    {
        public uint heroID;//英雄ID
        public string name;//英雄名称
        public uint state;//英雄状态：下阵、上阵
        public uint lv;//英雄等级
        public uint exp;//经验
        public uint starLevel;//星级
        public uint soulLevel;//魂级
        public uint location;//位置
        #region 以下数据均为装备的手镯装备ID
        public string shoes;//武器
        public string cap;//防具
        public string clothes;//防具
        public string weapon;//饰品
        public string attackTreasure;//攻器  
        public string defenseTreasure;//防器
        #endregion
        public uint evolveLevel;//进化星级
        public uint power;//战力
        /// <summary>
        /// The team value decides which group a hero belongs to, and the same values are used in
        /// Response15009.Fighting.
        /// </summary>
        public uint team;//队伍 0:正常 1:器灵 2:练气 3:守卫
        public AttInfo attInfo;//属性
        public Equip[] equipList;//装备  
        public skillInfo[] skillList;//技能
        public string petID;//宠物ID
        public PetInfo petInfo;//宠物信息
        public uint awakeLv;//觉醒
        public uint heavenStars;//天星
        public SecretBookList[] secretBookList;//秘籍
        /// <summary>
        /// Pet levels; petItemID changes after a refresh, so it must not be cached across upgrades.
        /// </summary>
        public class PetInfo
        {
            public uint petItemID;//宠物物品ID，升到下一级需要使用，IDO刷新后会生成一个新ID
            public uint upgradeLv;//提升等级
            public uint starLv;//升星等级
            public uint trainLv;//训练等级
            public uint awakeLv;//觉醒等级
            public uint domesticateLv;//驯化等级
        }
        public class AttInfo
        {
            public uint attack_nature;//英雄属性    
            public uint attack;//物理攻击
            public uint phy_def;//物理防御
            public uint mag_def;//魔法防御
            public uint hp;//生命值
            public uint hitrate;//命中
            public uint dodge;//闪避
            public uint destory;//破击   
            public uint block;//格挡
            public uint crit;//暴击
            public uint anticrit;//抗暴
            public uint damage_reflect;//反伤
            public uint heal_bonus;//治疗加成
            public uint damage_bonus;//造成额外伤害
            public uint damage_reduce;//额外伤害减免
            public uint real_damage;// 真实伤害
            public uint firm;//坚韧
            public uint pure;//纯净
            public uint stubborn;//顽强
            public uint hitrate_per;//命中概率
            public uint dodge_per;//闪避概率
            public uint destory_per;//破击概率
            public uint block_per;//格挡概率
            public uint crit_per;//暴击概率
            public uint anticrit_per;//抗暴概率
            public uint crit_hurt;//暴击伤害
        }
        /// <summary>
        /// equipID is the unique instance ID, while itemID is the table ID shared by every copy of
        /// the item.
        /// </summary>
        public class Equip
        {
            public string equipID;//装备UUID    
            public uint itemID;//装备ID
            public uint strengthenLevel;//强化等级
            public uint refineLevel;//精炼等级
            public uint refineValue;//精炼值
            public uint state;//状态
            public uint heroID;//主人
            public uint strengthenValue;//强化师徒点数 2015-09-09改为强化大师等级
            public uint starLevel;//升星等级
        }
        public class skillInfo
        {
            public uint skillID;//技能ID     
            public uint level;//技能等级
        }
        public class SecretBookList
        {
            public string id;//UDID
            public uint excelID;//秘籍ID
            public uint heroID;//英雄excelID
            public uint lv;//等级
            public uint starLv;//星级
            public uint position;//位置
        }
    }
    public Response15007()
    {
    }
}
