/// <summary>
/// Fills one row of six integer cells in field order, reading each cell through a cursor that
/// advances once per read, so a row with fewer than six cells throws IndexOutOfRangeException.
/// </summary>
public class JSCGZUnlockTaskCfg : JsCfgBase {
	public int id;																				//1\tid
    public int positionID;																				//2\t位置ID
    public int tasklistID;																				//3\t任务栏ID
    public int pre_taskID;																				//4\t前置任务ID
    public int wait_time;																				//5\t激活时间
    public int fuzhulie;																				//6\t辅助列

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        positionID = int.Parse(_info[i++]);//2、位置ID
        tasklistID = int.Parse(_info[i++]);//3、任务栏ID
        pre_taskID = int.Parse(_info[i++]);//4、前置任务ID
        wait_time = int.Parse(_info[i++]);//5、激活时间
        fuzhulie = int.Parse(_info[i++]);//6、辅助列
	}
}
