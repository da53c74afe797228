/// <summary>
/// Rank battle log. Note that redPoint is inverted: 0 means unseen reports exist and 1 means none
/// exist.
/// </summary>
public class Push13102 : Message
{
    /// <summary>
    /// 是否有未查看的战报（0-有，1-没有）
    /// </summary>
    public uint redPoint;

    /// <summary>
    /// 日志列表
    /// </summary>
    public Log[] logList;

    /// <summary>
    /// 国家
    /// </summary>
    public uint nation;

    /// <summary>
    /// 官衔
    /// </summary>
    public uint officeType;

    /// <summary>
    /// battleType is 0 for a win as challenger, 1 for a loss as challenger, 2 for a win when
    /// challenged and 3 for a loss when challenged. officeChange and isChanged are 0 for no and 1
    /// for yes. For isWin, 1 means not won.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public uint rivalID;

        /// <summary>
        /// 挑战类型（0-挑战成功，1-挑战失败，2-被挑战成功，3-被挑战失败）
        /// </summary>
        public uint battleType;

        /// <summary>
        /// 是否晋升（0-否，1-是）
        /// </summary>
        public uint officeChange;

        /// <summary>
        /// 是否赢了（0-时候，1-否）
        /// </summary>
        public uint isWin;

        /// <summary>
        /// 对手昵称
        /// </summary>
        public string rivalName;

        /// <summary>
        /// 对手战力
        /// </summary>
        public uint rivalPower;

        /// <summary>
        /// 对手等级
        /// </summary>
        public uint rivalLv;

        /// <summary>
        /// 对手vip等级
        /// </summary>
        public uint rivalVipLv;

        /// <summary>
        /// 对手头像
        /// </summary>
        public string rivalIcon;

        /// <summary>
        /// 对手官阶
        /// </summary>
        public uint rivalOffice;

        /// <summary>
        /// 战斗时间
        /// </summary>
        public uint battleTime;

        /// <summary>
        /// 对手国家
        /// </summary>
        public uint nation;

        /// <summary>
        /// 自己是否升级（0-否，1-是）
        /// </summary>
        public uint isChanged;

        /// <summary>
        /// 头像id
        /// </summary>
        public uint rivalHead;

        /// <summary>
        /// 头像框id
        /// </summary>
        public uint rivalHeadFrame;
    }
}
