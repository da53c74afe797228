using UnityEngine;

/// <summary>
/// 提升兵库等级
/// </summary>
public class Response15905 : Message {
	public uint armoryID;//兵库id
	public uint armoryLv;//兵库等级
	/// <summary>
	/// Filled only when the armory upgrade opens a totem.
	/// </summary>
	public uint totemID;//如果开启的话 返回开启的图腾ID
}
