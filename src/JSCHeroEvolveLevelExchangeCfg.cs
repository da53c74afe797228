/// <summary>
/// Reads a four-cell row: id and two quality integers, then basemap kept as raw text; a non-numeric
/// quality cell throws FormatException.
/// </summary>
public class JSCHeroEvolveLevelExchangeCfg : JsCfgBase {
	public int id;																				//1\t序号
    public int quatily;																				//2\t武将品质
    public int large_quatily;																				//3\t武将大品质
    public string basemap;																				//4\t大地图资源名

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、序号
        quatily = int.Parse(_info[i++]);//2、武将品质
        large_quatily = int.Parse(_info[i++]);//3、武将大品质
        basemap = _info[i++];//4、大地图资源名
	}
}
