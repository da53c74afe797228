using UnityEngine;

/// <summary>
/// 提升图腾资料
/// </summary>
public class Response15903 : Message {
	/// <summary>
	/// The totem level after the upgrade.
	/// </summary>
	public uint totemID;//图腾id
	public uint totemLv;//图腾等级
}
