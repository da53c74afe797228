using System.Globalization;
/// <summary>
/// One row of the siege map line layout. It describes an icon position and up to three line
/// segments.
/// </summary>
public class JSCGZLineCfg : JsCfgBase {
	public int id;																				//1\tid
    public int positionID;																				//2\t位置ID
    public string iconpos;																				//3\t直线起点坐标
    public int line_show;																				//4\t是否显示
    public int line1;																				//5\t直线显示
    public string linetype1;																				//6\t直线1连线类型
    public float lineangle1;																				//7\t直线1角度
    public string linepos1;																				//8\t直线1起点坐标
    public float linelenth1;																				//9\t直线1长度
    public int line2;																				//10\t直线2显示
    public string linetype2;																				//11\t直线2连线类型
    public float lineangle2;																				//12\t直线2角度
    public string linepos2;																				//13\t直线2起点坐标
    public float linelenth2;																				//14\t直线2长度
    public int line3;																				//15\t直线3显示
    public string linetype3;																				//16\t直线3连线类型
    public float lineangle3;																				//17\t直线3角度
    public string linepos3;																				//18\t直线3起点坐标
    public float linelenth3;																				//19\t直线3长度
    public int country;																				//20\t国家ID

	/// <summary>
	/// Reads the columns strictly in order. Integer and float cells must parse; string cells are
	/// kept as they are, including empty ones.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        positionID = int.Parse(_info[i++]);//2、位置ID
        // The coordinate columns are stored as raw strings and are not split or validated here.
        iconpos = _info[i++];//3、直线起点坐标
        line_show = int.Parse(_info[i++]);//4、是否显示
        line1 = int.Parse(_info[i++]);//5、直线显示
        linetype1 = _info[i++];//6、直线1连线类型
        // float.Parse is given the invariant culture, so the sheet's decimal point reads the same
        // whatever culture the game runs under.
        lineangle1 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//7、直线1角度
        linepos1 = _info[i++];//8、直线1起点坐标
        linelenth1 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//9、直线1长度
        // Segments 2 and 3 repeat the same five-column layout as segment 1: display flag, type,
        // angle, start position, length.
        line2 = int.Parse(_info[i++]);//10、直线2显示
        linetype2 = _info[i++];//11、直线2连线类型
        lineangle2 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//12、直线2角度
        linepos2 = _info[i++];//13、直线2起点坐标
        linelenth2 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//14、直线2长度
        line3 = int.Parse(_info[i++]);//15、直线3显示
        linetype3 = _info[i++];//16、直线3连线类型
        lineangle3 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//17、直线3角度
        linepos3 = _info[i++];//18、直线3起点坐标
        linelenth3 = float.Parse(_info[i++], CultureInfo.InvariantCulture);//19、直线3长度
        // country is the last column, after all three segments.
        country = int.Parse(_info[i++]);//20、国家ID
	}
}
