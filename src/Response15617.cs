using UnityEngine;

/// <summary>
/// 历练_英雄升星
/// </summary>
public class Response15617 : Message {
	/// <summary>
	/// The star level after the upgrade.
	/// </summary>
	public uint curStarLv;

}
