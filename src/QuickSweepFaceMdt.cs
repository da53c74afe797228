/*
 * Drives the quick-sweep panel. It has a list of sweep types as tabs and a scrolling list of check
 * entries for the selected type, and both lists are drawn by pooled items in wrap-content grids.
 * OnInit pulls both lists from the shared quickSweepData and starts the async item loads. OnOpen
 * sets panel depths, requests data and subscribes to the events that refresh the lists or open
 * reward and result faces. OnClose removes each subscription, stops every delayed call it queued
 * and clears the sweep flags. A half-second tick drives per-item updates for the check entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UI;
using UnityEngine;
using Random = UnityEngine.Random;
using CEvent;
using ZMG;


public class QuickSweepFaceMdt : MediatorBase<QuickSweepUIPanel>, IZUpdate
{

    /// <summary>
    /// Maps each pooled check-entry GameObject to its wrapper, so the wrap-content callback can
    /// find the item it must refill.
    /// </summary>
    Dictionary<GameObject, QuickSweepCheckItem> activityTaskItemDic = new Dictionary<GameObject, QuickSweepCheckItem>();
    /// <summary>
    /// The same lookup for the pooled tab items, filled once by InitItem.
    /// </summary>
    Dictionary<GameObject, QuickSweepToggleItem> toggleItemDic = new Dictionary<GameObject, QuickSweepToggleItem>();

    QuickSweepData data;
    UIScrollView infoSV;
    List<QuickSweepCheckUnit> checkList;
    List<QuickSweepToggleUnit> toggleList;
    /// <summary>
    /// Set in OnOpen from the open type. OnOpenResUpdate uses it to choose a light redraw over a
    /// full refetch.
    /// </summary>
    bool isReopen;
    ActitityType beforeSeleteType;
    /// <summary>
    /// Seconds gathered since the last check-item tick in ZUpdate.
    /// </summary>
    float curTime = 0;
    /// <summary>
    /// Holds the same check items as activityTaskItemDic, in creation order, so ZUpdate can tick
    /// them without walking the dictionary.
    /// </summary>
    List<QuickSweepCheckItem> activityTaskItemList = new List<QuickSweepCheckItem>();
    /// <summary>
    /// IDs of every delayed call queued by the event handlers. OnClose stops and clears them so no
    /// callback opens a face after the panel has closed.
    /// </summary>
    List<uint> allDelayID = new List<uint>();

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.QuickSweepFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.quickSweepData;
        data.InitData();
        toggleList = data.GetSweepToggleList();
        // The check list depends on curSelType, which the tab items change on click. UpdateData
        // refetches it afterwards.
        checkList = data.GetSweepCheckList((int)data.curSelType);
        infoSV = view.Info_pn.GetComponent<UIScrollView>();

        ALDAREX.GameDataMgr.qianDaoData.setJiHe();

        // InitItem needs toggleList already set, because its load callback sizes the tab grid from
        // it.
        InitItem();
        UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
    }


    public override void OnDestroy()
    {
        data = null;
        ItemBase.ClearItemBase(toggleItemDic);
        ItemBase.ClearItemBase(activityTaskItemDic);
        ItemBase.ClearItemBase(activityTaskItemList);
        infoSV = null;
    }

    public override void OnOpen()
    {
        // The info panel draws one step above this panel and the tab panel one step above that, so
        // the tabs sit over the list.
        view.Info_pn.depth = view.depth + 1;
        view.Toggle_pn.depth = view.depth + 2;

        isReopen = openType == IMediator.OpenType.reopen;

        data.ReqData();

        AllUpdate.AddUpdate(this);

        ZEventCenter.AddEventListener<ZEvent>("EV_CHPATER_SWEEP", ResSweep);
        ZEventCenter.AddEventListener<ZEvent>("QS_RES_DATA_UPDATE", OnOpenResUpdate);

        ZEventCenter.AddEventListener<ZEvent>("QS_PROVINGGROUND_UPDATE", ResProvingGrounds);
        ZEventCenter.AddEventListener<ZEvent>("QS_PROVINGGROUND_GIVE_UP", ResProvingGroundFinish);
        ZEventCenter.AddEventListener<ZEvent>("QS_KRUUNU_AWARD", KruunuSweepData);
        ZEventCenter.AddEventListener<ZEvent>("EV_QIANDAO_QIANDAOFAJIANG", qianDaoFaJiang);
        ZEventCenter.AddEventListener<ZEvent>("EV_VIP_SETVIPLV", vipUpData);
        ZEventCenter.AddEventListener<ZEvent>("EV_SHILI_JIBAICHENGGONG", jiBaiChengGong);
        ZEventCenter.AddEventListener<ZEvent>("EV_RUNESHOPTURNONE", UpdateTurn);
        ZEventCenter.AddEventListener<ZEvent>("EV_CARD_ONECARD", CardOne);
        ZEventCenter.AddEventListener<ZEvent>("PROVINGGROUNDS_14049", ResProvingGroundsGiveUp);
        ZEventCenter.AddEventListener<ZEvent>("EV_RESETSELECEPETTIME", SelectTimeAgain);
        ZEventCenter.AddEventListener<ZEvent>("QS_PET_FINISH_UPDATE", PetFinishUpdate);
        ZEventCenter.AddEventListener<ZEvent>("HALLOFFAME_14401", OnData);//领取大厅大师信息

        // Called once directly so maxJiBaiCount matches the current VIP level before any VIP
        // change event arrives.
        vipUpData(null);

    }

    public override void OnClose()
    {
        // The sweep state flags are reset so that a later open starts with no sweep or give-up in
        // progress.
        data.isQuickSweep = false;
        data.isKruunnuFight = false;
        data.isProvingGrounpsSweep = false;
        data.isGiveUpProving = false;
        AllUpdate.RemoveUpdate(this);

        // The IDs are the only handles to the queued calls, so they are stopped before the list is
        // cleared.
        for (int i = 0; i < allDelayID.Count; i++)
        {
            BehaviourUtil.StopCoroutine(allDelayID[i]);
        }
        allDelayID.Clear();

        // Each removal mirrors an AddEventListener in OnOpen. A missing one would leave that
        // handler firing against a closed panel.
        ZEventCenter.RemoveEventListener("EV_CHPATER_SWEEP", ResSweep);
        ZEventCenter.RemoveEventListener("QS_RES_DATA_UPDATE", OnOpenResUpdate);

        ZEventCenter.RemoveEventListener("QS_PROVINGGROUND_UPDATE", ResProvingGrounds);
        ZEventCenter.RemoveEventListener("QS_PROVINGGROUND_GIVE_UP", ResProvingGroundFinish);
        ZEventCenter.RemoveEventListener("QS_KRUUNU_AWARD", KruunuSweepData);
        ZEventCenter.RemoveEventListener("EV_QIANDAO_QIANDAOFAJIANG",qianDaoFaJiang);
        ZEventCenter.RemoveEventListener("EV_VIP_SETVIPLV", vipUpData);
        ZEventCenter.RemoveEventListener("EV_SHILI_JIBAICHENGGONG", jiBaiChengGong);
        ZEventCenter.RemoveEventListener("EV_RUNESHOPTURNONE", UpdateTurn);
        ZEventCenter.RemoveEventListener("EV_CARD_ONECARD", CardOne);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14049", ResProvingGroundsGiveUp);
        ZEventCenter.RemoveEventListener("EV_RESETSELECEPETTIME", SelectTimeAgain);
        ZEventCenter.RemoveEventListener("QS_PET_FINISH_UPDATE", PetFinishUpdate);
        ZEventCenter.RemoveEventListener("HALLOFFAME_14401", OnData);//领取大厅大师信息
    }
    /// <summary>
    /// 资源跟新 正确红点状态
    /// </summary>
    /// <param name="e"></param>
    public void OnOpenResUpdate(ZEvent e)
    {
        data.AddCheckResData();
       
        // On a reopen only the items are redrawn from the lists already held. On a first open,
        // UpdateData refetches both lists and resets the scroll position.
        if (isReopen)
        {

            UpdateFace();
        }
        else
        {
            UpdateData(null);
        }
    }

    private void InitItem()
    {
        // Eight tab items are pooled for any number of tabs, and the wrap grid reuses them as it
        // scrolls.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync(QuickSweepToggleItem.NAME, delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            GameObject item = (GameObject)ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                GameObject go = NGUITools.AddChild(view.Toggle_warp.gameObject, item.gameObject);
                QuickSweepToggleItem toggleItem = new QuickSweepToggleItem();
                toggleItem.OnAwake(go);
                // Adds to the item's own click handler set in OnAwake. A tab click therefore first
                // updates curSelType and requests data, and then UpdateData refetches the check
                // list for that type.
                UIEventListener.Get(toggleItem.mTransform.gameObject).onClick += UpdateData;
                toggleItemDic.Add(go, toggleItem);
            }

            view.Toggle_warp.onInitializeItem = RefreshToggleItem;
            // Indices run from 0 down to -(count-1). With 4 tabs, minIndex is -3, and realIndex
            // values 0, -1, -2 and -3 map to list positions 0 to 3 through Mathf.Abs in
            // RefreshToggleItem.
            view.Toggle_warp.minIndex = -toggleList.Count + 1;
            view.Toggle_warp.maxIndex = 0;
            view.Toggle_warp.LieShu = 1;
            view.Toggle_warp.enabled = true;
            view.Toggle_warp.cullContent = false;
            view.Toggle_warp.OnStart();
            view.Toggle_warp.ResetAllItem(false);
            view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
        });

        // Five check items are pooled. The grid's minIndex is left for UpdateFace or UpdateData to
        // set once the list size is known.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/QuickSweepUI/QuickSweepCheckItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            GameObject item = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.Info_warp.gameObject, item.gameObject);
                QuickSweepCheckItem activityItem = new QuickSweepCheckItem();
                activityItem.OnAwake(go);
                activityTaskItemDic.Add(go, activityItem);
                activityTaskItemList.Add(activityItem);
            }

            view.Info_warp.onInitializeItem = RefreshTaskItem;
            view.Info_warp.maxIndex = 0;
            view.Info_warp.LieShu = 1;
            view.Info_warp.enabled = true;
            view.Info_warp.cullContent = false;
        });
    }

    private void RefreshToggleItem(GameObject go, int wrapIndex, int realIndex)
    {
        QuickSweepToggleItem toggleItem = toggleItemDic[go];
        // realIndex is zero or negative here, so its absolute value is the list position. Slots
        // past the end of the list are hidden instead of bound.
        int _realIndex = Mathf.Abs(realIndex);
        if (_realIndex >= toggleList.Count)
        {
            go.SetActive(false);
            return;
        }

        // A slot hidden on an earlier pass is shown again before it is bound.
        if (!go.activeSelf) go.SetActive(true);
        toggleItem.Init(toggleList[_realIndex]);
    }

    private void RefreshTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        QuickSweepCheckItem item = activityTaskItemDic[go];
        // Uses the same index mapping as the tab grid, against checkList.
        int _realIndex = Mathf.Abs(realIndex);
        if (_realIndex >= checkList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf) go.SetActive(true);
        item.Init(checkList[_realIndex]);
    }

    private void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(UIMsgCMD.M600502), JSUtil.FormatUIString(UIMsgCMD.M600503));
    }


    public void UpdateFace()
    {
        // Uses the checkList already held without refetching it, and leaves the scroll position
        // where it is.
        view.Info_warp.minIndex = -checkList.Count + 1;
        view.Info_warp.ResetAllItem(true);
        view.Toggle_warp.ResetAllItem(true);
    }

    public void UpdateData(GameObject go)
    {
        // The go argument is ignored. Both lists are refetched because curSelType may have
        // changed, and the scroll view is reset for the new list.
        checkList = data.GetSweepCheckList((int)data.curSelType);
        toggleList = data.GetSweepToggleList();

        view.Info_warp.minIndex = -checkList.Count + 1;
        view.Toggle_warp.ResetAllItem(true);
        view.Info_warp.ResetAllItem(false);
        infoSV.ResetPosition();
    }

    private void ResSweep(ZEvent ev)
    {
        // The map id and the result list are stored on levelData before the sweep face opens.
        // ev.arg must be a List<ResChapterFinishData>, or the cast throws.
        ALDAREX.GameDataMgr.levelData.curMapID = data.curSweepMap.id;
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;
        ALDAREX.FaceCenter.OpenSceneSweepFace(data.curSweepMap, data.curSweepCount, 0, 0);
    }

    public void ResProvingGrounds(ZEvent e)
    {
        // Answers QS_PROVINGGROUND_UPDATE, which ResProvingGroundsGiveUp in this mediator also
        // dispatches.
        MsgProvingGrounds.Instance.Req14051(1);

    }
    /// <summary>
    /// 试炼之地扫荡逻辑
    /// </summary>
    /// <param name="ev"></param>
    private void ResProvingGroundFinish(ZEvent ev)
    {
        // The result face opens after 0.5 seconds, while UpdateQSFace runs at once. The delayed
        // call reads curLayer when it fires, not when the event arrived.
        data.isProvingGrounpsSweep = false;
        ALDAREX.GameDataMgr.quickSweepData.ProvingGrounpsAwardLayer();
        allDelayID.Add(BehaviourUtil.DelayCall(0.5f, delegate()
        {
            ALDAREX.FaceCenter.OpenProvingGroundsFinishFace(ev.arg, ALDAREX.GameDataMgr.provingGroundsData.curLayer);
        }));
        ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();

    }

    public void KruunuSweepData(ZEvent ze)
    {
        data.isKruunnuFight = false;
        ALDAREX.FaceCenter.OpenKruunnuRewardsFaceMdt();
        // A follow-up request goes out only while sweepBuffTimes is above zero.
        if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes > 0)
        {
            MsgKruunu.Instance.Req12031(1, null);
        }
        
    }

    private void qianDaoFaJiang(ZEvent go)
    {
        // Each jiangLiList entry becomes a PropUnit carrying its item id and count. The list is
        // appended to the reward list without clearing it first, unlike UpdateTurn and CardOne.
        List<PropUnit> jiangli=new List<PropUnit>();
        for (int i = 0; i < ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Count; i++ )
        {
            PropUnit item=new PropUnit();
            item.id = ALDAREX.GameDataMgr.qianDaoData.jiangLiList[i].itemID;
            item.num = ALDAREX.GameDataMgr.qianDaoData.jiangLiList[i].itemNum;
            jiangli.Add(item);
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(jiangli);
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        ALDAREX.FaceCenter.OpenRewardsFace();

    }

    public void vipUpData(ZEvent ev)
    {
        // Scans every VIP config. If several rows share the current level, the last one read wins;
        // if none matches, maxJiBaiCount keeps its old value.
        foreach (var item in CfgMgr.Instance.GetVipCfgDic())
        {
            if (item.Value.vip_level == (int)ALDAREX.GameDataMgr.playerData.VipLevel)
            {
                data.maxJiBaiCount = item.Value.union_worship_times;
            }
        }
    }

    private void jiBaiChengGong(ZEvent go)
    {
        // After a 0.2-second wait, each tiShiList entry gets its own float text, staggered 0.15
        // seconds apart. With three entries, they show 0.35, 0.5 and 0.65 seconds after the event.
        // The inner IDs also go into allDelayID, so OnClose stops any still pending.
        allDelayID.Add(BehaviourUtil.DelayCall(0.2f, delegate()
        {
            if (ALDAREX.GameDataMgr.shiLiData.tiShiList.Count > 0)
            {
                for (int i = 0; i < ALDAREX.GameDataMgr.shiLiData.tiShiList.Count; i++)
                {
                    // Each string is passed as the call's argument and is taken from the list when
                    // the outer delay fires.
                    allDelayID.Add(BehaviourUtil.DelayCall<string>(0.15f * (i + 1), delegate(string str)
                    {
                        PlayAddAttributeFloatFont(str);
                    }, ALDAREX.GameDataMgr.shiLiData.tiShiList[i]));
                }
            }
        }));
    }

    private void PlayAddAttributeFloatFont(string str)
    {
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.PANEL_ADDATTRIBUTE, -200, str);
    }

    private void UpdateTurn(ZEvent ev)
    {
        // An "ERROR" argument ends the handler before any request or reward change.
        if (ev.arg != null && ev.arg == (object)"ERROR") return;
        MsgTotem.Instance.ReqRuneShopInfo();
        // The reward list is replaced, not appended to, before the shop's owned props are added.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.runeShopData.propHaveList);
        // The rewards face opens only when exactly one prop is held, and then after 0.1 seconds.
        if (ALDAREX.GameDataMgr.runeShopData.propHaveList.Count == 1)
        {
            allDelayID.Add(BehaviourUtil.DelayCall(0.1f, delegate()
            {
                ALDAREX.FaceCenter.OpenRewardsFace();
            }));
        }
    }
    private void CardOne(ZEvent e)
    {
        // Replaces the reward list with OneList, then opens the rewards face 0.1 seconds later.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.cardData.OneList);
        MsgCard.Instance.ReqFaceInfo();
        allDelayID.Add(BehaviourUtil.DelayCall(0.1f, delegate()
        {
            ALDAREX.FaceCenter.OpenRewardsFace();
        }));
    }

    private void ResProvingGroundsGiveUp(ZEvent e)
    {
        // With isGiveUpProving set, the give-up becomes a sweep: the flag is cleared, the sweep
        // flag is set, and QS_PROVINGGROUND_UPDATE is dispatched, which this mediator answers in
        // ResProvingGrounds.
        if (data.isGiveUpProving)
        {
            data.isGiveUpProving = false;
            data.isProvingGrounpsSweep = true;
            ZEventCenter.DispatchEvent(new ZEvent("QS_PROVINGGROUND_UPDATE"));
        }
        else
        {
            int id = 10009;   // 试炼面扫荡物品id
            MsgProvingGrounds.Instance.Req14031(true); //请求 14031

            // The price is looked up for the next purchase, shopTimes + 1. With shopTimes 2, the
            // row for the third purchase is read, and the sweep request goes out only if the
            // player's gold covers curPrice_1.
            JSCGoodsVipPiceCfg good = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(id, (int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes + 1);
            if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)good.curPrice_1))
            {
                ALDAREX.GameDataMgr.quickSweepData.isProvingGrounpsSweep = true;
                MsgProvingGrounds.Instance.Req12071();
            }
        }
    }
    public void SelectTimeAgain(ZEvent ev)
    {
        // Each check shows a float text and stops. The first catches a missing stored pet uid; the
        // second catches a pet the player no longer has.
        if (string.IsNullOrEmpty(data.lastPetUid))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_ID_JAVA_ERROR, 0, JSUtil.FormatUIString(UIMsgCMD.M200098));
            return;
        }
        if (!ALDAREX.GameDataMgr.petsData.IsHavePet(data.lastPetUid))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_ID_JAVA_ERROR, 0, JSUtil.FormatUIString(UIMsgCMD.M200097));
            return;
        }
        int useTimeSelect = 3;
        // ev.arg is unboxed as an int. A null or non-int argument throws, is logged, and the
        // default of 3 is used instead.
        try
        {
            useTimeSelect = (int)ev.arg;
        }
        catch(Exception ex)
        {
            EDebug.LogError(ex,false);
            useTimeSelect = 3;
        }
        // The rewards face is closed after the pet request is sent.
        MsgPetAdventure.Instance.ReqAddAdvPet((uint)ALDAREX.GameDataMgr.petAdventureData.OpeningSceneID, data.lastPetUid, (uint)useTimeSelect);
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    public void PetFinishUpdate(ZEvent ev)
    {
        // Recomputes the check data, then redraws without refetching the lists or moving the
        // scroll view.
        data.AddCheckResData();
        UpdateFace();
    }

    private void OnData(ZEvent ev)
    {
        HallOfFameData fameDatainfo = (HallOfFameData)ev.arg;
        // Copies master info by index into heroinfos, and null entries are skipped. With 5
        // heroinfos and 3 masterInfos, indices 3 and 4 keep their old value.
        for (int i = 0; i < data.heroinfos.Length; i++)
        {
            if (fameDatainfo.masterInfos != null && fameDatainfo.masterInfos.Length > i && fameDatainfo.masterInfos[i] != null)
            {
                data.heroinfos[i].masterInfo = fameDatainfo.masterInfos[i];
            }
        }
    }

    public void ZUpdate()
    {
        // Ticks the check items every 0.5 seconds. curTime is reset to 0 rather than reduced, so
        // any overshoot is dropped: with frames of 0.2 seconds, the tick comes at 0.6 and the
        // extra 0.1 is lost.
        curTime += Time.deltaTime;
        if (curTime >= 0.5f)
        {
            curTime = 0f;
            for (int i = 0; i < activityTaskItemList.Count; i++)
            {
                activityTaskItemList[i].ZUpdate();
            }
        }
    }
}
