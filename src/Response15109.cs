using UnityEngine;

/// <summary>
/// 返回可以战斗的领地列表
/// </summary>
public class Response15109 : Message {
	/// <summary>
	/// Only the areas that can be fought are listed, and the status values match Response15103.
	/// </summary>
	public Area[] areas;//领地列表
	public class Area{
		public uint areaID;//领地ID
		public uint location;//位置
		public uint unionID;//公会ID
		public string unionName;//军团名称
		public uint status;//当前领地的状态 0未知 1一敌占领 2二敌占领 3自己占领 4可自己占领 5空闲
		public uint serverID;//服务器ID
	}
		
}
