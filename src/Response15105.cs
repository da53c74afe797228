using UnityEngine;

/// <summary>
/// 领地信息
/// </summary>
public class Response15105 : Message {
	public uint areaID;//领地ID
	public uint location;//位置
	/// <summary>
	/// This buff is shared with Response15113, which sends the new buff amount.
	/// </summary>
	public uint buff;//buff
	public uint canFightAt;// 3房间可以扫荡占位置领土的时间
	public string leadUnionName;//hutu领地主人军团
	public uint leadUnionPer;//在这块领地上的能力系数
	public uint unionRank;//这个军团在自己区平的名次
	public uint unionPer;//该军团的能力系数
	/// <summary>
	/// The server's time base, sent so that local countdowns line up with it.
	/// </summary>
	public uint time;//1, 时间的基础，防止服务器和本地。比如检查2,计算命中计算时;2, 如果在当前领土的状态不同，每个单位的时间不同的时间;才会使用小数点返回0.5和0后的结果。0.5表示逝去时间的一半，暂时没用。
	public uint buffCost;//增益花费
	public uint addBuff;//开启金元宝
	/// <summary>
	/// The units stationed on this area.
	/// </summary>
	public Unit[] units;//单位信息列表
	public class Unit{
		public uint unitID;//单位ID
		public uint location;//位置
		/// <summary>
		/// This field is uint, so the -1 named in its comment arrives as the largest uint value and
		/// not as a negative number.
		/// </summary>
		public uint status;//状态-1:体力不支 0:突击 1:就绪 2:战斗 3:休息
		/// <summary>
		/// A remain value of 0 means the unit is exhausted.
		/// </summary>
		public uint remain;//loc1单位剩余次数0就是挺支持的状态
		public uint hp;//loc1单位血量，分开发送一波也挺好的数据包进行优化。
		public uint roleID;//角色ID
		public uint fightTime;//约战时间
		public string roleName;//角色昵称
		public uint serverID;//服务器ID
		public string unionName;//军团名称
		public uint power;//战力
		public uint buff;//buff
		public Leader leader;
		public uint unionID;//公会ID
		public class Leader {
			public uint heroID;//主将ID
			public int star;//星级
			public int evolveLevel;//进阶等级
		}
		public uint head;//头像
		public uint headFrame;//头像框
	}
	/// <summary>
	/// This stamp sits beside the one in Response15111 and marks when this reply was handled.
	/// </summary>
	public string timeStamp;//只表示进入11111botinfos01156执行的时间
}
