/// <summary>
/// Result for one stage, including star counts and stronghold data.
/// </summary>
public class Push12006 : Message
{
    public uint mapId;


    /// <summary>
    /// 是否已经购买buff
    /// </summary>
    public uint isBuyBuff;

    /// <summary>
    /// 关卡星数
    /// </summary>
    public uint mapStar;

    /// <summary>
    /// 是否是新获取的星级(0-是，1-不是)
    /// </summary>
    public uint isXing;

    /// <summary>
    /// 历史最高星数
    /// </summary>
    public uint historyStar;

    /// <summary>
    /// 上一次最高星数
    /// </summary>
    public uint presentStar;

    /// <summary>
    /// 据点信息
    /// </summary>
    public GroupData[] groupData;

    /// <summary>
    /// star is the star count for one stronghold.
    /// </summary>
    public class GroupData
    {
        public uint groupID;

        public uint customID;

        /// <summary>
        /// 星数
        /// </summary>
        public uint star;

        /// <summary>
        /// 等级
        /// </summary>
        public Level level;

        /// <summary>
        /// Three tiers, named low, middle and high.
        /// </summary>
        public class Level
        {
            public uint low;
            public uint middle;
            public uint high;
        }
    }
}
