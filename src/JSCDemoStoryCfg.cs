/// <summary>
/// 示例剧情基础表数据类
/// </summary>
public class JSCDemoStoryCfg : JsCfgBase
{
    public int id;
    public int storyID;
    public int funType;
    public string param1;
    public string param2;
    public string param3;
    public string param4;
    public string param5;
    public string param6;
    /// <summary>
    /// Init reads nine columns. id, storyID and funType are integers, and param1 to param6 stay as
    /// text.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        storyID = int.Parse(_info[_n++]);
        funType = int.Parse(_info[_n++]);
        // The six param columns are copied without parsing, so any value, including an empty cell,
        // loads without error.
        param1 = _info[_n++];
        param2 = _info[_n++];
        param3 = _info[_n++];
        param4 = _info[_n++];
        param5 = _info[_n++];
        param6 = _info[_n++];
    }
}
