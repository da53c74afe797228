/// <summary>
/// Parses an 18-cell row of text, integer and boolean cells into fields, in statement order with
/// one cursor.
/// </summary>
public class JSCUIinfoCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.asset = _info[index++];
		this.tileName = _info[index++];
		this.returnName = _info[index++];
		this.type = int.Parse(_info[index++]);
		// bool.Parse accepts only True or False, case-insensitive and with surrounding whitespace
		// allowed, so a cell of 1 or 0 throws FormatException. The boolean cells are 5, 7, 8, 10
		// and 13 to 15.
		this.destroy = bool.Parse(_info[index++]);
		this.reID = int.Parse(_info[index++]);
		this.isRedisplay = bool.Parse(_info[index++]);
		this.destroyUnload = bool.Parse(_info[index++]);
		this.layerID = int.Parse(_info[index++]);
		this.isTop = bool.Parse(_info[index++]);
		this.topLv = int.Parse(_info[index++]);
		this.coexistID = int.Parse(_info[index++]);
		this.islock = bool.Parse(_info[index++]);
		this.isclickclose = bool.Parse(_info[index++]);
		this.isTween = bool.Parse(_info[index++]);
		this.alphaBG = int.Parse(_info[index++]);
		this.animationType = int.Parse(_info[index++]);
	}

	public int id;

	public string asset;

	public string tileName;

	public string returnName;

	public int type;

	public bool destroy;

	public int reID;

	public bool isRedisplay;

	public bool destroyUnload;

	public int layerID;

	public bool isTop;

	public int topLv;

	public int coexistID;

	public bool islock;

	public bool isclickclose;

	public bool isTween;

	public int alphaBG;

	public int animationType;
}
