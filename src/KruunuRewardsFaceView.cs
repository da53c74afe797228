/*
 * Extends the generated rewards panel with data for reusing rows. OnAwake gets the MUIWrapContent
 * on Grid_go and maps each of the three row objects to six goods icon slots, icon1 to icon6.
 * KruunnuRewardsFaceMdt uses this map in RefreshItem to fill a row of up to six rewards. OnDestroy
 * clears every icon and empties the map.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

/// <summary>
/// 说明：kruunu爬塔 KruunuRewards试炼 界面层  
/// 此cs由工具KruunuRewardsUIPanel生成，重新生成会被覆盖
/// 创建时间：02/09/2018 18:46:31
/// <summary>
public class KruunuRewardsFaceView : KruunuRewardsUIPanel
{
    /// <summary>
    /// Drives reuse of the three row objects; KruunnuRewardsFaceMdt sets its callback and index
    /// range.
    /// </summary>
    public MUIWrapContent itemWrap;

    /// <summary>
    /// Three entries with six icons each; the six-per-row grouping in KruunnuRewardsFaceMdt relies
    /// on this slot count.
    /// </summary>
    public Dictionary<GameObject, InstanceIconItem[]> itemDic = new Dictionary<GameObject, InstanceIconItem[]>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Must be fetched before the mediator's OnInit configures it.
        itemWrap = Grid_go.GetComponent<MUIWrapContent>();
        var item1_iconItems = new InstanceIconItem[6];
        item1_iconItems[0] = new InstanceIconItem(item1_go.FindChild("icon1"), IconType.Icon_goods);
        item1_iconItems[1] = new InstanceIconItem(item1_go.FindChild("icon2"), IconType.Icon_goods);
        item1_iconItems[2] = new InstanceIconItem(item1_go.FindChild("icon3"), IconType.Icon_goods);
        item1_iconItems[3] = new InstanceIconItem(item1_go.FindChild("icon4"), IconType.Icon_goods);
        item1_iconItems[4] = new InstanceIconItem(item1_go.FindChild("icon5"), IconType.Icon_goods);
        item1_iconItems[5] = new InstanceIconItem(item1_go.FindChild("icon6"), IconType.Icon_goods);
        itemDic.Add(item1_go, item1_iconItems);

        var item2_iconItems = new InstanceIconItem[6];
        item2_iconItems[0] = new InstanceIconItem(item2_go.FindChild("icon1"), IconType.Icon_goods);
        item2_iconItems[1] = new InstanceIconItem(item2_go.FindChild("icon2"), IconType.Icon_goods);
        item2_iconItems[2] = new InstanceIconItem(item2_go.FindChild("icon3"), IconType.Icon_goods);
        item2_iconItems[3] = new InstanceIconItem(item2_go.FindChild("icon4"), IconType.Icon_goods);
        item2_iconItems[4] = new InstanceIconItem(item2_go.FindChild("icon5"), IconType.Icon_goods);
        item2_iconItems[5] = new InstanceIconItem(item2_go.FindChild("icon6"), IconType.Icon_goods);
        itemDic.Add(item2_go, item2_iconItems);

        var item3_iconItems = new InstanceIconItem[6];
        item3_iconItems[0] = new InstanceIconItem(item3_go.FindChild("icon1"), IconType.Icon_goods);
        item3_iconItems[1] = new InstanceIconItem(item3_go.FindChild("icon2"), IconType.Icon_goods);
        item3_iconItems[2] = new InstanceIconItem(item3_go.FindChild("icon3"), IconType.Icon_goods);
        item3_iconItems[3] = new InstanceIconItem(item3_go.FindChild("icon4"), IconType.Icon_goods);
        item3_iconItems[4] = new InstanceIconItem(item3_go.FindChild("icon5"), IconType.Icon_goods);
        item3_iconItems[5] = new InstanceIconItem(item3_go.FindChild("icon6"), IconType.Icon_goods);
        itemDic.Add(item3_go, item3_iconItems);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        itemWrap = null;
        // Each icon is cleared before the map itself is emptied.
        foreach (var item in itemDic.Values)
        {
            foreach (var oneIc in item)
            {
                oneIc.Clear();
            }
        }
        itemDic.Clear();
    }
}
