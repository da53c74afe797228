/*
 * Combines the latest score and rank with per-target results and an item array; Target and Item
 * are nested types separate from same-named classes in the other messages.
 */
using UnityEngine;

/// <summary>
/// 挑战全部对手(最多x个)
/// </summary>
public class Response15019 : Message
{                                                                                                             
    /// <summary>
    /// Signed int, whereas each Target's score is uint.
    /// </summary>
    public int score;//最新积分
    public uint rank;//最新排名
    public uint addArenaHonor;//奖励竞技荣誉点（金币与荣誉总计）
    public uint winNum;
    public Target[] target;
    public class Target
    {
        public uint roleID;//对手roleID
        public uint power;//战力
        public uint serverID;//服务器ID
        public uint score;//最新积分
        public string name;//昵称
        public uint isWin;//胜利否
    }
	public Item[] items;
	public class Item
	{
		public uint itemID;
		public uint itemNum;
	}
}
