using UnityEngine;

/// <summary>
/// 任务升级
/// </summary>
public class Response15703:Message {

	/// <summary>
	/// The experience after the task upgrade.
	/// </summary>
	public uint NowExp;//当前经验

}
