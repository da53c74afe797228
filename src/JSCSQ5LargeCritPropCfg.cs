/*
 * Reads a row of nine cells: integer id and rate, then seven pinzhi cells kept as raw strings.
 */
using UnityEngine;

public class JSCSQ5LargeCritPropCfg : JsCfgBase
{
    public int id;
	public int rate;
	public string pinzhi1;
	public string pinzhi2;
	public string pinzhi3;
	public string pinzhi4;
	public string pinzhi5;
	public string pinzhi6;
	public string pinzhi7;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		rate = int.Parse(_info[_index++]);
		// No parsing happens for the pinzhi columns, so Init accepts any text in them, empty cells
		// included.
		pinzhi1 = _info[_index++];
		pinzhi2 = _info[_index++];
		pinzhi3 = _info[_index++];
		pinzhi4 = _info[_index++];
		pinzhi5 = _info[_index++];
		pinzhi6 = _info[_index++];
		pinzhi7 = _info[_index++];
    }

}
