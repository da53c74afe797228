/*
 * Shows pop-up reward items while a lucky draw resolves. Each EV_LUCKYDRAW_REWARD_UPDATE takes the
 * entries in luckyDrawData.luckyRewardList, gives each an item from the idle pool (or a new one)
 * and moves it to the working list. ZUpdate runs every frame while the panel is open. It returns
 * hidden items to the idle pool and closes the panel once none are working.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;


public class LuckyDrawRewardFaceMdt : UI.MediatorBase<LuckyDrawRewardFaceView>, IZUpdate
{
    List<LuckyRewardItem> idleRewardList = new List<LuckyRewardItem>();
    List<LuckyRewardItem> workRewardList = new List<LuckyRewardItem>();
    List<LuckyRewardIconUnit> rewardDataList = new List<LuckyRewardIconUnit>();
    private GameObject itemGO;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LuckyDrawRewardFace);
        }
    }
  

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_REWARD_UPDATE", UpdatePanel);
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_REWARD_UPDATE", UpdatePanel);
        UpdatePanel(null);
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        itemGO = null;
        UI.ItemBase.ClearItemBase(idleRewardList);
        UI.ItemBase.ClearItemBase(workRewardList);
        rewardDataList.Clear();
        workRewardList.Clear();
    }

    public override void OnInit()
    {

        
        // The prefab must already be loaded, because it is fetched from the loaded cache rather
        // than loaded here.
        itemGO = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/LuckyDrawUI/LuckyRewardItem.prefab");
    }

    public void UpdatePanel(CEvent.ZEvent e)
    {
        // This holds the shared list itself, so the Clear at the end empties luckyRewardList and
        // each reward is shown only once.
        rewardDataList = ALDAREX.GameDataMgr.luckyDrawData.luckyRewardList;
        for (int i = 0; i < rewardDataList.Count; i++)
        {
            LuckyRewardItem item = GetIdleItme();
            // The working list grows inside this loop, so the second argument stays one less than
            // the working count at entry. For example, with 2 items already working, every new
            // item gets 1.
            item.Init(rewardDataList[i], workRewardList.Count -  i -1);
            workRewardList.Add(item);
        }
        // Idle items are hidden so only working rewards stay visible.
        for (int i = 0; i < idleRewardList.Count; i++)
        {
            idleRewardList[i].Hide();
        }
        rewardDataList.Clear();
    }

    /// <summary>
    /// Reuses the oldest idle item, or creates one under Main_go from the prefab fetched in OnInit.
    /// </summary>
    public LuckyRewardItem GetIdleItme() {
        LuckyRewardItem item = null;
        if(idleRewardList.Count > 0)
        {
            item = idleRewardList[0];
            idleRewardList.RemoveAt(0);
        }
        else {
            item = new LuckyRewardItem();
            GameObject go = NGUITools.AddChild(view.Main_go, itemGO);
            item.OnAwake(go);
        }

        return item;
    }

    public void ZUpdate()
    {
        // If no reward arrived by the first frame after opening, the panel closes straight away.
        if (workRewardList.Count == 0)
        {
            ALDAREX.FaceCenter.CloseLuckyDrawRewardFace();
            return;
        }

        for (int i = 0;i<workRewardList.Count;i++)
        {
            if (workRewardList[i].isHide)
            {
                idleRewardList.Add(workRewardList[i]);
                // After RemoveAt the next item shifts into index i, so i is stepped back to avoid
                // skipping it.
                workRewardList.RemoveAt(i);
                i--;
            }
        }
    }
};
