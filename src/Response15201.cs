using UnityEngine;
/// <summary>
/// 请求世界BOSS打开信息
/// </summary>
public class Response15201:Message {
	/// <summary>
	/// A value of 1 means a free challenge can be claimed.
	/// </summary>
	public uint canFree;//是否可以申请免费挑战0 不可以 1可以
	public Exchange[] exchange;//每日兑换情况
	public class Exchange{
		public uint id;//兑换的id
		public uint times;//已兑换的数量
	}
	public uint totalGetItemIdNum;//当前获得物品数量
	/// <summary>
	/// A reward state of 1 means unclaimed and 2 means claimed.
	/// </summary>
	public Reward[] rewards;//排行奖励领取情况
	public class Reward {
		public uint rewardId; //奖励id
		public uint state; //1表示没领 2表示已领
	}
}
