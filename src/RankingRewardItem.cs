/*
 * Shows one ranking-reward row. UpdataItem loads the rank config row by id, writes its description
 * as the rank text and fills up to four reward slots from the row's item id and count pairs. A
 * slot is shown, and its icon set, only when its item id is above zero. OnDestroy clears all four
 * icon wrappers before dropping them.
 */
using UnityEngine;
using UI;


//RankingRewardItem
public class RankingRewardItem : ItemBase
{
    public const string NAME = "UI/GodWillTreasureUI/RankingRewardItem.prefab";

    public UILabel Rank_txt;
    public GameObject RewardIcon01_go;
    public GameObject RewardIcon02_go;
    public GameObject RewardIcon03_go;
    public GameObject RewardIcon04_go;

    private InstanceIconItem iconProp01;
    private InstanceIconItem iconProp02;
    private InstanceIconItem iconProp03;
    private InstanceIconItem iconProp04;

    /// <summary>
    /// Last config row loaded by UpdataItem; the icon callbacks read it through this field.
    /// </summary>
    JSCActivityLimitHerosRankCfg cfg;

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
        base.OnDestroy();

        Rank_txt = null;
        RewardIcon01_go = null;
        RewardIcon02_go = null;
        RewardIcon03_go = null;
        RewardIcon04_go = null;

        // Clear is called on all four wrappers, which OnAwake creates, before the references are
        // nulled.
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

    public void UpdataItem(int id)
    {
        cfg = CfgMgr.Instance.GetActivityLimitHerosRankCfg(id);
        Rank_txt.text = cfg.Des;

        // Each slot is toggled on its own; for example, item ids 5, 0, 7, 0 show the first and
        // third slots and hide the other two.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);

        // A hidden slot keeps whatever icon an earlier call set, since no branch resets it.
        if (cfg.itemID1 > 0)
        {
            // The callback reads the cfg field, not a local copy, so it uses whichever row the
            // field holds when the callback runs. The count is cast to uint and passed through
            // NumToString.
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        }

        if (cfg.itemID2 > 0)
        {
            iconProp02.SetIconType(() =>
            {
                iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
                iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum2));
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);
            });
        }

        if (cfg.itemID3 > 0)
        {
            iconProp03.SetIconType(() =>
            {
                iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
                iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum3));
                iconProp03.GoodsIcon.SetGoodSize(48);
                iconProp03.GoodsIcon.SetTipsFace(true);
            });
        }

        if (cfg.itemID4 > 0)
        {
            iconProp04.SetIconType(() =>
            {
                iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
                iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum4));
                iconProp04.GoodsIcon.SetGoodSize(48);
                iconProp04.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
