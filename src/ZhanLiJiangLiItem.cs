/*
 * Fills one row of a power-reward list from a JSCFightingPowerCfg. The row shows the power
 * threshold, up to three reward icons with counts, and a claimable label. OnAwake binds the
 * widgets by path for setPanel to use. setPanel hides every slot before revealing the ones the
 * config fills, so a reused row keeps nothing from earlier configs.
 */
using UnityEngine;

public class ZhanLiJiangLiItem : UI.ItemBase
{
    public const string NAME = "UI/ZhanLiBiPinUI/ZhanLiJiangLiItem.prefab";
    [SerializeField]
    public UILabel zhanDouLi_txt;
    [SerializeField] public InstanceIconItem InsIcon_1_inicon;
    [SerializeField]
    public UILabel shuLiang_1_txt;
    [SerializeField]
    public UILabel shuLiang_2_txt;
    [SerializeField]
    public UILabel shuLiang_3_txt;
    [SerializeField] public InstanceIconItem InsIcon_2_inicon;
    [SerializeField] public InstanceIconItem InsIcon_3_inicon;
    [SerializeField]
    public UILabel keLingQu_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        zhanDouLi_txt = mTransform.Find("zhanDouLi_txt").GetComponent<UILabel>();
        keLingQu_txt = mTransform.Find("keLingQu_txt").GetComponent<UILabel>();
        // Each reward slot is a goods icon with its count label nested under it.
        InsIcon_1_inicon = new InstanceIconItem(mTransform.Find("InsIcon_1_inicon"), IconType.Icon_goods);
        shuLiang_1_txt = mTransform.Find("InsIcon_1_inicon/shuLiang_txt").GetComponent<UILabel>();
        InsIcon_2_inicon = new InstanceIconItem(mTransform.Find("InsIcon_2_inicon"), IconType.Icon_goods);
        shuLiang_2_txt = mTransform.Find("InsIcon_2_inicon/shuLiang_txt").GetComponent<UILabel>();
        InsIcon_3_inicon = new InstanceIconItem(mTransform.Find("InsIcon_3_inicon"), IconType.Icon_goods);
        shuLiang_3_txt = mTransform.Find("InsIcon_3_inicon/shuLiang_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        zhanDouLi_txt = null;
        // Each icon wrapper is cleared before its reference is dropped.
        InsIcon_1_inicon.Clear();
        InsIcon_1_inicon = null;
        shuLiang_1_txt = null;
        InsIcon_2_inicon.Clear();
        InsIcon_2_inicon = null;
        shuLiang_2_txt = null;
        InsIcon_3_inicon.Clear();
        InsIcon_3_inicon = null;
        shuLiang_3_txt = null;
        keLingQu_txt = null;
    }

    public void setPanel(JSCFightingPowerCfg _item)
    {
        var item = _item;
        // Hiding first matters: a slot beyond rewardNum would otherwise keep the icon of the last
        // config drawn in it.
        InsIcon_1_inicon.mTransform.gameObject.SetActive(false);
        InsIcon_2_inicon.mTransform.gameObject.SetActive(false);
        InsIcon_3_inicon.mTransform.gameObject.SetActive(false);
        shuLiang_1_txt.gameObject.SetActive(false);
        shuLiang_2_txt.gameObject.SetActive(false);
        shuLiang_3_txt.gameObject.SetActive(false);
        // The row shows the config's min value as its power text.
        zhanDouLi_txt.text = item.min + "";

        // rewardNum sets how many leading slots appear: 1 shows slot 1 only, and 3 or more shows
        // all three.
        if (item.rewardNum > 0)
        {
            InsIcon_1_inicon.mTransform.gameObject.SetActive(true);
            shuLiang_1_txt.gameObject.SetActive(true);
            // The icon id and count are applied inside the SetIconType callback from the captured
            // config; ids are cast to uint.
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

        // The claimable label shows only on the row whose id equals daDaoJiangLiID in
        // zhanLiBiPinData.
        if (ALDAREX.GameDataMgr.zhanLiBiPinData.daDaoJiangLiID == item.id)
        {
            keLingQu_txt.gameObject.SetActive(true);
        }
        else
        {
            keLingQu_txt.gameObject.SetActive(false);
        }

    }

}
