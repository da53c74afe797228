using UnityEngine;

/// <summary>
/// 一键点亮/突破
/// </summary>
public class Response15811:Message {
	/// <summary>
	/// The statue states after the batch action.
	/// </summary>
	public StatueList[] statueList;
	public class StatueList{
		public uint id;//雕像ID
		public uint state;//雕像状态
	}
}
