
/// <summary>
/// Init maps _info positions 0, 1 and 2 to id, shenbing_juexing and exp via int.Parse; columns past
/// the third are ignored.
/// </summary>
public class JSCAchievementShenbingjxCfg : JsCfgBase
{
    public int id;
    public int shenbing_juexing;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            shenbing_juexing = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}
