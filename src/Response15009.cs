using UnityEngine;

/// <summary>
/// 更改往届出战阵容
/// </summary>
public class Response15009 : Message
{
    /// <summary>
    /// The total power of the previous lineup, sent back after the change.
    /// </summary>
    public uint power;//总战力
    public Fighting[] fightingList;//往届出战阵容列表
    /// <summary>
    /// This has the same layout as Response15003.Enemy.Fighting, so both can be filled by the same
    /// display code.
    /// </summary>
    public class Fighting
    {
        public uint location;//位置
        public int heroID;//英雄ID
        public int star;//星级
        public int evolveLevel;//进化星级
        public uint team;//队伍 0:正常 1:器灵 2:练气 3:守卫
        public int power;//战力
        public uint awakeLv;
    }
}
