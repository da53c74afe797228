// 角力战编队回复
public class Response16601 : Message
{
    /// <summary>
    /// 1 means the arena can start, 0 means it cannot; any other value is not defined here.
    /// </summary>
    public uint canStart; // 是否可开始1是0否
    public uint seasonID; // 赛季ID
    public uint attackTimes; // 剩余攻打次数
    /// <summary>
    /// Maps each team to its group; entries are joined to heroes through teamID.
    /// </summary>
    public Response16601.Team[] teamGroupIDMap;
    /// <summary>
    /// Heroes of every team in one flat list; group them by teamID and order them by position.
    /// </summary>
    public Response16601.Hero[] teamHeroMap; // 编队英雄列表
    public string cch; // 组合头像ID
    
    public class Team
    {
        public uint teamID; // 队伍ID
        public uint groupID; // 组ID
    }
    
    public class Hero
    {
        public uint heroID; // 英雄ID
        public string name; // 名字
        public uint power; // 战力
        public uint lv; // 等级
        public uint starLevel; // 异魂等级
        public uint evolveLevel; // 进化等级
        public uint awakeLv; // 天魔觉醒等级
        public uint position; // 位置
        public uint teamID; // 队伍ID
    }

    public Response16601()
    {
    }
}
