/// <summary>
/// Mount stats for several mounts.
/// </summary>
public class Push15610 : Message
{
    /// <summary>
    /// 战宠属性列表
    /// </summary>
    public PetAttInfoList[] petAttInfoList;

    /// <summary>
    /// Stats for one mount ID.
    /// </summary>
    public class PetAttInfoList
    {
        /// <summary>
        /// 坐骑ID
        /// </summary>
        public string petID;

        /// <summary>
        /// Attributes of that mount.
        /// </summary>
        public Att att;

        /// <summary>
        /// All stats are unsigned.
        /// </summary>
        public class Att
        {
            /// <summary>
            /// 战力
            /// </summary>
            public uint power;

            /// <summary>
            /// 攻击
            /// </summary>
            public uint attack;

            /// <summary>
            /// 物防
            /// </summary>
            public uint phyDef;

            /// <summary>
            /// 法防
            /// </summary>
            public uint magDef;

            /// <summary>
            /// 生命
            /// </summary>
            public uint hp;

            /// <summary>
            /// 增伤
            /// </summary>
            public uint damageBonus;

            /// <summary>
            /// 减伤
            /// </summary>
            public uint damageReduce;
        }
    }
}
