/*
 * Fills one record from a row of text cells taken in fixed column order; four columns go through
 * int.Parse and SQ_pinzhi is stored as the cell's text, unparsed.
 */
using UnityEngine;

public class JSCSQ10HammeringLargeBizhongCfg : JsCfgBase
{
    public int id;
	public int fail_cotinuous_times;
	public int large_crit_lv;
	public string SQ_pinzhi;
	public int SQ_rate;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		fail_cotinuous_times = int.Parse(_info[_index++]);
		large_crit_lv = int.Parse(_info[_index++]);
		SQ_pinzhi = _info[_index++];
		SQ_rate = int.Parse(_info[_index++]);
    }

}
