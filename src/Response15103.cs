using UnityEngine;

/// <summary>
/// 领地列表
/// </summary>
public class Response15103 : Message {
	public uint startAt;//戡乱开始时间
	public uint endAt;//戡乱结束时间
	public Area[] areas;//领地列表
	public class Area{
		public uint areaID;//领地ID
		public uint location;//位置
		public uint unionID;//公会ID
		public string unionName;//工会名
		/// <summary>
		/// Status values are 0 unknown, 1 held by the first enemy, 2 held by the second enemy, 3
		/// own, 4 can be taken, 5 idle.
		/// </summary>
		public uint status;//当前领地的状态 0未知 1一敌占领 2二敌占领 3自己占领 4可自己占领 5空闲
		public uint serverID;//服务器ID
	}
}
