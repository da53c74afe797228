/// <summary>
/// Reads a three-cell row: integer id, raw description text, then integer effect.
/// </summary>
public class JSCHeavenWeaponQualityCfg : JsCfgBase {
	public int id;																				//1\tid
    public string des;																				//2\t描述
    public int effect;																				//3\t特效

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        des = _info[i++];//2、描述
        effect = int.Parse(_info[i++]);//3、特效
	}
}
