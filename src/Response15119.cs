using UnityEngine;

/// <summary>
/// 个人积分期间榜
/// </summary>
public class Response15119 : Message {
	/// <summary>
	/// Guild rows for the period board, ordered by the rank field.
	/// </summary>
	public Union[] unionList;//公会列表
	public class Union{
		public uint rank;//公会名次
		public uint unionScore;//公会积分
		public string unionName;//公会名称
		public uint unionPer;//战力
		public string banner;//会旗
		public uint unionLv;//公会等级
	}
}
