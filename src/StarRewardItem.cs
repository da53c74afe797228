/*
 * Fills one row of the reward list. OnAwake finds the rank label, the integral label and four icon
 * slots, and wraps each slot in an InstanceIconItem. UpdataRewardItem looks up the tier config by
 * id, colors the rank label for the first three positions, and shows each reward slot only when
 * its item id is positive. OnDestroy drops every reference.
 */
using UI;
using UnityEngine;
using ZMG;

public class StarRewardItem : ItemBase
{

    /// <summary>
    /// Prefab path StarQuestMdt loads to build the reward grid.
    /// </summary>
    public const string NAME = "UI/StarQuestUI/StarRewardItem.prefab";

    private UILabel Rank_txt;
    private GameObject RewardIcon01_go;
    private GameObject RewardIcon02_go;
    private GameObject RewardIcon03_go;
    private GameObject RewardIcon04_go;
    private UILabel Fraction_txt;

    private InstanceIconItem iconProp01;
    private InstanceIconItem iconProp02;
    private InstanceIconItem iconProp03;
    private InstanceIconItem iconProp04;

    /// <summary>
    /// The icon callbacks read this field rather than a copy, so they see whichever config was set
    /// last at the time they run.
    /// </summary>
    JSCStarTreasureRankCfg cfg;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Rank_txt = mTransform.Find("Rank_txt").GetComponent<UILabel>();
        Fraction_txt = mTransform.Find("Fraction_txt").GetComponent<UILabel>();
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
        iconProp01 = null;
        iconProp02 = null;
        iconProp03 = null;
        iconProp04 = null;
        Fraction_txt = null;
        cfg = null;
    }

    public void UpdataRewardItem(int id,int index) 
    {
        cfg = CfgMgr.Instance.GetStarTreasureRankCfg(id);
        // Positions 0, 1 and 2 get fixed colors given as 0–255 components divided by 255; every
        // later position is white.
        switch (index)
        {
            case 0:
                Rank_txt.color = new Color(255 / 255f, 76 / 255f, 2 / 255f);
                break;
            case 1:
                Rank_txt.color = new Color(254 / 255f, 154 / 255f, 1 / 255f);
                break;
            case 2:
                Rank_txt.color = new Color(254 / 255f, 188 / 255f, 89 / 255f);
                break;
            default:
                Rank_txt.color = Color.white;
                break;
        }
        Fraction_txt.text = JSUtil.FormatUIString(500273,cfg.needIntegral);
        Rank_txt.text = cfg.Des;
        // A slot is hidden when its item id is 0 or less; a tier with two items hides slots 3 and
        // 4.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);

        if (cfg.itemID1 > 0)
        {
            // The setup action sets the item, its count via NumToString with 2, an icon size of
            // 48, and tap tips.
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1, 2));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        }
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
