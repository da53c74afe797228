/// <summary>
/// Card flip activity.
/// </summary>
public class Push14302 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint aid;

    /// <summary>
    /// 翻卡数据
    /// </summary>
    public Info info;

    /// <summary>
    /// isLucky is 0 for a normal flip and 1 when it triggers the lucky wheel. The stone counts
    /// buyStone, useStone and totalCostStone are kept separately.
    /// </summary>
    public class Info
    {
        /// <summary>
        /// 云图卡片
        /// </summary>
        public Card[] cards;

        /// <summary>
        /// 翻开的卡片
        /// </summary>
        public ShowCard[] showCards;

        /// <summary>
        /// 幸运卡片
        /// </summary>
        public Card[] luckyCards;

        /// <summary>
        /// 当前等级
        /// </summary>
        public uint stage;

        /// <summary>
        /// 当前等级翻卡次数
        /// </summary>
        public uint flopTimes;

        /// <summary>
        /// 剩余免费翻卡次数
        /// </summary>
        public uint freeFlopTimes;

        /// <summary>
        /// 剩余重置次数
        /// </summary>
        public uint freeResetTimes;

        /// <summary>
        /// 幸运值
        /// </summary>
        public uint luckyPoint;

        /// <summary>
        /// 购买灵石数
        /// </summary>
        public uint buyStone;

        /// <summary>
        /// 消耗灵石数
        /// </summary>
        public uint useStone;

        /// <summary>
        /// 触发翻牌（0-正常翻卡，1-触发幸运滚轮）
        /// </summary>
        public uint isLucky;

        /// <summary>
        /// 累计灵石数
        /// </summary>
        public uint totalCostStone;

        /// <summary>
        /// 黄奖奖励
        /// </summary>
        public uint yelloRewards;

        /// <summary>
        /// 红奖奖励
        /// </summary>
        public uint redRewards;

        /// <summary>
        /// A flipped card and its site.
        /// </summary>
        public class ShowCard
        {
            /// <summary>
            /// 位置
            /// </summary>
            public uint site;

            /// <summary>
            /// 等级
            /// </summary>
            public uint level;

            /// <summary>
            /// 道具ID
            /// </summary>
            public uint itemID;

            /// <summary>
            /// 道具数量
            /// </summary>
            public uint itemNum;
        }

        /// <summary>
        /// A card with no position.
        /// </summary>
        public class Card
        {
            /// <summary>
            /// 等级
            /// </summary>
            public uint level;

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
}
