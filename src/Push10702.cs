/// <summary>
/// Formation list, where each formation has an activation flag and its nodes.
/// </summary>
public class Push10702 : Message
{
    /// <summary>
    /// 阵法
    /// </summary>
    public Embattle[] embattleList;

    /// <summary>
    /// isActivated is 0 when inactive and 1 when active. IDs count up from 1.
    /// </summary>
    public class Embattle
    {
        /// <summary>
        /// 阵法ID（1,2,3......）
        /// </summary>
        public uint embattleID;

        /// <summary>
        /// 是否已激活（0-未激活，1-已激活）
        /// </summary>
        public uint isActivated;

        /// <summary>
        /// 阵法节点
        /// </summary>
        public EmbattleNode[] embattleNodeList;
    }

    /// <summary>
    /// Node IDs run from 1 to 6. nodeLevel is a signed int, unlike most fields in this file.
    /// </summary>
    public class EmbattleNode
    {
        /// <summary>
        /// 阵法节点ID（1,2,3,4,5,6）
        /// </summary>
        public uint embattleNodeID;

        /// <summary>
        /// 阵法节点等级
        /// </summary>
        public int nodeLevel;
    }
}
