/// <summary>
/// 领主洗劫~exo获取购买的增益(更新所有英雄)
/// </summary>
public class Response15879 : Message {
    /// <summary>
    /// Unlike the other city replies, the heroes here are full records with equipment and
    /// attributes.
    /// </summary>
    public City cityData;
    /// <summary>
    /// 进攻增益
    /// </summary>
    public Buff[] attBuffData;
    /// <summary>
    /// buffID    buffType    buffEndTime    buffNum    buffPosition    value    time
    /// </summary>
    public Buff[] defBuffData;
    /// <summary>
    /// A purchased buff; buffNum counts the uses left and buffEndTime gives the expiry.
    /// </summary>
    public class Buff {
        /// <summary>
        /// 购买buff唯一ID
        /// </summary>
        public string buffID;
        /// <summary>
        /// buff类型
        /// </summary>
        public uint buffType;          
        /// <summary>
        /// buff 结束时间
        /// </summary>
        public uint buffEndTime;             
        /// <summary>
        /// buff 剩余次数
        /// </summary>
        public uint buffNum;             
        /// <summary>
        /// 位置
        /// </summary>
        public uint buffPosition;             
        /// <summary>
        /// 效果
        /// </summary>
        public uint value;             
        /// <summary>
        /// 时间
        /// </summary>
        public uint time;             
    }
    /// <summary>
    /// The city fields match Response15873, but Hero has a different and fuller layout.
    /// </summary>
    public class City {
        public uint   seasonID;//赛季ID                           
        public uint   groupID;//组ID                         
        public uint   serverID;//服务器ID                          
        public uint   cityID;//领土ID                        
        public uint   roleID;//角色ID                       
        public string roleName;//角色名称                            
        public uint   unionID;//公会ID                        
        public string unionName;//公会名称                            
        public uint   extendType;//开局给予buff类型                                 
        public uint   currentExtendType;//当前获取的下一个buff类型                                         
        public Hero[] heroMap;//领土信息                            
        public string icon;//领主头像                             
        public uint   robTime;//掠夺该领土所需要的时间                                 
        public uint   lv;//城池等级     

        public uint head;//头像
        public uint headFrame;//头像框
        public uint fog;

        
        /// <summary>
        /// A full hero record that mirrors Response15007.HeroInfo, with hallows added.
        /// </summary>
        public class Hero {
            public uint heroID;//英雄ID
            public string name;
            public uint state;//状态
            public uint lv;
            public uint exp;
            public uint starLevel;
            public uint soulLevel;
            public uint location;//位置
            public string shoes;//武器
            public string cap;//防具
            public string clothes;//防具
            public string weapon;//饰品
            public string attackTreasure;//攻器  
            public string defenseTreasure;//防器
            /// <summary>
            /// Evolve level, which is shown as stars elsewhere.
            /// </summary>
            public uint evolveLevel;//进阶
            public uint power;//战力
            public uint position;//从上往下排（英雄列表使用）-
            public AttInfo attInfo;//属性-
            public Equip[] equipList;//装备-
            public skillInfo[] skillList;//技能-
            public string petID;//宠物ID-
            public PetInfo petInfo;//宠物信息-
            public uint awakeLv;//觉醒-
            /// <summary>
            /// The hallows equipped on this hero, each with its soul jade entries.
            /// </summary>
            public HallowsList[] hallowsList;
            public uint heavenStars;//天星
            public SecretBookList[] secretBookList;//秘籍

            /// <summary>
            /// One hallows item; location and heroID tie it to its owner.
            /// </summary>
            public class HallowsList {
                public string hallowsID;
                public uint level;
                public uint largeCritLv;
                public uint location;
                public uint heroID;
                public uint state;
                public SoulJade[] soulJade;
                public uint boxID;
                public class SoulJade {
                    public uint type;
                    public uint initValue;
                }   
            }
            

    /// <summary>
    /// This class is nested in Hero together with the classes below, so outside code must refer to
    /// it as City.Hero.PetInfo.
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


             

        /// <summary>
        /// The same stat fields as Response15007.HeroInfo.AttInfo.
        /// </summary>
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
        /// equipID is the instance ID and itemID is the table ID.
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


        /// <summary>
        /// id is the instance ID, excelID is the table ID, and heroID is the hero's table ID.
        /// </summary>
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
}
}
