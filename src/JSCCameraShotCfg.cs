
/// <summary>
/// Holds one row of 15 cells. The six link and type columns are parsed as integers, and the eight
/// parameter cells and the remark are kept as text.
/// </summary>
public class JSCCameraShotCfg : JsCfgBase
{
	public int id;
	public int nextId;
	public int storyId;
	public int isNextWith;
	public int preId;
	public int funType;
	public string param1;
	public string param2;
	public string param3;
	public string param4;
	public string param5;
	public string param6;
	public string param7;
	public string param8;
	public string remark;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		// nextId and preId hold only row ids as integers and are not looked up here, so an id that
		// matches no row still loads.
		nextId = int.Parse(_info[cell++]);//指定下一个分镜头执行
		storyId = int.Parse(_info[cell++]);//相机分镜故事
		isNextWith = int.Parse(_info[cell++]);//当前与下一个同时执行
		preId = int.Parse(_info[cell++]);//指定上一个分镜执行
		funType = int.Parse(_info[cell++]);//功能类型
		// All eight parameters are kept as raw strings, so a cell of any type or an empty cell
		// loads without error.
		param1 = _info[cell++];//参数1
		param2 = _info[cell++];//参数2
		param3 = _info[cell++];//参数3
		param4 = _info[cell++];//参数4
		param5 = _info[cell++];//参数5
		param6 = _info[cell++];//参数6
		param7 = _info[cell++];//参数7
		param8 = _info[cell++];//参数8
		remark = _info[cell++];//备注
	}

}
