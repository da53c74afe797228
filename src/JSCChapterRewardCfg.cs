
/// <summary>
/// Holds one row of 12 cells. Five of them are parsed as integers, and the six UI and description
/// cells are copied as text.
/// </summary>
public class JSCChapterRewardCfg : JsCfgBase
{
	public int id;
	public int index;
	public int checkpoint_id;
	public int reward;
	public int num;
	public string uiIcon;
	public string uiImage;
	public string uiImage_pos;
	public string uiTile;
	public string uiTile_pos;
	public string termDes;
	public int yes_or_no;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		index = int.Parse(_info[cell++]);//章节Id
		checkpoint_id = int.Parse(_info[cell++]);//关卡Id
		reward = int.Parse(_info[cell++]);//奖励物品
		num = int.Parse(_info[cell++]);//奖励数量
		// The UI icon, image and tile cells and their position cells are kept as raw strings; Init
		// does not parse the positions into coordinates.
		uiIcon = _info[cell++];//uiIcon
		uiImage = _info[cell++];//uiImage
		uiImage_pos = _info[cell++];//uiImagePos
		uiTile = _info[cell++];//uiTile
		uiTile_pos = _info[cell++];//uiTilePos
		termDes = _info[cell++];//界面显示文字
		// yes_or_no is read as an integer, so a cell like "true" or "yes" throws FormatException.
		yes_or_no = int.Parse(_info[cell++]);//显示判定
	}

}
