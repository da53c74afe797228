/*
 * Runs the adventure log panel for the opened scene. It fills two wrap lists, one with log lines
 * and one with claimable reward props, and shows either a claim button or an in-progress label
 * with a countdown. OnOpen registers four event listeners and the per-frame update. ZUpdate ticks
 * the countdown and rebuilds the lists whenever server time reaches the data's next update time.
 * Once stopTime passes, it switches to finished mode and marks the adventure complete. OnClose
 * removes every registration.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class PetLogFaceMdt : MediatorBase<PetLogFaceView>, IZUpdate
{
    PetAdventureData data;
    public PetAdvRewardData advData;

    /// <summary>
    /// logArr and propList hold the data that the wrap callbacks read by index. isUseUpdate is true
    /// while the adventure is still running, and shouldUpdateTime is the server time of the next
    /// rebuild.
    /// </summary>
    string[] logArr;
    List<PropUnit> propList;
    double shouldUpdateTime;
    bool isUseUpdate = false;
    double lastReqTime;


    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PetLogFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_AdvOk_go).onClick = OnClick_AdvOK;
        view.AdvOkDes_txt.text = JSUtil.FormatUIString(200061);
        view.Adving_txt.text = JSUtil.FormatUIString(200062);
        view.GetDes_txt.text = JSUtil.FormatUIString(200063);
    }

    /// <summary>
    /// Remembered on open so that SelectTimeAgain can resend the same pet; cleared on close.
    /// </summary>
    public string lastPetUid = "";

    public override void OnOpen()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Bg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        ZEventCenter.AddEventListener("EV_ADVPETGETREWARD", OnGetRewardRefView);
        ZEventCenter.AddEventListener("EV_ADDADVPETOK", UpdateLogPropView);
        ZEventCenter.AddEventListener("EV_RESETSELECEPETTIME", SelectTimeAgain);
        ZEventCenter.AddEventListener("EV_RESETUNSELECEPETTIME", UnSelectTimeAgain);


        // Zeroing shouldUpdateTime makes the first ZUpdate tick of a running adventure build the
        // lists at once. Zeroing lastReqTime lets the first claim click through.
        lastReqTime = 0;
        shouldUpdateTime = 0;
        data = ALDAREX.GameDataMgr.petAdventureData;
        advData = data.GetAdvPetInMap(data.OpeningSceneID);
        lastPetUid = advData.petUid;
        view.ShowMapBg_sp.spriteName = data.GetMapBgName(data.OpeningSceneID);
        JSUtil.ResetPanel(view.PanelLog_pn, view.depth + 1);
        JSUtil.ResetPanel(view.PanelRewardInfo_pn, view.depth + 1);

        // An adventure that has already finished is built once here and marked complete. A running
        // one is built by its first ZUpdate tick.
        isUseUpdate = (ZMG.TimeMgr.serverTime < advData.stopTime);

        if (!isUseUpdate)
        {
            UpdateLogPropView(null);
            data.CompleteAdvPet(data.OpeningSceneID);
        }

        // Registered in both cases; ZUpdate does nothing while isUseUpdate is false.
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        lastPetUid = "";
        ZEventCenter.RemoveEventListener("EV_ADVPETGETREWARD", OnGetRewardRefView);
        ZEventCenter.RemoveEventListener("EV_ADDADVPETOK", UpdateLogPropView);
        ZEventCenter.RemoveEventListener("EV_RESETSELECEPETTIME", SelectTimeAgain);
        ZEventCenter.RemoveEventListener("EV_RESETUNSELECEPETTIME", UnSelectTimeAgain);
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// 更新日志和奖品
    /// </summary>
    /// <param name="ev"></param>
    public void UpdateLogPropView(ZEvent ev)
    {
        // Fetched again because the event may follow a change to the scene's adventure.
        advData = data.GetAdvPetInMap(data.OpeningSceneID);

        isUseUpdate = ZMG.TimeMgr.serverTime < advData.stopTime;

        ResetLogWarp();
        ResetPropWarp();
        ResetUIView();
    }


    /// <summary>
    /// 奖品领取了更新
    /// </summary>
    /// <param name="ev"></param>
    public void OnGetRewardRefView(ZEvent ev)
    {
        // After a claim only the rewards and buttons change, so the log list is left as it is.
        ResetPropWarp();
        ResetUIView();
    }

    /// <summary>
    /// 刷新界面所有文字显示
    /// </summary>
    public void ResetUIView()
    {
        advData = data.GetAdvPetInMap(data.OpeningSceneID);

        // The claim button and the running widgets exclude each other, and all three hide when the
        // scene has no adventure.
        view.Button_AdvOk_go.gameObject.SetActive(!isUseUpdate && advData != null);
        view.Adving_txt.gameObject.SetActive(isUseUpdate && advData != null);
        view.downTime_txt.gameObject.SetActive(isUseUpdate && advData != null);
        // The in-progress label is placed 20 units right of the log title's right edge, and the
        // countdown right after it. Example: title at x 100 with width 150 puts the label at 270.
        view.Adving_txt.transform.localPosition = new Vector3(view.LogTileDes_txt.transform.localPosition.x + view.LogTileDes_txt.localSize.x + 20, view.Adving_txt.transform.localPosition.y, view.Adving_txt.transform.localPosition.z);
        view.downTime_txt.transform.localPosition = new Vector3(view.Adving_txt.transform.localPosition.x + view.Adving_txt.localSize.x, view.downTime_txt.transform.localPosition.y, view.downTime_txt.transform.localPosition.z);
    }

    /// <summary>
    /// 冒险日志ms
    /// </summary>
    void ResetLogWarp()
    {
        logArr = data.GetLog_Arr(data.OpeningSceneID);
        // One column, with indices running from 0 down to -(n-1), so abs(realIndex) is the array
        // index. Example: 5 lines give minIndex -4.
        view.Log_warp.LieShu = 1;
        view.Log_warp.maxIndex = 0;
        view.Log_warp.minIndex = -logArr.Length + 1;
        view.Log_warp.cullContent = false;
        view.Log_warp.onInitializeItem = SetLogItem;
        view.Log_warp.OnStart();

        // A list taller than the panel starts scrolled to the bottom; otherwise it is reset to the
        // normal position.
        if (logArr.Length * view.Log_warp.cellHeight > view.PanelLog_pn.GetViewSize().y)
        {
            view.Log_warp.ResetAllItemDown();
            view.logScrollView.ResetPositionDown();
        }
        else
        {
            view.Log_warp.ResetAllItem();
            view.logScrollView.ResetPosition();
        }
    }

    public void SetLogItem(GameObject go, int wrapIndex, int realIndex)
    {
        // maxCnt equals the entry count (1 - minIndex). An empty array gives minIndex 1 and maxCnt
        // 0, so every cell is hidden.
        int maxCnt = 1 - view.Log_warp.minIndex;
        UILabel log = view.logItemDic[go];

        int indexCom = Mathf.Abs(realIndex);

        if (indexCom >= maxCnt)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        view.logItemDic[go].text = logArr[indexCom];
    }

    /// <summary>
    /// 可领取奖品
    /// </summary>
    void ResetPropWarp()
    {
        propList = data.GetPetRewardProp(data.OpeningSceneID);
        view.Grid_RewardList_warp.LieShu = 1;
        view.Grid_RewardList_warp.maxIndex = 0;
        // Same index scheme as the log list; 3 props give minIndex -2.
        view.Grid_RewardList_warp.minIndex = -propList.Count + 1;
        view.Grid_RewardList_warp.cullContent = false;
        view.Grid_RewardList_warp.onInitializeItem = SetPropItem;
        view.Grid_RewardList_warp.OnStart();

        if (propList.Count * view.Grid_RewardList_warp.cellHeight > view.PanelRewardInfo_pn.GetViewSize().y)
        {
            view.Grid_RewardList_warp.ResetAllItemDown();
            view.propScrollView.ResetPositionDown();
        }
        else
        {
            view.Grid_RewardList_warp.ResetAllItem();
            view.propScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// 设置单项
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    public void SetPropItem(GameObject go, int wrapIndex, int realIndex)
    {
        int maxCnt = 1 - view.Grid_RewardList_warp.minIndex;
        InstanceIconItem propIcon = view.propItemDic[go];

        int indexCom = Mathf.Abs(realIndex);

        if (indexCom >= maxCnt)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        // The callback fills the goods icon with the id, count and tips from propList at the index
        // it receives.
        propIcon.SetIconType(indexCom, delegate(int ii)
        {
            propIcon.GoodsIcon.Initialize(propList[ii].id);
            propIcon.GoodsIcon.SetGoodNum(propList[ii].num);
            propIcon.GoodsIcon.SetTipsFace(true);
        });
    }

    /// <summary>
    /// Claim throttle; unlike the time item's strict check, exactly one second since the last
    /// request already passes.
    /// </summary>
    double clickLimitTime = 1;

    /// <summary>
    /// 监听是否是时间不够了再次选择时间
    /// </summary>
    /// <param name="ev"></param>
    public void SelectTimeAgain(ZEvent ev)
    {
        // Nothing is sent unless a pet was recorded on open and the player still owns it; each
        // failure shows its own floating message.
        if (string.IsNullOrEmpty(lastPetUid))
        {
            FLOAT_TEXT_ID floater = (FLOAT_TEXT_ID) 1;
            ZMG.FloatTextMgr.FloatText(floater, 0, JSUtil.FormatUIString(200098));
            return;
        }

        if (!ALDAREX.GameDataMgr.petsData.IsHavePet(lastPetUid))
        {
            FLOAT_TEXT_ID floater = (FLOAT_TEXT_ID) 1;
            ZMG.FloatTextMgr.FloatText(floater, 0, JSUtil.FormatUIString(200097));
            return;
        }

        // A missing or non-int argument falls back to type 3.
        int selectTimeType = 3;
        try
        {
            selectTimeType = (int) ev.arg;
        }
        catch (Exception e)
        {
            EDebug.LogError(e);
            selectTimeType = 3;
        }

        // Re-adds the remembered pet, broadcasts the same success event the confirm panel uses,
        // then closes the rewards face.
        MsgPetAdventure.Instance.ReqAddAdvPet((uint) data.OpeningSceneID, lastPetUid, (uint) selectTimeType);
        ZEventCenter.DispatchEvent(new ZEvent("EV_SELECT_ADVTIMEOK"));
        ALDAREX.FaceCenter.CloseRewardsFace();
    }


    public void UnSelectTimeAgain(ZEvent ev)
    {
        ALDAREX.FaceCenter.ClosePetLogFace();
    }

    /// <summary>
    /// 一键操作
    /// </summary>
    /// <param name="go"></param>
    public void OnClick_AdvOK(GameObject go)
    {
        // lastReqTime is zeroed on open, so the first claim after opening passes.
        if ((ZMG.TimeMgr.serverTime - lastReqTime) >= clickLimitTime)
        {
            lastReqTime = ZMG.TimeMgr.serverTime;
            // Uses the pet in the scene's current adventure data, not lastPetUid.
            MsgPetAdventure.Instance.ReqAdvPetGetReward((uint)data.OpeningSceneID, advData.petUid);
        }
        else
        {
            FLOAT_TEXT_ID floater = (FLOAT_TEXT_ID) 1;
            ZMG.FloatTextMgr.FloatText(floater, 0, JSUtil.FormatUIString(50124));
        }
    }

    /// <summary>
    /// 倒计时更新
    /// </summary>
    public void ZUpdate()
    {
        if (isUseUpdate)
        {
            if (ZMG.TimeMgr.serverTime < advData.stopTime)
            {
                // Remaining whole seconds, clamped at 0. Example: stopTime 1000.7 and server 990.2
                // show 10.
                view.downTime_txt.text = JSUtil.FormatStrTime((advData.stopTime >= ZMG.TimeMgr.serverTime ? (int) (advData.stopTime - ZMG.TimeMgr.serverTime) : 0));
                // When server time reaches the scheduled point, the lists are rebuilt and the next
                // point is taken from the data.
                if (ZMG.TimeMgr.serverTime >= shouldUpdateTime)
                {
                    shouldUpdateTime = data.NextUpdateTime(data.OpeningSceneID);
                    UpdateLogPropView(null);
                }
            }
            else
            {
                // Clearing the flag turns ZUpdate into a no-op until isUseUpdate is set again, so
                // CompleteAdvPet runs once per expiry. The refresh then shows the claim button.
                isUseUpdate = false;
                UpdateLogPropView(null);
                data.CompleteAdvPet(data.OpeningSceneID);
            }
        }
    }
}
