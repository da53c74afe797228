
/// <summary>
/// Holds one row of eight cells. Only the id and pinzhi are parsed as integers; the name, image,
/// tips, icon and description cells are kept as raw text.
/// </summary>
public class JSCBeauty9NameCfg : JsCfgBase
{
	public int id;
	public int pinzhi;
	public string name;
	public string image;
	public string tips;
	public string small_image;
	public string icon;
	public string des;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		// pinzhi comes second, so a row needs a numeric value in both of its first two cells
		// before any text is read.
		pinzhi = int.Parse(_info[cell++]);//按品质划分
		name = _info[cell++];//美人姓名
		image = _info[cell++];//半身像
		tips = _info[cell++];//招募介绍
		small_image = _info[cell++];//小圆图
		icon = _info[cell++];//方形icon
		des = _info[cell++];//美人Tips
	}

}
