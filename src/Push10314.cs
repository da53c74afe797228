/// <summary>
/// Full hero list. Compared with Push10302, this type adds heroLoyaltyLv and heroLoyaltyExp, and it
/// names the advance cost advanceItemCost.
/// </summary>
public class Push10314 : Message
{
    /// <summary>
    /// 武将列表
    /// </summary>
    public HeroInfoList[] heroInfoList;

    /// <summary>
    /// One hero entry. All nested types are declared inside this entry, so they are distinct from
    /// the nested types in Push10302.
    /// </summary>
    public class HeroInfoList
    {
        /// <summary>
        /// 武将ID
        /// </summary>
        public uint heroID;

        /// <summary>
        /// 武将名字
        /// </summary>
        public string name;

        /// <summary>
        /// 武将状态（0-未激活，1-激活）
        /// </summary>
        public uint state;

        /// <summary>
        /// 武将等级
        /// </summary>
        public uint lv;

        /// <summary>
        /// 武将经验
        /// </summary>
        public uint exp;

        /// <summary>
        /// 武将星级
        /// </summary>
        public uint starLevel;

        /// <summary>
        /// 魂玉等级
        /// </summary>
        public uint soulLevel;

        /// <summary>
        /// 阵型位置
        /// </summary>
        public uint location;

        /// <summary>
        /// 鞋子
        /// </summary>
        public string shoes;

        /// <summary>
        /// 头盔
        /// </summary>
        public string cap;

        /// <summary>
        /// 衣服
        /// </summary>
        public string clothes;

        /// <summary>
        /// 武器
        /// </summary>
        public string weapon;

        /// <summary>
        /// 攻击战宝
        /// </summary>
        public string attackTreasure;

        /// <summary>
        /// 防御战宝
        /// </summary>
        public string defenseTreasure;

        /// <summary>
        /// 进阶等级（0为基础，1,2,3......）
        /// </summary>
        public uint evolveLevel;

        /// <summary>
        /// 武将战力
        /// </summary>
        public uint power;

        /// <summary>
        /// 是否能晋升(培养满级0-没满1-满)
        /// </summary>
        public uint isCultivateMax;

        /// <summary>
        /// 本阶能晋升的培养次数
        /// </summary>
        public uint cultivateTimes;

        /// <summary>
        /// 武将总碎片数
        /// </summary>
        public uint soulTotal;

        /// <summary>
        /// 天赋觉醒等级
        /// </summary>
        public uint heavenAwakenLv;

        /// <summary>
        /// 天赋强化等级
        /// </summary>
        public uint heavenStrengthenLv;

        /// <summary>
        /// 天赋强化进度
        /// </summary>
        public uint heavenStrengthenExp;

        /// <summary>
        /// 坐骑ID
        /// </summary>
        public string petID;

        /// <summary>
        /// 坐骑觉醒
        /// </summary>
        public uint awakeLv;


        /// <summary>
        /// 武将法宝
        /// </summary>
        public Hallows[] hallows;

        /// <summary>
        /// 天赋星级
        /// </summary>
        public uint heavenStars;

        /// <summary>
        /// 天赋强化进阶
        /// </summary>
        public HeavenAdvance heavenAdvance;

        /// <summary>
        /// 武将当前宝石
        /// </summary>
        public HeavenGem[] heavenGem;

        /// <summary>
        /// 英雄忠诚等级
        /// </summary>
        public uint heroLoyaltyLv;

        /// <summary>
        /// 英雄忠诚进度
        /// </summary>
        public uint heroLoyaltyExp;

        /// <summary>
        /// Loyalty soul slots, where a location of 0 means the soul is not placed. Unlike the other
        /// fields, this one carries no summary comment.
        /// </summary>
        public LoyaltySoul[] loyaltySoulList;
		/// <summary>
		/// Treasure in the hero's battle slot.
		/// </summary>
		public class Hallows
        {
            /// <summary>
            /// 位置（各个武将战位）
            /// </summary>
            public uint location;

            /// <summary>
            /// 法宝ID
            /// </summary>
            public string hallowsID;
        }

        /// <summary>
        /// Talent advance state. The cost list here is advanceItemCost, not advanceCost.
        /// </summary>
        public class HeavenAdvance
        {
            /// <summary>
            /// 进阶等级
            /// </summary>
            public uint advanceLv;

            /// <summary>
            /// 进阶进度
            /// </summary>
            public uint advanceExp;

            /// <summary>
            /// 进阶次数
            /// </summary>
            public uint advanceTimes;

            /// <summary>
            /// 升级所需奖励
            /// </summary>
            public ItemList[] advanceItemCost;

            /// <summary>
            /// Item ID and count in the advance cost.
            /// </summary>
            public class ItemList
            {
                /// <summary>
                /// 道具ID
                /// </summary>
                public uint itemID;

                /// <summary>
                /// 道具数量
                /// </summary>
                public uint itemNum;
            }
        }

        /// <summary>
        /// Gem slot. posID ranges from 0 to 5.
        /// </summary>
        public class HeavenGem
        {
            /// <summary>
            /// 位置（0-5）
            /// </summary>
            public uint posID;

            /// <summary>
            /// 宝石ID
            /// </summary>
            public uint gemID;
        }

        /// <summary>
        /// Loyalty soul. A location of 0 means none.
        /// </summary>
        public class LoyaltySoul
        {
            /// <summary>
            /// 位置(0为无)
            /// </summary>
            public uint location;

            /// <summary>
            /// 魂玉ID
            /// </summary>
            public string loyaltySoulID;
        }
    }
}
