using UnityEngine;

/// <summary>
/// 历练_经验丹进阶
/// </summary>
public class Response15615 : Message {
	/// <summary>
	/// The experience and level after the upgrade.
	/// </summary>
	public uint curExp;
	public uint curLv;

}
