// 角力战战报回复
public class Response16615 : Message
{
    /// <summary>
    /// Battle report rows; each row pairs a defender with the attacker who fought them.
    /// </summary>
    public Response16615.Record[] records;
    
    public class Record
    {
        public uint groupID; // 组ID
        public uint serverID; // 服务器ID
        public uint teamID; // 队伍ID
        public uint roleID; // 玩家ID
        public string roleName; // 玩家名称
        public uint head; // 头像
        public uint headFrame; // 头像框
        public string cch; // 组合头像ID
        /// <summary>
        /// The attack fields describe the attacking side and mirror the defender fields above.
        /// </summary>
        public uint attackServerID; // 攻打玩家服务器ID
        public uint attackTeamID; // 攻打队伍ID
        public uint attackRoleID; // 攻打玩家ID
        public string attackRoleName; // 攻打玩家名称
        public uint attackHead; // 头像
        public uint attackHeadFrame; // 头像框
        public string attackCch; // 组合头像ID
        /// <summary>
        /// 1 means a win, 2 means a loss; the source does not say which side it is counted from.
        /// </summary>
        public uint result; // 结果1胜2负
    }
    
    public Response16615()
    {
    }
}
