/*
 * Reads a row of twelve cells: integer id and item_type, then ten stat factors parsed as floats
 * with the invariant culture. The stat columns follow the same order as the integer stats of
 * JSCSQ1TypeInitCfg, from attack to anticrit.
 */
using System.Globalization;
using UnityEngine;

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
		// A cell "1.25" becomes 1.25f; a whole number like "2" is also accepted and becomes 2f.
		attack = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		phy_def = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		mag_def = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hp = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hitrate = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		dodge = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		destory = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		block = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		crit = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		anticrit = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
