using UnityEngine;

/// <summary>
/// 扫荡单个奇遇事件
/// </summary>
public class Response15507 : Message {
	/// <summary>
	/// The items from sweeping a single event.
	/// </summary>
	public Item[] itemList;//获得的物品列表
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
