/// <summary>
/// One row of the siege task list. It holds display text plus a completion type and three numeric
/// parameters.
/// </summary>
public class JSCGZTasklistCfg : JsCfgBase {
	public int id;																				//1\tid
    public string icon;																				//2\t任务栏图标
    public string icontype;																				//3\t任务栏图标类型
    public string name;																				//4\t任务名称
    public string content;																				//5\t任务内容
    public int type;																				//6\t完成条件类型
    public int paramater1;																				//7\t完成参数1
    public int paramater2;																				//8\t完成参数2
    public int paramater3;																				//9\t完成参数3
    public int jump;																				//10\t前往界面

	/// <summary>
	/// Text columns are copied as they are. Every integer column must hold a parseable number.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        icon = _info[i++];//2、任务栏图标
        icontype = _info[i++];//3、任务栏图标类型
        name = _info[i++];//4、任务名称
        content = _info[i++];//5、任务内容
        type = int.Parse(_info[i++]);//6、完成条件类型
        // All three parameters are always parsed, even for task types that use fewer of them, so
        // unused ones still need a number such as 0.
        paramater1 = int.Parse(_info[i++]);//7、完成参数1
        paramater2 = int.Parse(_info[i++]);//8、完成参数2
        paramater3 = int.Parse(_info[i++]);//9、完成参数3
        jump = int.Parse(_info[i++]);//10、前往界面
	}
}
