// 角力战排行榜请求回复
public class Response16613 : Message
{
    /// <summary>
    /// Ranking rows of the leaderboard.
    /// </summary>
    public Response16613.Rank[] rank;
    /// <summary>
    /// Uses the same Rank type as the leaderboard, so it fills the same row view.
    /// </summary>
    public Response16613.Rank[] roleList;

    public class Rank
    {
        public string mixID; // 组合ID
        public string roleName; // 名称
        /// <summary>
        /// The score is a string, so sort on rank instead of on this field.
        /// </summary>
        public string score; // 积分
        public uint rank; // 排名
        public uint lv; // 等级
        public uint power; // 战力
        public string unionName; // 军团名称
        public uint vipLv; // VIP等级
        public uint head; // 头像
        public uint headFrame; // 头像框
        public uint captainID; //队长ID
    }

    public Response16613()
    {
    }
}
