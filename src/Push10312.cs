/// <summary>
/// Batch form of Push10306, giving a remaining random attribute for each hero.
/// </summary>
public class Push10312 : Message
{
    /// <summary>
    /// 武将属性列表
    /// </summary>
    public HeroInfoList[] heroInfoList;

    /// <summary>
    /// value is in ten-thousandths, so 10000 means the full amount remains.
    /// </summary>
    public class HeroInfoList
    {
        /// <summary>
        /// 武将ID
        /// </summary>
        public uint heroID;

        /// <summary>
        /// 副本随机属性
        /// </summary>
        public string key;

        /// <summary>
        /// 剩余数值（万分比）
        /// </summary>
        public uint value;
    }
}
