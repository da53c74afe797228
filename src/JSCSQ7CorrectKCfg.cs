using UnityEngine;

/// <summary>
/// Correction-factor row per item type: the ten attributes as floats.
/// </summary>
public class JSCSQ7CorrectKCfg : JsCfgBase
{
    public int id;
	public int item_type;
	public float attack;
	public float phy_def;
	public float mag_def;
	public float hp;
	public float hitrate;
	public float dodge;
	public float destory;
	public float block;
	public float crit;
	public float anticrit;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		item_type = int.Parse(_info[_index++]);
		attack = float.Parse(_info[_index++]);
		phy_def = float.Parse(_info[_index++]);
		mag_def = float.Parse(_info[_index++]);
		hp = float.Parse(_info[_index++]);
		hitrate = float.Parse(_info[_index++]);
		dodge = float.Parse(_info[_index++]);
		destory = float.Parse(_info[_index++]);
		block = float.Parse(_info[_index++]);
		crit = float.Parse(_info[_index++]);
		anticrit = float.Parse(_info[_index++]);
    }

}
