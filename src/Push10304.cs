/// <summary>
/// Attribute block for a single hero. Push10310 carries the same fields for many heroes, and its
/// AttInfo is a separate nested type, so the two cannot be assigned to each other.
/// </summary>
public class Push10304 : Message
{
    /// <summary>
    /// 武将ID
    /// </summary>
    public uint heroID;

    /// <summary>
    /// 属性
    /// </summary>
    public AttInfo attInfo;

    /// <summary>
    /// Every stat is unsigned, so a negative stat cannot arrive in this message. Each *_per field
    /// is a percentage counterpart of the flat stat with the same prefix. The spelling of "destory"
    /// must stay as it is, because the field names appear to be matched against the keys the server
    /// sends.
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
