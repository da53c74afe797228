
/// <summary>
/// Init reads six columns in declared order, parsing id, aid, taskid and fuzhulie as integers while
/// comment and txt stay as the raw strings.
/// </summary>
public class JSCActivityChallengeCfg : JsCfgBase
{

    public int id;
    public string comment;
    public int aid;
    public string txt;
    public int taskid;
    public int fuzhulie;
    
    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            comment = _info[index++];
            aid = int.Parse(_info[index++]);
            txt = _info[index++];
            taskid = int.Parse(_info[index++]);
            fuzhulie = int.Parse(_info[index++]);
    }
}
