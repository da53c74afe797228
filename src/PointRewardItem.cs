/*
 * Fills one row of a scrolling list of threshold rewards. OnAwake finds the score label and four
 * reward slots under the row's transform and wraps each slot in an icon helper once.
 * UpdataRewardItem then repaints the row for a config id each time the owning list recycles it.
 * The label is highlighted once totalIntegral in the shared recharge-rank data reaches the entry's
 * rewardPoint, and a slot is shown only when its item id is positive.
 */
using DRARIRO;
using UI;
using UnityEngine;

public class PointRewardItem : ItemBase {

    public const string NAME = "UI/RechargeRankUI/PointRewardItem.prefab";

    
    UILabel Fraction_txt;

    GameObject RewardIcon01_go;
    GameObject RewardIcon02_go;
    GameObject RewardIcon03_go;
    GameObject RewardIcon04_go;

    InstanceIconItem iconProp01;
    InstanceIconItem iconProp02;
    InstanceIconItem iconProp03;
    InstanceIconItem iconProp04;

    JSCActivityCrossRankingBonusCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Fraction_txt = mTransform.Find("Fraction_txt").GetComponent<UILabel>();

        RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject;
        RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject;
        RewardIcon03_go = mTransform.Find("RewardIcon03_go").gameObject;
        RewardIcon04_go = mTransform.Find("RewardIcon04_go").gameObject;
        // Wrappers are built once per row and reused, so a recycled row only reconfigures them and
        // never creates new icons.
        iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
    }

    /// <summary>
    /// Drops every reference after the base teardown, so a destroyed row keeps nothing alive.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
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

    public void UpdataRewardItem(int id) {
        // cfg is a field, not a local, because the slot callbacks below read cfg.itemIDn and
        // cfg.itemNumn from it when they run.
        cfg = CfgMgr.Instance.GetActivityCrossRankingBonusCfg(id);

		// Equality counts as reached: totalIntegral 300 with rewardPoint 300 takes the green
		// branch.
		if(ALDAREX.GameDataMgr.rechargeRankData.totalIntegral >= cfg.rewardPoint){
            Fraction_txt.text = JSUtil.FormatUIString(500102, cfg.rewardPoint);
            Fraction_txt.color = Color.green;
		}else{
            Fraction_txt.text = JSUtil.FormatUIString(500100, cfg.rewardPoint);
            Fraction_txt.color = Color.white;
		}

        // An id of zero or less hides the slot; a row with only itemID1 and itemID2 set shows two
        // icons.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);

        // Hidden slots are not refilled, so they keep their earlier content until a positive id
        // makes them visible again.
        if (cfg.itemID1 > 0) {
            iconProp01.SetIconType(() => {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1, 2));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID2 > 0) {
            iconProp02.SetIconType(() => {
                iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
                iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum2, 2));
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID3 > 0) {
            iconProp03.SetIconType(() => {
                iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
                iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum3, 2));
                iconProp03.GoodsIcon.SetGoodSize(48);
                iconProp03.GoodsIcon.SetTipsFace(true);

            });
        }
        if (cfg.itemID4 > 0) {
            iconProp04.SetIconType(() => {
                iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
                iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum4, 2));
                iconProp04.GoodsIcon.SetGoodSize(48);
                iconProp04.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
