/*
 * Fills one row of a rank-reward list from a JSCFightingRankCfg. The row shows a rank badge, up to
 * four reward icons with their counts, and a claimable label. OnAwake binds the child widgets by
 * path for setPanel to use, and OnDestroy clears the four icon wrappers before dropping
 * references. setPanel hides every slot first, so a reused row never keeps rewards from the config
 * it showed before.
 */
using UnityEngine;

public class HuoDongJiangLiItem : UI.ItemBase
{
    public const string NAME = "UI/ZhanLiBiPinUI/HuoDongJiangLiItem.prefab";

    [SerializeField] public GameObject PlayerHead_go;
    [SerializeField] public InstanceIconItem Player_inicon;
    [SerializeField]
    public UISprite Rank_sp;
    [SerializeField]
    public UILabel Rank_txt;
    [SerializeField] public InstanceIconItem InsIcon_1_inicon;
    [SerializeField]
    public UILabel shuLiang_1_txt;
    [SerializeField]
    public UILabel shuLiang_2_txt;
    [SerializeField]
    public UILabel shuLiang_3_txt;
    [SerializeField]
    public UILabel shuLiang_4_txt;
    [SerializeField] public InstanceIconItem InsIcon_2_inicon;
    [SerializeField] public InstanceIconItem InsIcon_3_inicon;
    [SerializeField] public InstanceIconItem InsIcon_4_inicon;
    [SerializeField]
    public UILabel keLing_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Paths are relative to the item root; a missing child makes Find return null and the
        // following GetComponent call throw.
        Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
        Rank_txt = mTransform.Find("Rank_sp/Rank_txt").GetComponent<UILabel>();
        // Each slot is a goods icon wrapper, with its count label found as a child of that slot.
        InsIcon_1_inicon = new InstanceIconItem(mTransform.Find("InsIcon_1_inicon"), IconType.Icon_goods);
        shuLiang_1_txt = mTransform.Find("InsIcon_1_inicon/shuLiang_txt").GetComponent<UILabel>();
        InsIcon_2_inicon = new InstanceIconItem(mTransform.Find("InsIcon_2_inicon"), IconType.Icon_goods);
        shuLiang_2_txt = mTransform.Find("InsIcon_2_inicon/shuLiang_txt").GetComponent<UILabel>();
        InsIcon_3_inicon = new InstanceIconItem(mTransform.Find("InsIcon_3_inicon"), IconType.Icon_goods);
        shuLiang_3_txt = mTransform.Find("InsIcon_3_inicon/shuLiang_txt").GetComponent<UILabel>();
        InsIcon_4_inicon = new InstanceIconItem(mTransform.Find("InsIcon_4_inicon"), IconType.Icon_goods);
        shuLiang_4_txt = mTransform.Find("InsIcon_4_inicon/shuLiang_txt").GetComponent<UILabel>();
        keLing_txt = mTransform.Find("keLing_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        PlayerHead_go = null;
        Player_inicon = null;
        Rank_sp = null;
        Rank_txt = null;
        // Icon wrappers are cleared before their references are dropped, while widget fields are
        // only nulled.
        InsIcon_1_inicon.Clear();
        InsIcon_1_inicon = null;
        shuLiang_1_txt = null;
        InsIcon_2_inicon.Clear();
        InsIcon_2_inicon = null;
        shuLiang_2_txt = null;
        InsIcon_3_inicon.Clear();
        InsIcon_3_inicon = null;
        shuLiang_3_txt = null;
        InsIcon_4_inicon.Clear();
        InsIcon_4_inicon = null;
        shuLiang_4_txt = null;
        keLing_txt = null;
    }


    public void setPanel(JSCFightingRankCfg _item)
    {
        JSCFightingRankCfg item = _item;
        // Ranks 1 to 3 get their own badge sprite and no number, e.g. id 2 selects "no2icon"; any
        // higher id shows its number on the shared background.
        if (item.id <= 3)
        {
            Rank_txt.gameObject.SetActive(false);
            Rank_sp.spriteName = "no" + item.id + "icon";

        }
        else
        {
            Rank_txt.gameObject.SetActive(true);
            Rank_sp.spriteName = "mingcibg";
            Rank_txt.text = item.id + "";
        }
       
      
        // Resets all four slots so that a reused row shows only this config's rewards.
        InsIcon_1_inicon.mTransform.gameObject.SetActive(false);
        InsIcon_2_inicon.mTransform.gameObject.SetActive(false);
        InsIcon_3_inicon.mTransform.gameObject.SetActive(false);
        InsIcon_4_inicon.mTransform.gameObject.SetActive(false);
        shuLiang_1_txt.gameObject.SetActive(false);
        shuLiang_2_txt.gameObject.SetActive(false);
        shuLiang_3_txt.gameObject.SetActive(false);
        shuLiang_4_txt.gameObject.SetActive(false);
        // rewardNum is the count of leading slots shown: 2 reveals slots 1 and 2, 4 or more
        // reveals all four, and 0 or less leaves the row empty.
        if (item.rewardNum > 0)
        {
            InsIcon_1_inicon.mTransform.gameObject.SetActive(true);
            shuLiang_1_txt.gameObject.SetActive(true);
            // The icon id and count are applied inside the SetIconType callback, which reads the
            // captured config; ids are cast to uint.
            InsIcon_1_inicon.SetIconType(() =>
            {
                InsIcon_1_inicon.GoodsIcon.Initialize((uint)item.itemID1);
                shuLiang_1_txt.text = "X" + item.itemNum1;
                InsIcon_1_inicon.GoodsIcon.SetTipsFace();
            });


        }
        if (item.rewardNum > 1)
        {
            InsIcon_2_inicon.mTransform.gameObject.SetActive(true);
            shuLiang_2_txt.gameObject.SetActive(true);
            InsIcon_2_inicon.SetIconType(() =>
            {
                InsIcon_2_inicon.GoodsIcon.Initialize((uint)item.itemID2);
                shuLiang_2_txt.text = "X" + item.itemNum2;
                InsIcon_2_inicon.GoodsIcon.SetTipsFace();
            });

        }

        if (item.rewardNum > 2)
        {
            InsIcon_3_inicon.mTransform.gameObject.SetActive(true);
            shuLiang_3_txt.gameObject.SetActive(true);
            InsIcon_3_inicon.SetIconType(() =>
            {
                InsIcon_3_inicon.GoodsIcon.Initialize((uint)item.itemID3);
                shuLiang_3_txt.text = "X" + item.itemNum3;
                InsIcon_3_inicon.GoodsIcon.SetTipsFace();
            });

        }
        if (item.rewardNum > 3)
        {
            InsIcon_4_inicon.mTransform.gameObject.SetActive(true);
            shuLiang_4_txt.gameObject.SetActive(true);
            InsIcon_4_inicon.SetIconType(() =>
            {
                InsIcon_4_inicon.GoodsIcon.Initialize((uint)item.itemID4);
                shuLiang_4_txt.text = "X" + item.itemNum4;
                InsIcon_4_inicon.GoodsIcon.SetTipsFace();
            });

        }

        // Shows the claimable label only on the row whose id matches paiMingJiangLiID in
        // zhanLiBiPinData.
        if (item.id == ALDAREX.GameDataMgr.zhanLiBiPinData.paiMingJiangLiID)
        {
            keLing_txt.gameObject.SetActive(true);
        }
        else
        {
            keLing_txt.gameObject.SetActive(false);
        }

    }
}
