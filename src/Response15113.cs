using UnityEngine;

/// <summary>
/// 领地放置增益
/// </summary>
public class Response15113 : Message {
	/// <summary>
	/// The increase in buff, not the new total.
	/// </summary>
	public uint buff;//buff增量
	public uint buffCost;//增益花费
 	public uint addBuff;//开启金元宝  
}
