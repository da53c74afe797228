/// <summary>
/// Gem set slot for a heavenly weapon or armor.
/// </summary>
public class JSCHeavenWeaponEquipGemCfg : JsCfgBase {
	public int id;																				//1\tid
    public int number;																				//2\t套装编号
    public int limit_star_level;																				//3\t限制升星数
    public int position;																				//4\t位置 1右手 2左手 3头部 4身体 5足部 6饰品
    public int equip_gem_type;																				//5\t1为天兵 2为玄甲
    public int suit_type;																				//6\t套装类型 填写排名

	/// <summary>
	/// Six integer columns. The codes for position and equip_gem_type are listed in the field notes
	/// above.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        number = int.Parse(_info[i++]);//2、套装编号
        limit_star_level = int.Parse(_info[i++]);//3、限制升星数
        position = int.Parse(_info[i++]);//4、位置 1右手 2左手 3头部 4身体 5足部 6饰品
        equip_gem_type = int.Parse(_info[i++]);//5、1为天兵 2为玄甲
        suit_type = int.Parse(_info[i++]);//6、套装类型 填写排名
	}
}
