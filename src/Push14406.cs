/// <summary>
/// Master grade, level and bonus.
/// </summary>
public class Push14406 : Message
{
    /// <summary>
    /// 官衔
    /// </summary>
    public uint grade;

    /// <summary>
    /// 师傅等级
    /// </summary>
    public uint level;

    /// <summary>
    /// 师傅属性加成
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
}
