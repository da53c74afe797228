/*
 * Builds one board prop from its star treasure reward config: the draw limit comes from times, the
 * prize class from iconAvatar and the item from itemID and itemNum, while remainLotteryNum stays
 * 0.
 */
using ZMG;

/// <summary>
/// 保存进游戏后的数据
/// </summary>
public class StarQuestProp
{
    public int cfgID;
    public int remainLotteryNum;
    public int maxLotteryNum;
    public StarPropType prizeClass;

    public JSCStarTreasureRewardCfg cfg;
    public PropUnit prop;

    public StarQuestProp(int cfgId)
    {
        prop = new PropUnit();
        cfgID = cfgId;
        cfg = CfgMgr.Instance.GetStarTreasureRewardCfg(cfgId);
        maxLotteryNum = cfg.times;
        prizeClass = (StarPropType)cfg.iconAvatar;
        prop.id = (uint)cfg.itemID;
        prop.num = (uint)cfg.itemNum;
    }
}
