using UnityEngine;

/// <summary>
/// 92讨伐开始数据信息
/// </summary>
public class Response15101 :Message {

	/// <summary>
	/// The start and end times of the campaign.
	/// </summary>
	public uint startAt;//戡乱开始时间
	public uint endAt;//戡乱结束时间
	/// <summary>
	/// A value of 0 means the start time is shown and 1 means it is hidden, which is the reverse of
	/// the usual flag sense.
	/// </summary>
	public uint available;//是否可见戡乱开始时间_0:可见_1:不可见
	public uint rank;//名次
	public uint[]manors;//庄园
	public uint[]serverIDs;//本服区服
	public Area[] areas;//领地列表
	/// <summary>
	/// A value of 1 means the main general is on this server.
	/// </summary>
	public uint isLocal;//主将是否本服 0不是本服 1是本服
	/// <summary>
	/// Each area is keyed by areaID and carries the occupying guild and its server.
	/// </summary>
	public class Area {
		public uint areaID;//领地ID
		public uint location;//位置
		public uint unionID;//公会ID
		public string unionName;//公会名
		public uint serverID;//服务器ID
	}
}
