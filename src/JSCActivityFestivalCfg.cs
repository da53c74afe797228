
/// <summary>
/// Init parses nine integer columns in order: id, dropitemID, dropitemNum, rate, loginDays,
/// dropIcon1, dropIcon2, activityID and activityID1. The two activity columns are read
/// independently at positions 7 and 8, and dropIcon1 and dropIcon2 are parsed as integers, not
/// text.
/// </summary>
public class JSCActivityFestivalCfg : JsCfgBase
{

    public int id;
    public int dropitemID;
    public int dropitemNum;
    public int rate;
    public int loginDays;
    public int dropIcon1;
    public int dropIcon2;
    public int activityID;
    public int activityID1;
    

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            dropitemID = int.Parse(_info[index++]);
            dropitemNum = int.Parse(_info[index++]);
            rate = int.Parse(_info[index++]);
            loginDays = int.Parse(_info[index++]);
            dropIcon1 = int.Parse(_info[index++]);
            dropIcon2 = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            activityID1 = int.Parse(_info[index++]);
    }
}
