// 魔神挑战请求回复
public class Response16825 : Message
{
    public uint totalNum; // 总挑战次数
    public uint attNum; // 已攻击次数
    /// <summary>
    /// Signed, unlike the other counts, so it can carry a negative value.
    /// </summary>
    public int myRank; // 自己排名
    /// <summary>
    /// The blood and the damage totals are strings, so parse them before doing any arithmetic.
    /// </summary>
    public string bossBloodNum; // boss血量
    public Response16825.RankList[] rankList;
    public uint recoveryTime; // 恢复次数时间
    public uint buyTimes; // 已购买次数
    public string attCount; // 总累计伤害
    
    public class RankList
    {
        public uint roleID; // 角色ID
        public string roleName; // 角色名称
        public uint rank; // 挑战排名
        /// <summary>
        /// Carried as a string.
        /// </summary>
        public string attRatio; // 伤害比
    }
}
