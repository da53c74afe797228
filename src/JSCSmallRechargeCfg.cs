/*
 * Reads one row of twelve integer cells into a record, in column order, with every cell through
 * int.Parse.
 */
using UnityEngine;

public class JSCSmallRechargeCfg : JsCfgBase
{
    public int id;
	public int count;
	public int activityID;
	public int Value;
	public int Reward1_ID;
	public int Reward1_Num;
	public int Reward2_ID;
	public int Reward2_Num;
	public int Reward3_ID;
	public int Reward3_Num;
	public int NextReward;
	public int finalReward;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		count = int.Parse(_info[_index++]);
		activityID = int.Parse(_info[_index++]);
		Value = int.Parse(_info[_index++]);
		// Three Reward ID/Num pairs fill cells 4 to 9; NextReward and finalReward follow as plain
		// integers with no lookup in Init.
		Reward1_ID = int.Parse(_info[_index++]);
		Reward1_Num = int.Parse(_info[_index++]);
		Reward2_ID = int.Parse(_info[_index++]);
		Reward2_Num = int.Parse(_info[_index++]);
		Reward3_ID = int.Parse(_info[_index++]);
		Reward3_Num = int.Parse(_info[_index++]);
		NextReward = int.Parse(_info[_index++]);
		finalReward = int.Parse(_info[_index++]);
    }

}
