/// <summary>
/// Skill list for one hero. Each entry pairs a skill ID with its level.
/// </summary>
public class Push10308 : Message
{
    /// <summary>
    /// 武将ID
    /// </summary>
    public uint heroID;

    /// <summary>
    /// 武将技能列表
    /// </summary>
    public skillInfo[] skillList;

    /// <summary>
    /// Lower-case type name, used as given.
    /// </summary>
    public class skillInfo
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        public uint skillID;

        /// <summary>
        /// 技能等级
        /// </summary>
        public uint level;
    }
}
