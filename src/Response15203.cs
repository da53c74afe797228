using UnityEngine;

/// <summary>
/// 请求世界BOSS开始收益
/// </summary>
public class Response15203:Message {
	/// <summary>
	/// The reward state values are the same as in Response15201.
	/// </summary>
	public uint canFree;//是否可以申请免费挑战0 不可以 1可以
	/// <summary>
	/// May be empty, and holds both personal and shared rewards.
	/// </summary>
	public ItemList[] itemList;//连同私人和公共  可能为空
	public class ItemList{
		public uint itemID;
		public uint itemNum;
	}
	public uint totalGetItemIdNum;//当前获得物品数量
	public Reward[] rewards;//排行奖励领取情况
	public class Reward {
		public uint rewardId; //奖励id
		public uint state; //1表示没领 2表示已领
	}
}
