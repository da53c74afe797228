/*
 * Fills one record from a row of 33 cells: three integers (id, large_crit_lv, type) followed by
 * six groups of five text cells, from wuqi through xiezi. Only the first three cells are parsed;
 * the thirty strings are stored as read.
 */
using UnityEngine;

public class JSCSQ6ImageCfg : JsCfgBase
{
    public int id;
	public int large_crit_lv;
	public int type;
	public string wuqi;
	public string wuqi_big;
	public string name_wuqi;
	public string wuqi_des;
	public string wuqi_des2;
	public string yifu;
	public string yifu_big;
	public string name_yifu;
	public string yifu_des;
	public string yifu_des2;
	public string huxin;
	public string huxin_big;
	public string name_huxin;
	public string huxin_des;
	public string huxin_des2;
	public string shipin;
	public string shipin_big;
	public string name_shipin;
	public string shipin_des;
	public string shipin_des2;
	public string dunpai;
	public string dunpai_big;
	public string name_dunpai;
	public string dunpai_des;
	public string dunpai_des2;
	public string xiezi;
	public string xiezi_big;
	public string name_xiezi;
	public string xiezi_des;
	public string xiezi_des2;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		large_crit_lv = int.Parse(_info[_index++]);
		type = int.Parse(_info[_index++]);
		// Each group keeps the same inner order, with the name_ cell third rather than first: wuqi
		// takes cells 3 to 7, yifu 8 to 12, and xiezi ends at cell 32.
		wuqi = _info[_index++];
		wuqi_big = _info[_index++];
		name_wuqi = _info[_index++];
		wuqi_des = _info[_index++];
		wuqi_des2 = _info[_index++];
		yifu = _info[_index++];
		yifu_big = _info[_index++];
		name_yifu = _info[_index++];
		yifu_des = _info[_index++];
		yifu_des2 = _info[_index++];
		huxin = _info[_index++];
		huxin_big = _info[_index++];
		name_huxin = _info[_index++];
		huxin_des = _info[_index++];
		huxin_des2 = _info[_index++];
		shipin = _info[_index++];
		shipin_big = _info[_index++];
		name_shipin = _info[_index++];
		shipin_des = _info[_index++];
		shipin_des2 = _info[_index++];
		dunpai = _info[_index++];
		dunpai_big = _info[_index++];
		name_dunpai = _info[_index++];
		dunpai_des = _info[_index++];
		dunpai_des2 = _info[_index++];
		xiezi = _info[_index++];
		xiezi_big = _info[_index++];
		name_xiezi = _info[_index++];
		xiezi_des = _info[_index++];
		// xiezi_des2 reads index 32, the last cell Init uses; a row of only 32 cells throws
		// IndexOutOfRangeException here after every other field is set.
		xiezi_des2 = _info[_index++];
    }

}
