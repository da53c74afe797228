
/// <summary>
/// Init reads six columns in the order id, type, property, percent, buff, remark, parsing id, type
/// and percent as integers and keeping property, buff and remark as raw strings.
/// </summary>
public class JSCActivityDailyRightBattleCfg : JsCfgBase
{

    public int id;
    public int type;
    public string property;
    public int percent;
    public string buff;
    public string remark;
    
    public override void Init(string[] _info)
    {
            int index = 0;
            id = int.Parse(_info[index++]);
            type = int.Parse(_info[index++]);
            property = _info[index++];
            percent = int.Parse(_info[index++]);
            buff = _info[index++];
            remark = _info[index++];
    }
}
