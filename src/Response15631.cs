using UnityEngine;

/// <summary>
/// 练气训练
/// </summary>
public class Response15631 : Message {
	/// <summary>
	/// Signed deltas from one training run, plus the totals of the training items.
	/// </summary>
	public int addValueAttack; //增加攻击量
	public int addValueHp; //增加战力
	public int addValueDefPhy; //增加防御反伤
	public int addValueDefMag; //增加治疗加成
	public Value[] totalTrainValue;

	public class Value
	{
		public uint itemID;
		public uint num;
	}
	
}
