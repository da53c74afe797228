/// <summary>
/// One upgrade cost row per item type and current level, with the per-step gold, the total gold and
/// one extra item.
/// </summary>
public class JSCEquipUpgrade2Cfg : JsCfgBase
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 道具ID
    /// </summary>
    public int item_type;
    /// <summary>
    /// 当前等级
    /// </summary>
    public int item_level;
    /// <summary>
    /// 消耗金幣
    /// </summary>
    public int costgold;
    /// <summary>
    /// 消耗金钱总数
    /// </summary>
    public int allcostgold;
    /// <summary>
    /// 额外消耗道具ID
    /// </summary>
    public int extraItemID;
    /// <summary>
    /// 额外消耗道具数量
    /// </summary>
    public int extraItemNum;
    /// <summary>
    /// 觉醒等级
    /// </summary>
    public int awakenLevel;

    /// <summary>
    /// This reads eight integer columns in order. A decimal or empty cell throws FormatException.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        item_type = int.Parse(_info[i++]);
        item_level = int.Parse(_info[i++]);
        costgold = int.Parse(_info[i++]);
        // The running total is stored separately from the per-step gold and is not recomputed or
        // checked here.
        allcostgold = int.Parse(_info[i++]);
        extraItemID = int.Parse(_info[i++]);
        extraItemNum = int.Parse(_info[i++]);
        awakenLevel = int.Parse(_info[i++]);
    }
}
