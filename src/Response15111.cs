using UnityEngine;

/// <summary>
/// 领地挑战
/// </summary>
public class Response15111 : Message {
	/// <summary>
	/// The meaning of isWin here follows its own comment, not the win flag used by the ladder.
	/// </summary>
	public uint isWin;//0 击败，1击败出局

	public uint lossHp;//执行了这个循环后，失去的总支持(总支持下降的力度)

	/// <summary>
	/// A value of 1 means the area is now occupied.
	/// </summary>
	public uint occupied;//被攻击领土是否被占领，1 = occupied 

	public uint canFightAt;//3终于可以抢劫这块领土时间。单位的支持是返回位置

	/// <summary>
	/// A value of 1 means the unit died in PVP, so its death effect is skipped.
	/// </summary>
	public uint pvp;// PVP死亡的单位，没有显示的特效 1就是死

	public string timeStamp;//只表示进入11111botinfos01156执行的时间
}
