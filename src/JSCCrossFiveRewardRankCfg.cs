/// <summary>
/// 自动生成的跨服五国之战个人排名奖励配置数据类
/// </summary>
public class JSCCrossFiveRewardRankCfg : JsCfgBase
{
    public int id;
    public int min;
    public int max;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public int itemID5;
    public int itemNum5;
    public string Des;
    /// <summary>
    /// Init uses the same fifteen-column layout as JSCCrossFiveRewardGroupCfg, so rows from either
    /// table parse with identical positions.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        min = int.Parse(_info[_n++]);
        max = int.Parse(_info[_n++]);
        rewardNum = int.Parse(_info[_n++]);
        itemID1 = int.Parse(_info[_n++]);
        itemNum1 = int.Parse(_info[_n++]);
        itemID2 = int.Parse(_info[_n++]);
        itemNum2 = int.Parse(_info[_n++]);
        itemID3 = int.Parse(_info[_n++]);
        itemNum3 = int.Parse(_info[_n++]);
        itemID4 = int.Parse(_info[_n++]);
        itemNum4 = int.Parse(_info[_n++]);
        // itemID5 and itemNum5 are zero-based columns 12 and 13, and Des is column 14. A
        // fourteen-entry row therefore fails on the Des read.
        itemID5 = int.Parse(_info[_n++]);
        itemNum5 = int.Parse(_info[_n++]);
        Des = _info[_n++];
    }
}
