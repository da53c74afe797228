/*
 * Shows one personal-score reward tier: a rank or rank range, and up to as many reward goods as
 * Grid_list had children at awake. UpdateView builds the reward list from the four config item
 * slots and lays it over the cached icons in order.
 */
using System;
using System.Collections.Generic;
using UI;

public class CFScoreRankingItem : ItemBase
{
    public const string PATH = "UI/CampFightUI/Rankings/CFScoreRankingItem.prefab";
    private List<InstanceIconItem> insIconList = new List<InstanceIconItem>();
    private UILabel labelRanking;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelRanking = mTransform.Find("Label_ranking").GetComponent<UILabel>();
        UnityEngine.Transform trGrid = mTransform.Find("Grid_list");
        for (int i = 0; i < trGrid.childCount; i++)
        {
            InstanceIconItem item = new InstanceIconItem(trGrid.GetChild(i), IconType.Icon_goods);
            insIconList.Add(item);
        }
    }

    public void UpdateView(JSCPersonalScoreRewardCfg scoreCfg)
    {
        // A tier whose min equals max is a single rank, so 5 to 5 shows just 5. Otherwise both
        // bounds go to the range format.
        if (scoreCfg.max - scoreCfg.min == 0)
        {
            labelRanking.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(4065, scoreCfg.min));
        }
        else
        {
            labelRanking.text = JSUtil.GetGreenTxt( JSUtil.FormatUIString(4066, scoreCfg.min, scoreCfg.max));
        }
        List<Items> itemList = new List<Items>();
        // Slots with item id 0 are skipped, so the list is packed: ids 11, 0, 12 fill the first
        // two icons and the rest are cleared.
        if (scoreCfg.itemID1 != 0)
        {
            itemList.Add(new Items((uint)scoreCfg.itemID1, (uint)scoreCfg.itemNum1));
        }
        if (scoreCfg.itemID2 != 0)
        {
            itemList.Add(new  Items((uint)scoreCfg.itemID2, (uint)scoreCfg.itemNum2));
        }
        if (scoreCfg.itemID3 != 0)
        {
            itemList.Add(new Items((uint)scoreCfg.itemID3, (uint)scoreCfg.itemNum3));
        }
        if (scoreCfg.itemID4 != 0)
        {
            itemList.Add(new Items((uint)scoreCfg.itemID4, (uint)scoreCfg.itemNum4));
        }
        for (int i = 0; i < insIconList.Count; i++)
        {
            if (i < itemList.Count)
            {
                // The index is passed through SetIconType, so the callback reads its own slot
                // rather than the loop variable.
                insIconList[i].SetIconType(i,index=> {
                    insIconList[index].GoodsIcon.Initialize(itemList[index].id);
                    insIconList[index].GoodsIcon.SetGoodNum(itemList[index].num);
                    insIconList[index].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                insIconList[i].Clear();
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < insIconList.Count; i++)
        {
            insIconList[i].Clear();
        }
        insIconList.Clear();
        labelRanking = null;
    }
}
