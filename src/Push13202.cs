/// <summary>
/// City battle state. A city value of 0 means the player is not in a city.
/// </summary>
public class Push13202 : Message
{
    /// <summary>
    /// 当前城市（0-不在城市内）
    /// </summary>
    public uint city;

    /// <summary>
    /// 积分
    /// </summary>
    public uint score;

    /// <summary>
    /// 挑战次数
    /// </summary>
    public uint fightTimes;

    /// <summary>
    ///  剩余挑战次数
    /// </summary>
    public uint remainTimes;

    /// <summary>
    /// 连胜
    /// </summary>
    public uint winStreak;

    /// <summary>
    /// 购买挑战次数
    /// </summary>
    public uint buyFightTimes;

    /// <summary>
    /// 刷新敌人次数
    /// </summary>
    public uint resetEnemyTimes;

    /// <summary>
    /// 我的buff
    /// </summary>
    public Buff[] buffs;

    /// <summary>
    /// A buff and its count, used by both buffs and nationBuffs.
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

    /// <summary>
    /// 剩余的挑战次数刷新时间，为0则表示不刷新
    /// </summary>
    public uint remainTimesTime;
}
