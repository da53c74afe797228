using UnityEngine;

/// <summary>
/// 奇遇扫荡信息
/// </summary>
public class Response15501 : Message {
	/// <summary>
	/// A value of 0 means nothing to claim, and anything above 0 is the number of sweep tickets
	/// that can be claimed.
	/// </summary>
	public uint getState;//默认是0，表示不能领取。大于0的时候，表示这个数值，扫荡卷的数量可以领取
	public uint gotNum;//这次领取了多少个扫荡卷
}
