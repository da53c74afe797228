/// <summary>
/// Attribute blocks for several heroes at once, one entry per hero.
/// </summary>
public class Push10310 : Message
{
    /// <summary>
    /// 武将属性列表
    /// </summary>
    public HeroInfoList[] heroInfoList;

    public class HeroInfoList
    {
        /// <summary>
        /// 武将ID
        /// </summary>
        public uint heroID;

        /// <summary>
        /// Nested copy of the stat layout in Push10304.AttInfo. It is a distinct type, so
        /// converting between the two needs a field-by-field copy. The duplicate comment lines
        /// inside this block are indented differently, which does not change the code.
        /// </summary>
        public AttInfo attInfo;

        /// <summary>
        /// All stats are unsigned. The *_per fields are percentage versions of the flat stats.
        /// </summary>
        public class AttInfo
        {
            /// <summary>
            /// 攻击属性（0-1）
            /// </summary>
            public uint attack_nature;

            /// <summary>
            /// 攻击
            /// </summary>
            public uint attack;

            /// <summary>
            /// 物理防御
            /// </summary>
            public uint phy_def;

            /// <summary>
            /// 魔法防御
            /// </summary>
            public uint mag_def;

            /// <summary>
            /// 最大HP
            /// </summary>
            public uint hp;

            /// <summary>
            /// 精准
            /// </summary>
            public uint hitrate;

            /// <summary>
            /// 闪避
            /// </summary>
            public uint dodge;

            /// <summary>
            /// 破击
            /// </summary>
            public uint destory;

            /// <summary>
            /// 格挡
            /// </summary>
            public uint block;

            /// <summary>
            /// 暴击
            /// </summary>
            public uint crit;

            /// <summary>
            /// 反暴
            /// </summary>
            public uint anticrit;

            /// <summary>
            /// 伤害反弹
            /// </summary>
            public uint damage_reflect;

            /// <summary>
            /// 治疗结果提升
            /// </summary>
            public uint heal_bonus;

            /// <summary>
            /// 伤害结果提升
            /// </summary>
            public uint damage_bonus;

            /// <summary>
            /// 伤害结果减免
            /// </summary>
            public uint damage_reduce;

            /// <summary>
            /// 真实伤害
            /// </summary>
            public uint real_damage;

            /// <summary>
            /// 守护
            /// </summary>
            public uint firm;

            /// <summary>
            /// 净化
            /// </summary>
            public uint pure;

            /// <summary>
            /// 坚韧
            /// </summary>
            public uint stubborn;

            /// <summary>
            /// 精准百分比
            /// </summary>
            public uint hitrate_per;

            /// <summary>
            /// 闪避百分比
            /// </summary>
            public uint dodge_per;

            /// <summary>
            /// 破击百分比
            /// </summary>
            public uint destory_per;

            /// <summary>
            /// 格挡百分比
            /// </summary>
            public uint block_per;

            /// <summary>
            /// 暴击百分比
            /// </summary>
            public uint crit_per;

            /// <summary>
            /// 反暴百分比
            /// </summary>
            public uint anticrit_per;

            /// <summary>
             /// 增加暴击伤害
             /// </summary>
            public uint crit_hurt;


		}
    }
}
