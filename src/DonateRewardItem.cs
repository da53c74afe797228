/*
 * Renders one ranking reward row from a festival box rank config. The row shows a rank description
 * coloured by its list position, the minimum score in parentheses, and up to five reward icons.
 * OnAwake caches the labels and five icon slots, wrapping each slot in a goods-type
 * InstanceIconItem. UpdataRewardItem then loads the config by id and shows only the slots whose
 * item id is positive. Each icon's setup runs inside a callback passed to SetIconType, which reads
 * the cfg field when it runs.
 */
using CEvent;
using UnityEngine;

public class DonateRewardItem : UI.ItemBase
{
    public const string NAME = "UI/NewHolidayPackUI/DonateRewardItem.prefab";

    UILabel Rank_txt;
    GameObject RewardIcon01_go;
    GameObject RewardIcon02_go;
    GameObject RewardIcon03_go;
    GameObject RewardIcon04_go;
    GameObject RewardIcon05_go;
    UILabel Fraction_txt;

    InstanceIconItem iconProp01;
    InstanceIconItem iconProp02;
    InstanceIconItem iconProp03;
    InstanceIconItem iconProp04;
    InstanceIconItem iconProp05;

    /// <summary>
    /// Kept as a field so the icon callbacks can read it; OnDestroy clears it.
    /// </summary>
    JSCActivityFestivalBoxRankCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Rank_txt = this.mTransform.Find("Rank_txt").GetComponent<UILabel>();
        Fraction_txt = this.mTransform.Find("Fraction_txt").GetComponent<UILabel>();
        RewardIcon01_go = this.mTransform.Find("RewardIcon01_go").gameObject;
        RewardIcon02_go = this.mTransform.Find("RewardIcon02_go").gameObject;
        RewardIcon03_go = this.mTransform.Find("RewardIcon03_go").gameObject;
        RewardIcon04_go = this.mTransform.Find("RewardIcon04_go").gameObject;
        RewardIcon05_go = this.mTransform.Find("RewardIcon05_go").gameObject;
        iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
        iconProp05 = new InstanceIconItem(RewardIcon05_go, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Rank_txt = null;
        RewardIcon01_go = null;
        RewardIcon02_go = null;
        RewardIcon03_go = null;
        RewardIcon04_go = null;
        RewardIcon05_go = null;
        iconProp01 = null;
        iconProp02 = null;
        iconProp03 = null;
        iconProp04 = null;
        iconProp05 = null;
        Fraction_txt = null;
        cfg = null;
    }

    public void UpdataRewardItem(int id, int index)
    {
        cfg = CfgMgr.Instance.GetActivityFestivalBoxRankCfg(id);
        // index is the row's position, not the config id. Positions 0, 1 and 2 each get their own
        // rank colour, and every later row is white.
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
        // For example, needIntegral 300 produces the text "（ ≥300 )".
        Fraction_txt.text = "（ ≥" + cfg.needIntegral.ToString() + " )";
        Rank_txt.text = cfg.Des;
        // Every slot is shown or hidden on each update, so a reused row hides slots that an
        // earlier config had filled.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);
        RewardIcon05_go.SetActive(cfg.itemID5 > 0);
        // A slot with a non-positive id is only hidden, not re-initialised, and keeps its previous
        // icon content.
        if (cfg.itemID1 > 0)
        {
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                // Every slot below repeats the same count formatting with a second argument of 2,
                // the icon size of 48 and the tips flag.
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
        if (cfg.itemID5 > 0)
        {
            iconProp05.SetIconType(() =>
            {
                iconProp05.GoodsIcon.Initialize((uint)cfg.itemID5);
                iconProp05.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum5, 2));
                iconProp05.GoodsIcon.SetGoodSize(48);
                iconProp05.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
