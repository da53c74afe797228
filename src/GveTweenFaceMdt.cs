/*
 * Drives a timed effect face: SetData picks a GveTwType before opening, OnOpen resets the view for
 * that type and registers ZUpdate, and ZUpdate compares server time elapsed since _openFaceTime
 * with _backTime. Once the deadline passes, ZUpdate runs that type's end step once. The end step
 * either closes the face or calls ResetUI with a follow-on type (ChapterWin or ChapterFail to
 * FreeReward or Help), which restarts the timer. ReSetBox fills a pooled grid of reward boxes from
 * the free-reward or quick-sweep list and shows the next paid price as digit sprites. The back
 * button ends a countdown early by moving _openFaceTime back.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;
/// <summary>
/// 酒馆界面类
/// </summary>
public class GveTweenFaceMdt : MediatorBase<GveTweenFaceView>, IZUpdate
{
    /// <summary>
    /// Supplies the panel description registered under PanelID.GveTweenFace.
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GveTweenFace);
        }
    }

    /// <summary>
    /// Set in OnOpen before ResetUI runs and before ZUpdate is registered, so those paths can read
    /// it.
    /// </summary>
    GveData _data;

    /// <summary>
    /// Set once the end step for the current type has run, so ZUpdate does not repeat it on later
    /// updates. ResetUI clears it so a follow-on type gets its own end step.
    /// </summary>
    bool isEnd = false;
    /// <summary>
    /// 判断当前奖励是否为酒馆奖励
    /// </summary>
    bool isGve = true;
    /// <summary>
    /// 快速扫荡是否已移动
    /// </summary>
    bool isSweepMove = false;
    /// <summary>
    /// 返回按键时间
    /// </summary>
    double _backTime = 0;
    /// <summary>
    /// 界面开启时间计时
    /// </summary>
    double _openFaceTime = 0;
    /// <summary>
    /// 存储延时调用ID的List
    /// </summary>
    List<uint> delayIDList = new List<uint>();

    /// <summary>
    /// Current effect type, read by ReSetBox, ZUpdate, OnClickBack and OnClose to pick their
    /// branch. OpenUI overwrites it, so a nested ResetUI can change it partway through a call.
    /// </summary>
    GveTwType twType;

    /// <summary>
    /// 设置界面的特效类型(在打开界面里执行)
    /// </summary>
    public void SetData(GveTwType twType)
    {
        // Must be called before each open. OnClose sets twType back to Error, and with Error
        // OpenUI matches no case and leaves every effect hidden.
        this.twType = twType;
    }


    /// <summary>
    /// OnClickBg has an empty body, so only the back button does anything here.
    /// </summary>
    public override void OnInit()
    {
        //==============绑定事件===========
        UIEventListener.Get(view.BGcollider_go).onClick = OnClickBg;
        UIEventListener.Get(view.Back_go).onClick = OnClickBack;              //返回按钮
    }

    public override void OnOpen()
    {
        // Must be assigned before ResetUI, which reads uiData, ChapterDic and the reward lists.
        _data = ALDAREX.GameDataMgr.gveData;

        //添加监听
        ZEventCenter.AddEventListener("EV_GVEGETREWARDE", OnGetProp);

        ResetUI(twType);

        // ZUpdate is driven through AllUpdate from now until OnClose removes it; the event
        // listener is paired with the removal in OnClose in the same way.
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);

        //移除监听
        ZEventCenter.RemoveEventListener("EV_GVEGETREWARDE", OnGetProp);

        //记录关闭时得剩余秒数
        if (twType == GveTwType.FreeReward)
        {
            // Remaining free-pick time is _backTime minus elapsed time. Example: _backTime 20000,
            // opened at 100, closed at 600 gives 19500. The stored value becomes _backTime when
            // FreeReward, MoneyReward or QuickSweep next opens.
            double leftTime = _backTime - (TimeMgr.serverTime - _openFaceTime);
            // A zero or negative remainder is replaced by 20000, the same value ZUpdate assigns
            // before entering FreeReward.
            _data.LEFT_GETPROP_TIME = leftTime <= 0 ? 20000 : leftTime;     //目前测试用
        }
        
        //数值还原
        isEnd = false;
        _backTime = 0;
        _openFaceTime = 0;
        _data.pushChapterEnd = false;

        twType = GveTwType.Error;       
    }

    public override void OnDestroy()
    {
        //清除所有延时调用
        for (int i = 0; i < delayIDList.Count; i++)
        {
            // Stops the pending FreeOpenTw delayed calls so they do not touch the boxes of a
            // destroyed view.
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();
        // A new view's grid starts unshifted.
        isSweepMove = false;
    }

    /// <summary>
    /// UI重置
    /// </summary>
    public void ResetUI(GveTwType _twType)
    {
        // Clearing isEnd and restarting the clock here is what lets ZUpdate chain types: each
        // ResetUI call gives the new type a fresh _backTime window measured from now.
        isEnd = false;
        _openFaceTime = TimeMgr.serverTime;
       
        // Every effect group is hidden first, and OpenUI then shows only the groups its case
        // needs.
        view.Begin_go.SetActive(false);
        view.Win_go.SetActive(false);
        view.Fail_go.SetActive(false);
        view.Customs_go.SetActive(false);
        view.CreatTeam_go.SetActive(false);
        view.HelpTips_go.SetActive(false);
        view.TimeTips_txt.gameObject.SetActive(false);
        view.Back_go.SetActive(false);
        view.BGcollider_go.SetActive(false);
        view.sweepBack_go.SetActive(false);

        // Falls back to an empty title when the data has no uiData.
        view.panelName_txt.text = _data.uiData == null ? "" : _data.uiData.tileNameText;
        OpenUI(_twType);
    }

    /// <summary>
    /// 开启特效
    /// </summary>
    public void OpenUI(GveTwType _twType)
    {
        //赋值
        twType = _twType;

        switch (_twType)
        {
            case GveTwType.ChapterWin:
                {
                    view.BGcollider_go.SetActive(true);
                    view.Win_go.SetActive(true);
                    // Requires ChapterDic to hold curCustomsChapterID, because the win sprite
                    // comes from that chapter's config.
                    view.Win_sp.spriteName = _data.ChapterDic[_data.curCustomsChapterID].cfg.end_bg;
                    view.Win_sp.MakePixelPerfect();
                    JSUtil.PlayTw(view.endTs);
                    JSUtil.PlayTw(view.endTa);
                    JSUtil.PlayTw(view.endTp);
                    // The win screen ends after 4 units of server time; ZUpdate then chooses
                    // between the fight, free rewards and Help.
                    _backTime = 4;
                }
                break;
            case GveTwType.ChapterFail:
                {
                    view.BGcollider_go.SetActive(true);
                    view.Fail_go.SetActive(true);
                    // The fail screen plays no tween, only the same 4-unit wait.
                    _backTime = 4;
                }
                break;
            case GveTwType.FreeReward:
                {
                    view.BGcollider_go.SetActive(true);
                    view.Customs_go.SetActive(true);
                    // Reuses the remaining time saved by OnClose, or 20000 when ZUpdate has just
                    // reset it.
                    _backTime = _data.LEFT_GETPROP_TIME;
                    ReSetBox();
                    // When no free rewards are left, ReSetBox switches to MoneyReward through
                    // ResetUI. twType is then MoneyReward, so this check skips the free-box
                    // opening tween.
                    if (twType == GveTwType.FreeReward) FreeOpenTw();
                }
                break;
            case GveTwType.MoneyReward:
                {
                    view.Back_go.SetActive(true);
                    view.BGcollider_go.SetActive(true);
                    view.Customs_go.SetActive(true);
                    _backTime = _data.LEFT_GETPROP_TIME;                   
                    ReSetBox();
                    // The free panel tweens out while the paid panel tweens in.
                    FreeCloseTw();
                    MoneyOpenTw();
                }
                break;
            case GveTwType.ChapterBegin:
                {             
                    // Dispatched with false here and with true when the ChapterBegin end step
                    // closes the face.
                    ZEventCenter.DispatchEvent(new ZEvent("EV_GVEBEGINDOWNTIMESHOW", false));          
                    view.Begin_go.SetActive(true);
                    view.Begin_sp.spriteName = _data.ChapterDic[_data.curCustomsChapterID].cfg.begin_bg;
                    view.Begin_sp.MakePixelPerfect();
                    JSUtil.PlayTw(view.beginTs);
                    JSUtil.PlayTw(view.beginTa);
                    JSUtil.PlayTw(view.beginTp);
                    // Five units of server time, during which ZUpdate keeps BeginDes_txt showing
                    // the chapter's remaining time.
                    _backTime = 5;
                    break;
                }
            case GveTwType.CreatTeam:
                {
                    view.CreatTeam_go.SetActive(true);
                    JSUtil.PlayTw(view.teamtipTs);
                    JSUtil.PlayTw(view.teamtipTa);
                    JSUtil.PlayTw(view.teamtipTp);
                    // CreatTeam shows only its tip, without the background collider, and closes
                    // after 2.2 units.
                    _backTime = 2.2;
                }
                break;
            case GveTwType.Help:
                {
                    view.BGcollider_go.SetActive(true);
                    view.HelpTips_go.SetActive(true);

                    //判定队长是否有挑战次数
                    if (_data.GetWeekInfoByType(_data.ChapterDic[_data.curCustomsChapterID].fbType).isHaveRewardCount())
                        view.HelpTips_txt.text = JSUtil.FormatUIString(200320);         //置灰所有内容             
                    else
                        view.HelpTips_txt.text = JSUtil.FormatUIString(200321);         //等待队长开启   

                    _backTime = 3;
                }
                break;
            case GveTwType.QuickSweep:
                {
                    view.sweepBack_go.SetActive(true);
                    JSUtil.SetAnchor(view.sweepBack_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go);
                    
                    view.Back_go.SetActive(true);     
                    view.BGcollider_go.SetActive(true);    
                    view.Customs_go.SetActive(true);            
                    // Quick sweep shares the MoneyReward layout. ReSetBox tells the two apart by
                    // twType to choose the sweep reward list.
                    _backTime = _data.LEFT_GETPROP_TIME;
                    ReSetBox();
                    FreeCloseTw();
                    MoneyOpenTw();
                }
                break;
        }
    }

    /// <summary>
    /// 道具宝箱重置
    /// </summary>
    public void ReSetBox()
    {   
        // Stays empty for an unexpected twType, which then hides every pooled box.
        List<GveRewardBox> boxList = new List<GveRewardBox>();
        switch (twType)
        {
            case GveTwType.FreeReward:
            case GveTwType.MoneyReward:
                isGve = true;
                boxList = _data.falseRewardList;
                // Gve rewards use 4 boxes per row and sweep rewards use 3. The sweep grid is also
                // moved 200 units right while sweep rewards are shown, and moved back for Gve
                // rewards.
                view.rewardList_grd.GetComponent<UIGrid>().maxPerLine = 4;
                // isSweepMove keeps the 200-unit shift applied at most once, so the grid's offset
                // is always either 0 or +200 however often ReSetBox runs.
                if (isSweepMove)
                {
                    isSweepMove = false;
                    view.rewardList_grd.transform.localPosition -= new Vector3(200, 0, 0);
                }
                break;
            case GveTwType.QuickSweep:
                isGve = false;
                boxList = ALDAREX.GameDataMgr.quickSweepData.falseRewardList;
                view.rewardList_grd.GetComponent<UIGrid>().maxPerLine = 3;
                if (!isSweepMove)
                {
                    isSweepMove = true;
                    view.rewardList_grd.transform.localPosition += new Vector3(200, 0, 0);
                }
                break;
            default:
                EDebug.LogError("GveTwType 对应枚举值错误");
                break;
        }

        int boxMaxNum = boxList.Count;
        var boxParentCount = view.boxParentList.Count;
        // Box parents and box items are pooled on the view and only ever grow. Example: with 5
        // pooled and 7 rewards, parents and items 5 and 6 are created; with 3 rewards, nothing is
        // created and items 3 and 4 are hidden.
        for (int i = boxParentCount; i < boxMaxNum; i++)
        {
            GameObject boxParent = NGUITools.AddChild(view.rewardList_grd.gameObject, view.boxParent_go);
            boxParent.SetActive(true);
            view.boxParentList.Add(boxParent);
        }
        // Asks UIGrid to lay out the parents again, including any just added.
        view.rewardList_grd.repositionNow = true;

        var boxCount = view.boxList.Count;
        // Parents are grown first because item i is parented to boxParentList[i].
        for (int i = boxCount; i < boxMaxNum; i++)
        {
            GameObject box = NGUITools.AddChild(view.boxParentList[i], view.boxItem_go);
            GveRewardBoxItem boxItem = new GveRewardBoxItem();
            boxItem.OnAwake(box);
            view.boxList.Add(boxItem);
        }

        for (int i = 0; i < view.boxList.Count; i++)
        {
            view.boxList[i].mTransform.gameObject.SetActive(i < boxMaxNum);
        }

        for (int i = 0; i < boxMaxNum; i++)
        {
            view.boxList[i].SetBoxView(boxList[i], isGve);
        }
        switch (twType)
        {
            case GveTwType.FreeReward:
                {
                    // The counter sprite is named by the count of trueRewardList. Example: 3
                    // entries select sprite "3".
                    view.freeNum_sp.spriteName = _data.trueRewardList.Count.ToString();
                    // With nothing left to pick for free, the face moves straight on to
                    // MoneyReward. The return skips the price display because the nested call has
                    // already drawn it.
                    if (_data.trueRewardList.Count <= 0) ResetUI(GveTwType.MoneyReward);
                    return;
                }
            case GveTwType.MoneyReward:
            case GveTwType.QuickSweep:
                //如果有，则赋值
                if (_data.nextOpenMoneyNum != -1)
                {
                    // Both digit groups are hidden, then one is shown by digit count. A price with
                    // neither 3 nor 4 digits only logs an error and shows no price.
                    view.hundred_go.SetActive(false);
                    view.thousand_go.SetActive(false);
                    int boxCost = _data.nextOpenMoneyNum.ToString().Length;
                    switch (boxCost)
                    {
                        // Index 0 is the ones place. Example: 250 sets moneyNum0_sp to "0",
                        // moneyNum1_sp to "5" and moneyNum2_sp to "2".
                        case 3:
                            view.hundred_go.SetActive(true);
                            view.moneyNum0_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 0).ToString();
                            view.moneyNum1_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 1).ToString();
                            view.moneyNum2_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 2).ToString();
                            break;
                        case 4:
                            view.thousand_go.SetActive(true);
                            view.moneyNum0000_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 0).ToString();
                            view.moneyNum0001_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 1).ToString();
                            view.moneyNum0002_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 2).ToString();
                            view.moneyNum0003_sp.spriteName = GetPlaceNum(_data.nextOpenMoneyNum, 3).ToString();
                            break;
                        default:
                            EDebug.LogError("all_config:  id:1536 新增位数不同的价格");
                            break;
                    }
                }
                //没有则播放动画
                else
                {
                    // A price of -1 means there is no next price, so the paid panel tweens out.
                    MoneyCloseTw();
                }
                break;
        }
    }
    /// <summary>
    /// 获取每一位上的数值
    /// </summary>
    public int GetPlaceNum(int num, int n)
    {
        // Negative places are treated as the ones place.
        n = n <= 0 ? 0 : n;
        int factor = (int)Math.Pow(10, n);
        int next_factor = (int)Math.Pow(10, n + 1);
        // Keeps the digits below place n+1, then drops those below place n. Example: num 4821, n 2
        // gives 4821 % 1000 = 821, then 821 / 100 = 8.
        return (num % next_factor) / factor;
    }

    public void ZUpdate()
    {
        // Elapsed time is serverTime minus _openFaceTime. Example: opened at 100 with _backTime 4,
        // the end branch is taken from serverTime 104 onward.
        if (TimeMgr.serverTime - _openFaceTime >= _backTime)
        {
            if (isEnd) return;
            isEnd = true;
            switch (twType)
            {
                case GveTwType.ChapterWin:
                case GveTwType.ChapterFail:
                    {
                        //如果战斗结果到达则直接进入success流程，否则等待服务器通知。
                        if (_data.FBState != GveFBState.End)
                        {
                            // The battle result is not final yet, so this face is closed, the
                            // fight face is opened and ReqReLine is sent.
                            OnFinish(null);
                            MsgGve.Instance.ReqReLine();
                        }
                        else
                        {
                            //进入奖励领取流程
                            if (_data.trueRewardList.Count > 0)
                            {
                                // A fresh free-pick window of 20000 is stored before the nested
                                // ResetUI reads it as _backTime.
                                _data.LEFT_GETPROP_TIME = 20000;      //重置自由领取时间
                                ResetUI(GveTwType.FreeReward);
                            }
                            else ResetUI(GveTwType.Help);
                        }
                    }
                    break;
                case GveTwType.FreeReward:
                case GveTwType.MoneyReward:
                    {
                        // Free and paid reward windows end the same way as Help: a floated
                        // message, the face closed, the team left and the week info refreshed.
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(200319));
                        ALDAREX.FaceCenter.CloseGveTweenFace();
                        _data.QuitTeam();                                 //队伍数据重置
                        MsgGve.Instance.ReqWeekInfo(false);               //刷新扫荡入口次数
                    }
                    break;
                case GveTwType.ChapterBegin:
                    {
                        // Closes first, then tells listeners the begin countdown may show again.
                        ALDAREX.FaceCenter.CloseGveTweenFace();
                        ZEventCenter.DispatchEvent(new ZEvent("EV_GVEBEGINDOWNTIMESHOW", true));
                        break;
                    }
                case GveTwType.CreatTeam:
                    {
                        ALDAREX.FaceCenter.CloseGveTweenFace();
                        break;
                    }
                case GveTwType.Help:
                    {
                        ALDAREX.FaceCenter.CloseGveTweenFace();
                        _data.QuitTeam();                                 //队伍数据重置
                        MsgGve.Instance.ReqWeekInfo(false);               //刷新扫荡入口次数
                        break;
                    }
                case GveTwType.QuickSweep:
                    {
                        ALDAREX.FaceCenter.CloseGveTweenFace();
                        // The sweep end clears the quick-sweep data instead of leaving a team.
                        ALDAREX.GameDataMgr.quickSweepData.GveClear();            //快速扫荡数据清空
                        MsgGve.Instance.ReqWeekInfo(false);                       
                        break;
                    }
            }
        }
        else
        {
            // Before the deadline, ChapterBegin refreshes the chapter time, and every type then
            // writes the whole units left, truncated, to TimeTips_txt. Example: _backTime 5 and
            // elapsed 1.3 give 3.7, shown as 3.
            switch (twType)
            {
                case GveTwType.ChapterBegin:
                    {
                        // Guarded lookup, so a missing chapter leaves the text unchanged.
                        if (_data.ChapterDic.ContainsKey(_data.curCustomsChapterID))
                            view.BeginDes_txt.text = JSUtil.FormatStrTime_Minutes((int)_data.ChapterDic[_data.curCustomsChapterID].leftChapterTime());
                    }
                    break;
            }

            //倒计时显示刷新
            view.TimeTips_txt.text = JSUtil.FormatUIString(200289, (int)(_backTime - TimeMgr.serverTime + _openFaceTime));
        }
    }

    /// <summary>
    /// 道具接收时处理
    /// </summary>
    public void OnGetProp(ZEvent ev)
    {
        // Redraws the boxes and the price for the current twType whenever EV_GVEGETREWARDE
        // arrives. In FreeReward, this switches to MoneyReward once the free list is empty.
        ReSetBox();
    }

    /// <summary>
    /// 关卡逻辑到时，进入战斗
    /// </summary>
    public void OnFinish(ZEvent ev)
    {
        // Also called from ZUpdate's unfinished-battle path with a null event, which this method
        // never reads.
        ALDAREX.FaceCenter.CloseGveTweenFace();
        ZEventCenter.DispatchEvent(new ZEvent("EV_GVEOPENFIGHTFACE"));
    }

    /// <summary>
    /// 仅打开界面中使用
    /// </summary>
    public void OnClickBg(GameObject go)
    {
        
    }
    /// <summary>
    /// 点击返回键
    /// </summary>
    public void OnClickBack(GameObject go)
    {
        // Ending early means moving _openFaceTime back by _backTime, so the next ZUpdate sees the
        // deadline as reached; isEnd still limits the end step to one run. Types not listed ignore
        // the button.
        switch (twType)
        {
            case GveTwType.FreeReward:
                // FreeReward can only be skipped once every free reward is taken; otherwise a hint
                // is floated and the countdown continues.
                if (_data.trueRewardList.Count <= 0)
                {
                    _openFaceTime = TimeMgr.serverTime - _backTime;
                }
                else
                {
                    //跳出提示，自由领取还有剩余
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(200335));
                }
                break;
            case GveTwType.MoneyReward:
            case GveTwType.QuickSweep:
                _openFaceTime = TimeMgr.serverTime - _backTime;
                break;
            case GveTwType.Help:
                _openFaceTime = TimeMgr.serverTime - _backTime;
                break;

        }
    }

    /// <summary>
    /// 自由宝箱打开动画
    /// </summary>
    public void FreeOpenTw()
    {
        // Shows the free description and hides the paid one.
        view.freeDes_go.gameObject.SetActive(true);
        view.moneyDes_go.gameObject.SetActive(false);
        // Only the first tween of each array gets its endpoints set, while JSUtil.PlayTw receives
        // the whole array.
        view.freeTs[0].from = view.freeFromScale;
        view.freeTs[0].to = view.freeToScale;
       
        view.freeTa[0].from = view.freeFromAplha;
        view.freeTa[0].to = view.freeToAplha;

        view.freeTp[0].from = view.freeFromPos;
        view.freeTp[0].to = view.freeToPos;

        JSUtil.PlayTw(view.freeTs);
        JSUtil.PlayTw(view.freeTa);
        JSUtil.PlayTw(view.freeTp);

        // The returned ids are kept so OnDestroy can stop both delayed calls.
        delayIDList.Add(BehaviourUtil.DelayCall(0.01f, () =>
        {
            // Boxes shake only while the free list holds at least MaxFreeRewardNum entries.
            if (_data.trueRewardList.Count >= _data.MaxFreeRewardNum)
            {
                //如果自由领取有次数则播放晃动
                for (int i = 0; i < view.boxList.Count; i++)
                {
                    view.boxList[i].Play();
                }
            }
        }));

        // After 5 units, every box is put back to local position zero.
        delayIDList.Add(BehaviourUtil.DelayCall(5, () =>
        {
            for (int i = 0; i < view.boxList.Count; i++)
            {
                view.boxList[i].mTransform.localPosition = Vector3.zero;
            }
        }));
    }
    /// <summary>
    /// 自由宝箱关闭动画
    /// </summary>
    public void FreeCloseTw()
    {
        // Reverses FreeOpenTw for alpha and position by swapping their endpoints; the scale tween
        // is not replayed.
        view.freeDes_go.gameObject.SetActive(true);
        view.freeTa[0].from = view.freeToAplha;
        view.freeTa[0].to = view.freeFromAplha;

        view.freeTp[0].from = view.freeToPos;
        view.freeTp[0].to = view.freeFromPos;

        JSUtil.PlayTw(view.freeTa);
        JSUtil.PlayTw(view.freeTp);
    }

    /// <summary>
    /// 钻石宝箱开启动画
    /// </summary>
    public void MoneyOpenTw()
    {
        // Paid counterpart of FreeOpenTw, without the delayed box calls.
        view.moneyDes_go.gameObject.SetActive(true);
        view.moneyTs[0].from = view.moneyFromScale;
        view.moneyTs[0].to = view.moneyToScale;

        view.moneyTa[0].from = view.moneyFromAplha;
        view.moneyTa[0].to = view.moneyToAplha;

        view.moneyTp[0].from = view.moneyFromPos;
        view.moneyTp[0].to = view.moneyToPos;

        JSUtil.PlayTw(view.moneyTs);
        JSUtil.PlayTw(view.moneyTa);
        JSUtil.PlayTw(view.moneyTp);
    }
    /// <summary>
    /// 钻石宝箱关闭动画
    /// </summary>
    public void MoneyCloseTw()
    {
        view.moneyDes_go.gameObject.SetActive(true);
        view.moneyTa[0].from = view.moneyToAplha;
        view.moneyTa[0].to = view.moneyFromAplha;

        view.moneyTp[0].from = view.moneyToPos;
        // Leaves toward the start point mirrored in x, with z forced to 0. Example: a moneyFromPos
        // of (-300, 50, 5) ends at (300, 50, 0).
        view.moneyTp[0].to = new Vector3(-view.moneyFromPos.x, view.moneyFromPos.y, 0);

        JSUtil.PlayTw(view.moneyTa);
        JSUtil.PlayTw(view.moneyTp);
    }
}
