/// <summary>
/// Master list.
/// </summary>
public class Push14402 : Message
{
    /// <summary>
    /// 师傅当日指导次数
    /// </summary>
    public uint times;

    /// <summary>
    /// 师傅列表
    /// </summary>
    public Master[] masters;

    /// <summary>
    /// defeat is 0 when the master has no teaching left and 1 when some remains.
    /// </summary>
    public class Master
    {
        /// <summary>
        /// 官衔
        /// </summary>
        public uint grade;

        /// <summary>
        /// 师傅角色ID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// 师傅等级
        /// </summary>
        public uint level;

        /// <summary>
        /// 师傅玩家名字
        /// </summary>
        public string name;

        /// <summary>
        /// 师傅角色等级
        /// </summary>
        public uint roleLv;

        /// <summary>
        /// 师傅武将ID
        /// </summary>
        public uint heroID;

        /// <summary>
        /// 师傅是否还有教导次数（0-没有，1-有）
        /// </summary>
        public uint defeat;

        /// <summary>
        /// 排行榜信息
        /// </summary>
        public uint rank;

        /// <summary>
        /// Attribute bonus.
        /// </summary>
        public Add added;

        /// <summary>
        /// Flat stat bonuses.
        /// </summary>
        public class Add
        {
            public uint attack;

            public uint hp;

            public uint phy_def;

            public uint mag_def;
        }

        /// <summary>
        /// Item list.
        /// </summary>
        public Item[] items;

        /// <summary>
        /// itemID and level.
        /// </summary>
        public class Item
        {
            public uint itemID;
            public uint level;
        }
    }
}
