// 角力战查看战报回复
public class Response16621 : Message
{
    /// <summary>
    /// Null until assigned; check it before iterating the records.
    /// </summary>
    public Response16621.Record[] records;
    
    public class Record
    {
        public uint groupID; // 组ID
        public uint attackServerID; // 服务器ID
        public uint attackTeamID; // 队伍ID
        public uint attackRoleID; // 玩家ID
        public string attackRoleName; // 玩家名称
        public uint attackHead; // 头像
        public uint attackHeadFrame; // 头像框
        public string attackCch; // 组合头像ID
        /// <summary>
        /// Unsigned, so a record can report a gain or zero but never a negative change.
        /// </summary>
        public uint addScore; // 增加积分
    }
    
    public Response16621()
    {
    }
}
