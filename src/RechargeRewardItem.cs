/*
 * Fills one row of a ranking reward list from an activity ranking config record. OnAwake looks up
 * the row's child widgets by path once and wraps each of the five reward slots in an
 * InstanceIconItem. UpdataRewardItem then reads the record for a given id and uses the row's
 * position to choose the rank display, the score threshold text and which reward slots show.
 * OnDestroy nulls every cached field, so UpdataRewardItem only works between OnAwake and
 * OnDestroy.
 */
using UI;

public class RechargeRewardItem : ItemBase
{
    /// <summary>
    /// Asset path of the row's prefab; the Find paths in OnAwake assume this prefab's child
    /// hierarchy.
    /// </summary>
    public const string NAME = "UI/RechargeRankUI/RechargeRewardItem.prefab";

    private UnityEngine.GameObject Obj_FSTRank_go;
    private UILabel Rank_txt;
    private UISprite FristRank_sp;
    private UILabel Ordinary_txt;
    private UILabel Fraction_txt;

    private UnityEngine.GameObject RewardIcon01_go;
    private UnityEngine.GameObject RewardIcon02_go;
    private UnityEngine.GameObject RewardIcon03_go;
    private UnityEngine.GameObject RewardIcon04_go;
    private UnityEngine.GameObject RewardIcon05_go;

    private InstanceIconItem iconProp01;
    private InstanceIconItem iconProp02;
    private InstanceIconItem iconProp03;
    private InstanceIconItem iconProp04;
    private InstanceIconItem iconProp05;

    /// <summary>
    /// Record from the latest UpdataRewardItem call. The slot callbacks read this field when they
    /// run, not a copy taken when they are set up, so a later call changes what a callback that has
    /// not yet run will see.
    /// </summary>
    JSCActivityCrossRankingCfg cfg;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Paths are relative to the row root. Transform.Find returns null for a missing child, so
        // a renamed prefab node fails here with a null reference.
        Obj_FSTRank_go = mTransform.Find("Obj_FSTRank_go").gameObject;
        Rank_txt = mTransform.Find("Obj_FSTRank_go/Rank_txt").GetComponent<UILabel>();
        FristRank_sp = mTransform.Find("Obj_FSTRank_go/FristRank_sp").GetComponent<UISprite>();
        Ordinary_txt = mTransform.Find("Ordinary_txt").GetComponent<UILabel>();
        Fraction_txt = mTransform.Find("Fraction_txt").GetComponent<UILabel>();

        RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject;
        RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject;
        RewardIcon03_go = mTransform.Find("RewardIcon03_go").gameObject;
        RewardIcon04_go = mTransform.Find("RewardIcon04_go").gameObject;
        RewardIcon05_go = mTransform.Find("RewardIcon05_go").gameObject;

        // Each slot starts as a goods icon; its content is only filled once UpdataRewardItem
        // passes a setup callback to SetIconType.
        iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
        iconProp05 = new InstanceIconItem(RewardIcon05_go, IconType.Icon_goods);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();

        Obj_FSTRank_go = null;
        Rank_txt = null;
        FristRank_sp = null;
        Ordinary_txt = null;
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

    /// <summary>
    /// 更新Item信息
    /// </summary>
    public void UpdataRewardItem(int id,int index)
    {
        cfg = CfgMgr.Instance.GetActivityCrossRankingCfg(id);

        // index is the row's zero-based position. 0, 1 and 2 show the rank block, each with its
        // own sprite. Any other value, including a negative one, hides that block and shows the
        // plain description label; for example, index 5 takes the default branch.
        switch (index)
        {
            case 0:
                Obj_FSTRank_go.SetActive(true);
                Ordinary_txt.gameObject.SetActive(false);
                FristRank_sp.spriteName = "diyiming";
                break;
            case 1:
                Obj_FSTRank_go.SetActive(true);
                Ordinary_txt.gameObject.SetActive(false);
                FristRank_sp.spriteName = "dierming";
                break;
            case 2:
                Obj_FSTRank_go.SetActive(true);
                Ordinary_txt.gameObject.SetActive(false);
                FristRank_sp.spriteName = "disanming";
                break;
            default:
                Obj_FSTRank_go.SetActive(false);
                Ordinary_txt.gameObject.SetActive(true);
                break;
        }

        // Written whatever branch ran above, so the label is already current whenever it is
        // visible.
        Ordinary_txt.text = cfg.Des;
        // Shows the record's score threshold; needIntegral 500 renders as （ ≥500 ).
        Fraction_txt.text = "（ ≥" + cfg.needIntegral.ToString() + " )";

        // A slot is visible only for a positive item id. A zero or negative id hides it and skips
        // its setup below, so the hidden slot keeps its earlier contents.
        RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        RewardIcon04_go.SetActive(cfg.itemID4 > 0);
        RewardIcon05_go.SetActive(cfg.itemID5 > 0);
        if (cfg.itemID1 > 0)
        {
            // Sets the item, its count text through NumToString with argument 2, a size of 48 and
            // tips on tap. itemNum1 is cast to uint, so a negative count would wrap to a large
            // value.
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
