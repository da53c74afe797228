using UnityEngine;

/// <summary>
/// 请求兑换
/// </summary>
public class Response15205:Message {
	/// <summary>
	/// May be empty even when the exchange succeeds.
	/// </summary>
	public ItemList[] itemList;//兑换获得的物品,可能为空
	public class ItemList{
		public uint itemID;
		public uint itemNum;
	}
	public uint id;//兑换的id
	/// <summary>
	/// Times is the running count for this id, not an increment.
	/// </summary>
	public uint times;//已兑换次数
}
