/*
 * Reads a row of eleven cells into a record; rewardDes is kept as text and the other ten go
 * through int.Parse.
 */
using UnityEngine;

public class JSCSpecialBoxCfg : JsCfgBase
{
    public int id;
	public int treasuretype;
	public int uiType;
	public string rewardDes;
	public int times;
	public int itemID_1;
	public int itemNum_1;
	public int itemID_2;
	public int itemNum_2;
	public int itemID_3;
	public int itemNum_3;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		treasuretype = int.Parse(_info[_index++]);
		uiType = int.Parse(_info[_index++]);
		rewardDes = _info[_index++];
		// times follows rewardDes, then three itemID/itemNum pairs fill cells 5 to 10.
		times = int.Parse(_info[_index++]);
		itemID_1 = int.Parse(_info[_index++]);
		itemNum_1 = int.Parse(_info[_index++]);
		itemID_2 = int.Parse(_info[_index++]);
		itemNum_2 = int.Parse(_info[_index++]);
		itemID_3 = int.Parse(_info[_index++]);
		itemNum_3 = int.Parse(_info[_index++]);
    }

}
