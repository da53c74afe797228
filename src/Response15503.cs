using UnityEngine;

/// <summary>
/// 扫荡奇遇活动
/// </summary>
public class Response15503 : Message {
	/// <summary>
	/// The reward count from the sweep, with the item detail in itemList.
	/// </summary>
	public uint gotNum;//扫荡获得的奖励
	public Item[]itemList;//扫荡增加的物品
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
