using  UnityEngine;


/// <summary>
/// 获取公会排行榜
/// </summary>
public class Response15115 : Message {
	/// <summary>
	/// The own guild's rank, sent separately from the list.
	/// </summary>
	public uint rank;//我的公会名次
	/// <summary>
	/// Guild rows, despite the field name units.
	/// </summary>
	public Union[] units;//所有公会数据列表
	public class Union{
		public uint unionID;//公会ID
		public uint serverID;//服务器ID
		public string unionName;//公会名称
		public string masterName;//会长昵称
		public uint unionPower;//公会战力
		public uint unionLv;//公会等级
		public uint rank;//名次
		public uint score;//公会积分
		public string banner;//军团旗帜
	}
}
