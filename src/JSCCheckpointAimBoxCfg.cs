
/// <summary>
/// Holds one row of nine cells. Only the first two are parsed as integers; the lock condition, the
/// UI and position cells and the description are copied as raw text.
/// </summary>
public class JSCCheckpointAimBoxCfg : JsCfgBase
{
	public int id;
	public int rewardBoxId;
	public string lockTerm;
	public string uiIcon;
	public string uiImage;
	public string uiImage_pos;
	public string uiTile;
	public string uiTile_pos;
	public string termDes;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		rewardBoxId = int.Parse(_info[cell++]);//关卡宝箱Id
		// lockTerm is copied unparsed, so its format is not checked when the row loads.
		lockTerm = _info[cell++];//lockTerm
		uiIcon = _info[cell++];//uiIcon
		uiImage = _info[cell++];//uiImage
		uiImage_pos = _info[cell++];//uiImagePos
		uiTile = _info[cell++];//uiTile
		uiTile_pos = _info[cell++];//uiTilePos
		termDes = _info[cell++];//界面显示文字
	}

}
