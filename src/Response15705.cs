using UnityEngine;

/// <summary>
/// 角色升级
/// </summary>
public class Response15705:Message {

	/// <summary>
	/// The level, experience and power after the level-up.
	/// </summary>
	public uint NowLv;//当前等级
	public uint NowExp;//当前经验
	public uint Power;//总战力

}
