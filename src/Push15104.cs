/// <summary>
/// 修改据点
/// </summary>
public class Push15104 : Message
{
    /// <summary>
    /// 区域ID
    /// </summary>
    public uint areaID;

    /// <summary>
    /// 区域龙脉位置
    /// </summary>
    public uint location;

    /// <summary>
    /// 战报列表
    /// </summary>
    public Unit[] units;

    /// <summary>
    /// Same fields as Push15102.Unit, in a different order. The two are separate types.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// 据点ID
        /// </summary>
        public uint unitID;

        /// <summary>
        /// 据点位置
        /// </summary>
        public uint location;

        /// <summary>
        /// 据点状态（1-未占领，2-占领）
        /// </summary>
        public uint status;

        /// <summary>
        /// 据点占领剩余时间
        /// </summary>
        public uint remain;

        /// <summary>
        /// 据点血量
        /// </summary>
        public uint hp;

        /// <summary>
        /// 角色ID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// 占领中
        /// </summary>
        public uint fightTime;

        /// <summary>
        /// 角色昵称
        /// </summary>
        public string roleName;

        /// <summary>
        /// 试炼被占领
        /// </summary>
        public uint serverID;

        /// <summary>
        /// 公会名字
        /// </summary>
        public string unionName;

        /// <summary>
        /// 战力
        /// </summary>
        public uint power;

        /// <summary>
        /// 鼓舞数量
        /// </summary>
        public uint buff;

        /// <summary>
        /// 怪物信息
        /// </summary>
        public Leader leader;

        /// <summary>
        /// star and evolveLevel are signed ints.
        /// </summary>
        public class Leader
        {
            /// <summary>
            /// 怪物领主ID
            /// </summary>
            public uint heroID;

            /// <summary>
            /// 怪物领主星级
            /// </summary>
            public int star;

            /// <summary>
            /// 怪物领主进阶等级
            /// </summary>
            public int evolveLevel;
        }

        /// <summary>
        /// 占领中玩家攻击信息, roleId==0代表没有玩家数据
        /// </summary>
        public Fight[] fightInfo;

        /// <summary>
        /// lossHp is the damage dealt to the monster.
        /// </summary>
        public class Fight
        {
            /// <summary>
            /// 占领中玩家昵称
            /// </summary>
            public string name;

            /// <summary>
            /// 占领中玩家area
            /// </summary>
            public uint serverID;

            /// <summary>
            /// 注意这里给出的是对怪物造成的伤害
            /// </summary>
            public uint lossHp;
        }

        /// <summary>
        /// 占领公会ID
        /// </summary>
        public uint unionID;

        /// <summary>
        /// 占领玩家头像
        /// </summary>
        public uint head;

        /// <summary>
        /// 占领玩家头像框
        /// </summary>
        public uint headFrame;

        /// <summary>
        /// Kill flag, which has no summary comment.
        /// </summary>
        public uint isKilled;
    }

    /// <summary>
    /// 区域结束时间
    /// </summary>
    public string timeStamp;
}
