using UnityEngine;

/// <summary>
/// 获取玩家排行榜
/// </summary>
public class Response15117 : Message {
	/// <summary>
	/// The own player's rank, with the board in roleList.
	/// </summary>
	public uint rank;//名次
	public Role[] roleList;//玩家数据列表
	public class Role{
		public uint roleID;//角色ID
		public uint serverID;//服务器ID
		public uint power;//玩家战力
		public uint score;//玩家积分
		public uint rank;//名次
		public string name;//玩家昵称
		public string unionName;//军团名称
		public uint buff;
	}
}
