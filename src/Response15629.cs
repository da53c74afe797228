using UnityEngine;

/// <summary>
/// 历练_进阶      自动增加20点经验
/// </summary>
public class Response15629 : Message {
	/// <summary>
	/// The same layout as Response15627, and the upgrade adds 20 experience on its own.
	/// </summary>
	public uint domesticateLv;
	public uint domesticateExp;
	public int domesticateAttack;//驯化攻击增量
	public int domesticateHp;//驯化生命增量
	public int domesticateDefPhy;//驯化物防增量
	public int domesticateDefMag;//驯化魔防增量
	public int domesticateDamageBonus;//驯化额外加成增量
	public int domesticateDamageReduce;//驯化额外减免增量
}
