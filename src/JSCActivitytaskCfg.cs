
/// <summary>
/// Init reads twenty columns in declaration order: id, cid, atype, entertype, mtype, paramater1 and
/// paramater2, reward_num, four rewardID_n/rewardNum_n pairs at positions 8 to 15, jump,
/// start_level, content as raw text at 18 and fuhzulie at 19. Every column except content uses
/// int.Parse. The four pairs are read regardless of reward_num, so a reward_num of 2 still needs
/// integers in positions 12 through 15. A row ending at content throws IndexOutOfRangeException on
/// fuhzulie.
/// </summary>
public class JSCActivitytaskCfg : JsCfgBase
{

    public int id;
    public int cid;
    public int atype;
    public int entertype;
    public int mtype;
    public int paramater1;
    public int paramater2;
    public int reward_num;
    public int rewardID_1;
    public int rewardNum_1;
    public int rewardID_2;
    public int rewardNum_2;
    public int rewardID_3;
    public int rewardNum_3;
    public int rewardID_4;
    public int rewardNum_4;
    public int jump;
    public int start_level;
    public string content;
    public int fuhzulie;
    

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        cid = int.Parse(_info[index++]);
        atype = int.Parse(_info[index++]);
        entertype = int.Parse(_info[index++]);
        mtype = int.Parse(_info[index++]);
        paramater1 = int.Parse(_info[index++]);
        paramater2 = int.Parse(_info[index++]);
        reward_num = int.Parse(_info[index++]);
        rewardID_1 = int.Parse(_info[index++]);
        rewardNum_1 = int.Parse(_info[index++]);
        rewardID_2 = int.Parse(_info[index++]);
        rewardNum_2 = int.Parse(_info[index++]);
        rewardID_3 = int.Parse(_info[index++]);
        rewardNum_3 = int.Parse(_info[index++]);
        rewardID_4 = int.Parse(_info[index++]);
        rewardNum_4 = int.Parse(_info[index++]);
        jump = int.Parse(_info[index++]);
        start_level = int.Parse(_info[index++]);
        content = _info[index++];
        fuhzulie = int.Parse(_info[index++]);
        

    }
}
