
/// <summary>
/// Holds one chapter row of 24 cells. Fifteen of them are parsed as integers; the chapter labels,
/// names, route layout cells, checkpoint list and description are copied as text. The order of the
/// reads fixes the position of every column.
/// </summary>
public class JSCChapterCfg : JsCfgBase
{
	public int id;
	public int index;
	public int type;
	public string chapter;
	public string chapterName;
	public int effectBg;
	public string name;
	public string mapName;
	public string routeName;
	public string routeSize;
	public string offsetRoutePos;
	public string checkPoints;
	public int openLevel;
	public int maxStars;
	public int boxRewards1;
	public int starNum1;
	public int boxRewards2;
	public int starNum2;
	public int boxRewards3;
	public int starNum3;
	public string des;
	public int normalBoxID;
	public int nextChapterID;
    public int viewAimbox;

    public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//战役编号
		index = int.Parse(_info[cell++]);//战役号
		type = int.Parse(_info[cell++]);//战役类型
		// chapter is kept as a string, so a label that is not a number still loads.
		chapter = _info[cell++];//章节号
		chapterName = _info[cell++];//章节名
		effectBg = int.Parse(_info[cell++]);//背景特效
		name = _info[cell++];//战役名字
		mapName = _info[cell++];//场景名字
		routeName = _info[cell++];//导航图名字
		// routeSize, offsetRoutePos and checkPoints are stored unparsed. Init does not split them
		// into numbers, so their format is not checked at load time.
		routeSize = _info[cell++];//导航图尺寸
		offsetRoutePos = _info[cell++];//偏移量
		checkPoints = _info[cell++];//章节关卡
		openLevel = int.Parse(_info[cell++]);//需求主角等级
		maxStars = int.Parse(_info[cell++]);//总星星数
		// The three reward boxes are read as box/star pairs in cells 14 to 19, so boxRewards1 and
		// starNum1 always come from adjacent cells.
		boxRewards1 = int.Parse(_info[cell++]);//宝箱1奖励
		starNum1 = int.Parse(_info[cell++]);//宝箱1需要的星星
		boxRewards2 = int.Parse(_info[cell++]);//宝箱2奖励
		starNum2 = int.Parse(_info[cell++]);//宝箱2需要的星星
		boxRewards3 = int.Parse(_info[cell++]);//宝箱3奖励
		starNum3 = int.Parse(_info[cell++]);//宝箱3需要的星星
		des = _info[cell++];//战役描述
		normalBoxID = int.Parse(_info[cell++]);//怪盗宝箱ID
		nextChapterID = int.Parse(_info[cell++]);//下个章节ID
        // This is the 24th read, so a row with only 23 cells throws IndexOutOfRangeException here,
        // after every other field has been set.
        viewAimbox = int.Parse(_info[cell++]);//是否要可视化
    }

}
