using UnityEngine;

/// <summary>
/// 观察第一血
/// </summary>
public class Response15303:Message {
	/// <summary>
	/// The header fields are shared with Response15301, so one handler can refresh the panel.
	/// </summary>
	public uint activityID;//开启的活动ID（为客户端显示活动结束时间）
	public uint integral;//伤害排名（整除一百后）
	public uint currentIntegral;//当前积分
	public uint currentCell;//排名（集合）
	public uint freeTimes;//剩余免费挑战次数
	public IntegralBox[] gotIntegralBoxes;//已领取积分宝箱
	public class IntegralBox{
		public uint rewardID;//已领取积分宝箱
		public uint integral;
	}
	public Exchange[] exchangeItems;//道具兑换次数（兑换id，已使用次数）
	public class Exchange{
		public uint exchangeID;
		public uint exchangeNum;
	}
	/// <summary>
	/// A single object here, unlike the array in Response15305, so one item per settlement is
	/// expected.
	/// </summary>
	public Item items;//  默认创建一个类    为每次结算产生的物品表
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
