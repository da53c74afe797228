/*
 * Renders one row of a ranking reward list: a rank text and up to four goods icons. OnAwake finds
 * the label and four icon slots and wraps each slot as a goods icon. UpdateItem loads the ranking
 * config for an id, shows its description and shows only the slots whose item id is positive. Each
 * of those slots is then filled, from its own SetIconType callback, with the item id, a formatted
 * count, icon size 48 and tips enabled. OnDestroy clears the icons and drops every reference.
 */
using UnityEngine;


/// <summary>
/// 武神夺宝奖励Item控制器
/// </summary>
public class WuShengTreasureAwardItem : UI.ItemBase
{
    private UILabel Rank_txt;
    private GameObject RewardIcon01_go;
    private GameObject RewardIcon02_go;
    private GameObject RewardIcon03_go;
    private GameObject RewardIcon04_go;

    private InstanceIconItem iconProp01;
    private InstanceIconItem iconProp02;
    private InstanceIconItem iconProp03;
    private InstanceIconItem iconProp04;

    /// <summary>
    /// The callbacks read this field when they run, not when they are queued. If UpdateItem is
    /// called again before a callback fires, that callback uses the newer config.
    /// </summary>
    private JSCWushengTreasureRankingCfg cfg;

    //! 初始化
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Rank_txt = mTransform.Find("Rank_txt").GetComponent<UILabel>();
        RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject;
        RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject;
        RewardIcon03_go = mTransform.Find("RewardIcon03_go").gameObject;
        RewardIcon04_go = mTransform.Find("RewardIcon04_go").gameObject;

        iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        // The icon wrappers are cleared after the base teardown; the row object itself is not
        // destroyed here.
        base.OnDestroy();
        Rank_txt = null;
        RewardIcon01_go = null;
        RewardIcon02_go = null;
        RewardIcon03_go = null;
        RewardIcon04_go = null;
        iconProp01.Clear();
        iconProp02.Clear();
        iconProp03.Clear();
        iconProp04.Clear();
        iconProp01 = null;
        iconProp02 = null;
        iconProp03 = null;
        iconProp04 = null;
        cfg = null;
    }

    /// <summary>
    /// 更新条目item
    /// </summary>
    public void UpdateItem(int id)
    {
        // Throws on the next line if the id has no ranking config entry.
        cfg = CfgMgr.Instance.GetWushengTreasureRankingCfg(id);
        Rank_txt.text = cfg.Des;

        // Hiding empty slots also hides icons left over from a previous id when the row is reused.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);

        // Each filled slot follows the same pattern: the icon is set up only inside its
        // SetIconType callback, and the count is formatted with JSUtil.NumToString before display.
        if (cfg.itemID1 > 0)
        {
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1, 2));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);

            });
        }
        // Second slot, same handling as the first, using itemID2 and itemNum2.
        if (cfg.itemID2 > 0)
        {
            iconProp02.SetIconType(() =>
            {
                iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
                iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum2, 2));
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);

            });
        }
        // Third slot, using itemID3 and itemNum3.
        if (cfg.itemID3 > 0)
        {
            iconProp03.SetIconType(() =>
            {
                iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
                iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum3, 2));
                iconProp03.GoodsIcon.SetGoodSize(48);
                iconProp03.GoodsIcon.SetTipsFace(true);

            });
        }
        // Fourth slot, using itemID4 and itemNum4; a zero or negative id leaves it hidden and
        // unfilled.
        if (cfg.itemID4 > 0)
        {
            iconProp04.SetIconType(() =>
            {
                iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
                iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum4, 2));
                iconProp04.GoodsIcon.SetGoodSize(48);
                iconProp04.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
