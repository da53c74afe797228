/*
 * Reads a row of nine cells: integer id and rate, then seven pinzhi values parsed as floats with
 * the invariant culture.
 */
using System.Globalization;
using UnityEngine;

public class JSCSQ4LittleCritPropCfg : JsCfgBase
{
    public int id;
	public int rate;
	public float pinzhi1;
	public float pinzhi2;
	public float pinzhi3;
	public float pinzhi4;
	public float pinzhi5;
	public float pinzhi6;
	public float pinzhi7;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		rate = int.Parse(_info[_index++]);
		// Here the pinzhi columns accept decimals such as "1.2"; a comma, as in "1,2", is taken as
		// a group separator and yields 12.
		pinzhi1 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi2 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi3 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi4 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi5 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi6 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		pinzhi7 = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
