// 寻迹探宝排行回复
public class Response16865 : Message
{
    /// <summary>
    /// Spelled mayRank in the source; the name must be kept as it is.
    /// </summary>
    public uint mayRank; // 我的排名
    public uint myFloorNum; // 我的层数
    public Response16865.RoleInfoList[] roleInfoList;
    
    public class RoleInfoList
    {
        public uint floorNum; // 层数
        public uint rank; // 排名
        public uint roleID; // 玩家ID
        public string roleName; // 角色名称
        public uint roleLv; // 角色等级
        /// <summary>
        /// The formation of this ranked player.
        /// </summary>
        public Response16865.RoleInfoList.Fighting[] fightingList;
        public uint vipLv; // vip等级
        public class Fighting
        {
            public uint location; // 编队位置
            /// <summary>
            /// Signed, unlike the unsigned hero IDs in the other messages.
            /// </summary>
            public int heroID; // 英雄ID
            public int star; // 异魂觉醒
            public int evolveLevel; // 进阶等级
            public int awakeLv; // 天魔觉醒等级
        }
    }
}
