/*
 * Turns one row of seven cells into a record: three integers, then four decimals, each read at the
 * next position of a single running index.
 */
using System.Globalization;
using UnityEngine;

public class JSCSQ12XilianCfg : JsCfgBase
{
    public int id;
	public int type;
	public int rate;
	public float prop1;
	public float prop2;
	public float prop3;
	public float prop4;

    public override void Init(string[] _info)
    {
		// The four prop values are parsed as floats in the invariant culture.
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		type = int.Parse(_info[_index++]);
		rate = int.Parse(_info[_index++]);
		// The invariant culture also treats a comma as a group separator, so a cell written "0,5"
		// parses to 5, not 0.5.
		prop1 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		prop2 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		prop3 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		prop4 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
