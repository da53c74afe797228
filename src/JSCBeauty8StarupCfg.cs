
/// <summary>
/// Holds one row of eight integer columns that Init reads in fixed order. A blank cell throws
/// FormatException, and a value past the int range throws OverflowException.
/// </summary>
public class JSCBeauty8StarupCfg : JsCfgBase
{
	public int id;
	public int pinzhi;
	public int stars;
	public int att_up;
	public int phy_up;
	public int mag_up;
	public int hp_up;
	public int need_beauty_num;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		pinzhi = int.Parse(_info[cell++]);//品质
		stars = int.Parse(_info[cell++]);//星级
		att_up = int.Parse(_info[cell++]);//攻击上限
		phy_up = int.Parse(_info[cell++]);//物理防御上限
		mag_up = int.Parse(_info[cell++]);//魔法防御上限
		hp_up = int.Parse(_info[cell++]);//生命上限
		// This is the eighth and last read; any cells after index 7 are ignored.
		need_beauty_num = int.Parse(_info[cell++]);//升星所需美女数量
	}

}
