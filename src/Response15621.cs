using UnityEngine;

/// <summary>
/// 历练_英雄进阶
/// </summary>
public class Response15621 : Message {
	/// <summary>
	/// The training level after the advance.
	/// </summary>
	public uint curTrainLv;

}
