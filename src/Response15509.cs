using UnityEngine;

/// <summary>
/// 副本内商店信息
/// </summary>
public class Response15509 : Message {
	/// <summary>
	/// Per-item exchange counts, used to enforce purchase limits.
	/// </summary>
	public Unit[] gotList;
	public class Unit{
		public uint id;//商品id
		public uint exchangeTimes;//兑换次数
	}
}
