using System.Globalization;
using UnityEngine;

/// <summary>
/// One character placement in a story scene.
/// </summary>
public class JSCPlotATTCfg : JsCfgBase
{
	public int id;			///<ID
	public string animation;			///<动画名
	public float rot_y;			///<Y轴旋转角度
	public string name;			///<名称。
	public int index;			///<角色索引
	public float pos_x;			///<X轴偏移
	public float pos_y;			///<Y轴偏移
	public float scale;			///<缩放
	public bool isHero;			///<是否主角

    public override void Init(string[] _info)
	{
		// The local index counts columns; the field of the same name is reached through
		// this.index.
		int index = 0;
		id = int.Parse(_info[index++]);
		animation = _info[index++];
		// float.Parse is given the invariant culture, so "1.5" reads the same in every locale.
		rot_y = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		name = _info[index++];
		this.index = int.Parse(_info[index++]);
		pos_x = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		pos_y = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		scale = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		// bool.Parse takes only "True" or "False" in any case, with surrounding white space; "1"
		// or "0" throws.
		isHero = bool.Parse(_info[index++]);
	}


}
