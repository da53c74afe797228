
/// <summary>
/// Holds one row of nine cells. The dayname and taskname cells are kept as text, and the other
/// seven are parsed as integers.
/// </summary>
public class JSCCarnivalCfg : JsCfgBase
{
	public int id;
	public int aid;
	public int day;
	public string dayname;
	public int taskclass;
	public string taskname;
	public int taskid;
	public int goalpoint;
	public int fuzhulie;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//配置id
		aid = int.Parse(_info[cell++]);//活动编号
		day = int.Parse(_info[cell++]);//第几天
		// dayname sits between the integer day and taskclass columns, so each row needs text here
		// and numbers on both sides.
		dayname = _info[cell++];//第几天活动名称
		taskclass = int.Parse(_info[cell++]);//任务类型
		taskname = _info[cell++];//任务名称
		taskid = int.Parse(_info[cell++]);//跳转界面ID
		goalpoint = int.Parse(_info[cell++]);//奖励积分
		fuzhulie = int.Parse(_info[cell++]);//辅助列
	}

}
