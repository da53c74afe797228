using UnityEngine;

/// <summary>
/// 进行探宝
/// </summary>
public class Response15909 : Message {
    public uint roleID;//玩家ID
	/// <summary>
	/// The free count left after this hunt, with the items won in itemList.
	/// </summary>
	public uint freeTimes;//免费探宝次数(默认为10，每天两点刷新)
	public ItemList[] itemList;//物品列表
	public class ItemList{
		public uint itemID;//物品ID
		public uint itemNum;//物品数量
	}
}
