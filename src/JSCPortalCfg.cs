using System.Globalization;
using UnityEngine;

/// <summary>
/// One spawn point row: wave mode, enemy id list as raw text, timing and radius.
/// </summary>
public class JSCPortalCfg : JsCfgBase
{
	public int id;			///<唯一ID
	public string name;			///<备注信息。
	public int theWay;			///<刷怪方式
	public float bigTime;			///<大波刷怪间隔时间
	public string enemyArr;			///<刷怪ID数组
	public float delayTime;			///<延迟刷怪时间
	public int brushType;			///<刷怪子方式
	public float radius;			///<怪物刷新半径
	public int active;			///<触发活动开始刷怪
	public float cdTime;			///<刷怪间隔
	public int effectId;			///<特效资源id

    public override void Init(string[] _info)
	{
		// The four time and radius columns are floats and are read with the invariant culture.
		int index = 0;
		id = int.Parse(_info[index++]);
		name = _info[index++];
		theWay = int.Parse(_info[index++]);
		bigTime = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		enemyArr = _info[index++];
		delayTime = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		brushType = int.Parse(_info[index++]);
		radius = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		active = int.Parse(_info[index++]);
		cdTime = float.Parse(_info[index++], CultureInfo.InvariantCulture);
		effectId = int.Parse(_info[index++]);
	}


}
