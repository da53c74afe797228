/// <summary>
/// 领主洗劫~刷新购买的Buff
/// </summary>
public class Response15895 : Message {
    /// <summary>
    /// The newly refreshed buffs are listed apart from the full current list.
    /// </summary>
    public Buff[] refreshBuffs;
    public Buff[] buffs;
    /// <summary>
    /// buffNum counts the uses left and buffEndTime gives the expiry.
    /// </summary>
    public class Buff {
        /// <summary>
        /// 购买buff唯一ID
        /// </summary>
        public string buffID;
        /// <summary>
        /// buff类型
        /// </summary>
        public uint buffType;          
        /// <summary>
        /// buff 结束时间
        /// </summary>
        public uint buffEndTime;             
        /// <summary>
        /// buff 剩余次数
        /// </summary>
        public uint buffNum;             
        /// <summary>
        /// 位置
        /// </summary>
        public uint buffPosition;             
        /// <summary>
        /// 效果
        /// </summary>
        public uint value;             
        /// <summary>
        /// 时间
        /// </summary>
        public uint time;             
    }
}
