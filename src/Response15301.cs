using UnityEngine;

/// <summary>
/// 请求魔神来袭BOSS打开信息
/// </summary>
public class Response15301:Message {
	public uint activityID;//开启的活动ID（为客户端显示活动结束时间）
	/// <summary>
	/// The damage value after integer division by 100, for example 12345 gives 123.
	/// </summary>
	public uint integral;//伤害排名（整除一百后）
	public uint currentIntegral;//当前积分
	public uint currentCell;//排名（集合）
	public uint freeTimes;//剩余免费挑战次数
	/// <summary>
	/// The point boxes already claimed, used to grey them out.
	/// </summary>
	public IntegralBox[] gotIntegralBoxes;//已领取积分宝箱
	public class IntegralBox{
		public uint rewardID;//已领取积分宝箱
		public uint integral;
	}
	/// <summary>
	/// Each entry pairs an exchange ID with the number of times already used.
	/// </summary>
	public Exchange[] exchangeItems;//道具兑换次数（兑换id，已使用次数）
	public class Exchange{
		public uint exchangeID;
		public uint exchangeNum;
	}
}
