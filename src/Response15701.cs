using UnityEngine;

/// <summary>
/// 同步角色基本数据
/// </summary>
public class Response15701:Message {

	public uint NowLv;//当前等级
	public uint NowExp;//当前经验
	public uint Power;//总战力
	public TaskList[] data;//任务列表

	/// <summary>
	/// A state of 1 means the reward can be claimed and 0 means it cannot.
	/// </summary>
	public class TaskList{
		public uint Type;//任务类型
		public uint ScoreNow;//当前任务进度
		public uint ScoreLv;//当前进度指向的HO等级
		public uint state;//0: 不能领取 1: 领取
	}
}
