using UnityEngine;

/// <summary>
/// 购买商品
/// </summary>
public class Response15511 : Message {
	/// <summary>
	/// The same shape as in Response15509, sent back after a purchase.
	/// </summary>
	public Unit[] gotList;
	public class Unit{
		public uint id;//商品id
		public uint exchangeTimes;//兑换次数
	}
}
