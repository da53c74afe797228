using UnityEngine;

/// <summary>
/// 天梯排行榜
/// </summary>
public class Response15015 : Message
{
    /// <summary>
    /// Own power and rank, sent beside the list so they can be shown even when the player is not on
    /// the board.
    /// </summary>
    public uint power;//我的战力
    public uint rank;//我的排名
    public RankInfo[] rankList;//排行公告数组

    public uint arenaLv;


    /// <summary>
    /// One ladder board row; the server name and ID show players from other servers.
    /// </summary>
    public class RankInfo
    {
        public string name;//昵称
        public uint lv;//等级
        public uint vipLv;//VIP等级
        public uint power;//战力
        public string server;//服务器名
        public uint serverID;//服务器ID
        public uint roleID;//roleID否
        public uint score;//积分
        public uint rank;//排名
        public uint arenaLv;
        public uint head;
        public uint headFrame;
        /// <summary>
        /// Only the captain hero is sent, for drawing the row icon.
        /// </summary>
        public Leader leader;//队长
        public class Leader
        {
            public uint heroID;//英雄ID
            public uint star;//星级
            public uint evolveLevel;//进化星级
            public uint awakeLv;
        }
    }
}
