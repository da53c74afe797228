/*
 * Shows one row of the win-score reward table: a rank badge or rank number, and the configured
 * reward items as icons. OnAwake wraps each child of Grid_list once as an icon slot. UpdateView
 * fills the slots in order from the config's non-zero item IDs and clears any slots left over.
 * OnDestroy clears every slot and then empties the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

public class CFWinRankingItem : ItemBase
{
    public const string PATH = "UI/CampFightUI/Rankings/CFWinRankingItem.prefab";

    private UILabel labelRanking;
    private UISprite spriteRanking;

    /// <summary>
    /// Holds one slot per child of Grid_list, built in OnAwake; the number of slots caps how many
    /// rewards can show.
    /// </summary>
    List<InstanceIconItem> insIconList = new List<InstanceIconItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        labelRanking = mTransform.Find("Label_ranking").GetComponent<UILabel>();
        spriteRanking = mTransform.Find("Sprite_ranking").GetComponent<UISprite>();

        Transform transGridList = mTransform.Find("Grid_list");
        for (int i = 0; i < transGridList.childCount; i++)
        {
            InstanceIconItem insIcon = new InstanceIconItem(transGridList.GetChild(i), IconType.Icon_goods);
            insIconList.Add(insIcon);
        }
    }

    public void UpdateView(JSCWinScoreRewardCfg winCfg)
    {
        // Ranks up to 3 get a sprite named from the rank, for example rank 2 gives "no2icon", and
        // the label stays empty. Higher ranks use the "mingcibg" sprite with the rank number as
        // text.
        if (winCfg.Rank <= 3)
        {
            spriteRanking.spriteName = EString.EFormat("no{0}icon", winCfg.Rank);
            labelRanking.text = "";
        }
        else
        {
            spriteRanking.spriteName = "mingcibg";
            labelRanking.text = EString.EFormat("{0}", winCfg.Rank);
        }

        // Items whose ID is 0 are skipped, so the list is packed together. For example, if only
        // Item1 and Item3 are set, they fill slots 0 and 1.
        List<Items> itemList = new List<Items>();
        if (winCfg.Item1_ID != 0) itemList.Add(new Items((uint)winCfg.Item1_ID, (uint)winCfg.Item1_Num));
        if (winCfg.Item2_ID != 0) itemList.Add(new Items((uint)winCfg.Item2_ID, (uint)winCfg.Item2_Num));
        if (winCfg.Item3_ID != 0) itemList.Add(new Items((uint)winCfg.Item3_ID, (uint)winCfg.Item3_Num));
        if (winCfg.Item4_ID != 0) itemList.Add(new Items((uint)winCfg.Item4_ID, (uint)winCfg.Item4_Num));

        for (int i = 0; i < insIconList.Count; i++)
        {
            if (i < itemList.Count)
            {
                // The callback gets the slot index and reads itemList through the closure, so slot
                // i shows item i with its count and a tip.
                insIconList[i].SetIconType(i, (index) => 
                {
                    insIconList[index].GoodsIcon.Initialize(itemList[index].id);
                    insIconList[index].GoodsIcon.SetGoodNum(itemList[index].num);
                    insIconList[index].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                // Slots beyond the number of rewards are cleared, so a reused row drops icons left
                // from an earlier config.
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
        spriteRanking = null;
    }
}
