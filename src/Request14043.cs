public class Request14043 : Message
{
    public class HeroInfo
    {
        public uint heroID;//u4 英雄ID
        public uint hp;//u4 气血
        public uint anger;//u4 怒气
        public uint state;//u4 战斗状态
    }
    /// <summary>
    /// MonsterInfo has no state field, so monsters send only hp and anger.
    /// </summary>
    public class MonsterInfo
    {
        public uint monsterID;//u4 怪模板id
        public uint hp;//u4 气血
        public uint anger;//u4 怒气
    }
    public HeroInfo[] heroList;
    public MonsterInfo[] monsterList;
}
