namespace JS.Src
{
    /// <summary>
    /// 战场NPC资源表类型
    /// </summary>
    public class NpcAseetsObj
    {
        /// <summary>
        /// 怪物NPC资源表 [int:数据表KEY值]
        /// </summary>
        public int[] monsters;

        /// <summary>
        /// 其他NPC资源表 [int:数据表KEY值]
        /// </summary>
        public int[] others;

        /// <summary>
        ///  PK用
        /// </summary>
        public int[] guide;
        /// <summary>
        /// Holds data table keys like the arrays above.
        /// </summary>
        public int[] guideHero;
        public int[] plot;
    }
}
