using UnityEngine;

/// <summary>
/// 请求探宝活动
/// </summary>
public class Response15907 : Message {
    public uint roleID;//玩家ID
	/// <summary>
	/// The daily free count, which resets on the server's schedule.
	/// </summary>
	public uint freeTimes;//免费探宝次数(默认为10，每天两点刷新)
	public uint specialTimes;//特殊探宝次数(默认为1)
	public uint specialColor;//特殊探宝颜色(默认为红)
}
