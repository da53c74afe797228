using UnityEngine;

/// <summary>
/// 历练_英雄觉醒
/// </summary>
public class Response15625 : Message {
	/// <summary>
	/// The awakening level after the upgrade.
	/// </summary>
	public uint curAwakeLv;

}
