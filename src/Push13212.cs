/// <summary>
/// Enemy list, plus a top-level buffID.
/// </summary>
public class Push13212 : Message
{
    /// <summary>
    /// 敌人列表
    /// </summary>
    public Enemy[] enemyList;

    /// <summary>
    /// difficulty is 0 for normal, 1 for hard and 2 for heroic.
    /// </summary>
    public class Enemy
    {
        /// <summary>
        /// roleID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// 角色名字
        /// </summary>
        public string name;

        /// <summary>
        /// 角色头像
        /// </summary>
        public string icon;

        /// <summary>
        /// 国家
        /// </summary>
        public uint nation;

        /// <summary>
        /// 战斗力
        /// </summary>
        public uint power;

        /// <summary>
        /// 官衔
        /// </summary>
        public uint officeType;

        /// <summary>
        /// 难度（0-普通，1-困难，2-英勇）
        /// </summary>
        public uint difficulty;

        /// <summary>
        /// 我的buff
        /// </summary>
        public Buff[] buffs;

        /// <summary>
        /// Nested Buff type, separate from Push13202.Buff.
        /// </summary>
        public class Buff
        {
            /// <summary>
            /// buffID
            /// </summary>
            public uint buffID;

            /// <summary>
            /// buff数量
            /// </summary>
            public uint count;
        }

        /// <summary>
        /// 国家袭击buff
        /// </summary>
        public Buff[] nationBuffs;
    }

    /// <summary>
    /// Top-level buff ID, which has no summary comment.
    /// </summary>
    public uint buffID;
}
