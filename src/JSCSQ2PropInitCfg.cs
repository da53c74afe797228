/*
 * Reads a row of nine integer cells: id, rate, then pinzhi1 to pinzhi7 in column order.
 */
using UnityEngine;

public class JSCSQ2PropInitCfg : JsCfgBase
{
    public int id;
	public int rate;
	public int pinzhi1;
	public int pinzhi2;
	public int pinzhi3;
	public int pinzhi4;
	public int pinzhi5;
	public int pinzhi6;
	public int pinzhi7;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		rate = int.Parse(_info[_index++]);
		// These seven must be whole numbers; "1.5" throws here, unlike the float-read pinzhi
		// columns of JSCSQ4LittleCritPropCfg.
		pinzhi1 = int.Parse(_info[_index++]);
		pinzhi2 = int.Parse(_info[_index++]);
		pinzhi3 = int.Parse(_info[_index++]);
		pinzhi4 = int.Parse(_info[_index++]);
		pinzhi5 = int.Parse(_info[_index++]);
		pinzhi6 = int.Parse(_info[_index++]);
		pinzhi7 = int.Parse(_info[_index++]);
    }

}
