/*
 * Runs a two-disc prize wheel panel: an outer ring of 14 item slots under a needle and an inner
 * disc of four gold quarters, plus lucky-value chests and a notice log. OnOpen registers the event
 * listeners, and UpdatePanel fills every widget from the shared turntable data. A spin click sends
 * a request; the turntable event then calls Play, which sets target angles from the slot indices
 * the data holds. ZUpdate advances both discs every frame until they stop. When the outer disc
 * stops, PlayWaiEnd shows the reward, marks the won slot and, after 0.8 s, either asks for another
 * spin while turnTimes is still above zero or re-enables the buttons and asks for fresh info.
 */
using ZMG;
using UnityEngine;
using System;
using System.Collections.Generic;
using CEvent;

public class RaidersTurntableFaceMdt : UI.MediatorBase<RaidersTurntableFaceView>, IZUpdate
{
    public const int WAIT_TIME_PLAY = 10; //播放时间
    public const int WAIT_TIME_CREAT_NPC = 0;//出怪间隔时间  
    public const int ROTATE_ADD_SPEED = 20;//转盘加送度
    public const int NULL_ROTATE_QUANSHU = 2;//空转圈数
    public const int MIN_ROTATE_SPEED = 150;//最小转速

    private float _waiceAngle;//转盘外圈一等份的角度
    private float _neiceAngle;//转盘内圈一等份的角度
    private bool _is_wai_play;//外面的转盘是否旋转
    private float _cur_wai_angle;//外面的转盘当前的角度
    private float _sum_wai_angle;//外面要转总角度
    private float _cur_wai_speed;//外面的转盘当前的转速
    private bool _is_nei_play;//里面的转盘是否旋转
    private float _cur_nei_angle;//里面的转盘当前的角度
    private float _sum_nei_angle;//里面要转的总角度
    private float _cur_nei_speed;//里面的转盘当前的转速
    private float startTime;//时间
    /// <summary>
    /// Set to 1 by the spin buttons and reduced by one each time the outer disc stops; slots 0 and
    /// 7 force it to 0. UpdatePanel greys out both refresh buttons while it is above zero.
    /// </summary>
    private int turnTimes;
    private List<LuckyValueBoxItem> BoxItemArr = new List<LuckyValueBoxItem>();
    private InstanceIconItem[] iconList;
    /// <summary>
    /// Handle of the pending 0.8 s follow-up started in PlayWaiEnd; OnClose stops it so it cannot
    /// send a request after the panel has closed.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Shop entry opened by both buy buttons and by a spin click when the player lacks the spin
    /// item.
    /// </summary>
    private GoodInfo goodInfo;
    private RaidersTurntableData data;
    /// <summary>
    /// Slot number (1 or 8) kept for SureRefresh, because the confirm dialog's callback takes no
    /// arguments.
    /// </summary>
    private int refreshIndex;
    /// <summary>
    /// Time of the last accepted spin click; another click within 0.5 s of it is ignored.
    /// </summary>
    private float btnTime;
    private CommonSelectTypeUnit refreshType;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.RaidersTurntableFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override bool CanClosePanle
    {
        // Closing is refused only while the outer disc spins; the inner disc's state has no effect
        // here.
        get { return !_is_wai_play; }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Both discs go back to zero rotation and all buttons are re-enabled, so the next open
        // starts from a neutral wheel even if it closed mid-spin.
        view.Obj_needle_go.transform.rotation = Quaternion.Euler(Vector3.zero);
        view.Sprite_inner_sp.transform.rotation = Quaternion.Euler(Vector3.zero);
        SetButtonState(true);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        ZEventCenter.RemoveEventListener("EV_RAIDERSTURNTABLE_INFO", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_RAIDERSTURNTABLE_TURNTABLE", StartRotation);
        ZEventCenter.RemoveEventListener("EV_RAIDERSTURNTABLE_REFRESH", UpdatePanel);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdatePropNum);
        BehaviourUtil.StopCoroutine(delayID);
        view.PlayEndBox_go.SetActive(false);
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        // Keeps the notice panel drawn one layer above the main view.
        view.Notice_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
		ZEventCenter.AddEventListener("EV_RAIDERSTURNTABLE_INFO", UpdatePanel);
        ZEventCenter.AddEventListener("EV_RAIDERSTURNTABLE_TURNTABLE", StartRotation);
        ZEventCenter.AddEventListener("EV_RAIDERSTURNTABLE_REFRESH", UpdatePanel);
        ZEventCenter.AddEventListener("USING_PROP", UpdatePropNum);
        // Cleared on each open so the refresh buttons start enabled.
        turnTimes = 0;
        // The panel is filled at once only when DataInit returns true; otherwise the first fill
        // comes from the EV_RAIDERSTURNTABLE_INFO listener.
        if(data.DataInit())
        {
		    UpdatePanel(null);
        }
        view.ui_duobaozhuanpan_putong_go.SetActive(false);
        view.ui_duobaozhuanpan_dajiang_bao_go.SetActive(false);
        view.PlayEndBox_go.SetActive(false);
    }

    public override void OnDestroy()
    {
        UI.ItemBase.ClearItemBase(BoxItemArr);
        if(iconList!=null)
        {
            for (int i = 0; i < iconList.Length; i++)
            {
                iconList[i].OnDestroy();
            }
        }
        iconList = null;
        data = null;
        goodInfo = null;
        refreshType = null;
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.raidersTurntableData;
        _waiceAngle = 360f / ALDAREX.DailyTurntableMgr.WaiceScaleNum;
        _neiceAngle = 360f / ALDAREX.DailyTurntableMgr.NeiceScaleNum;
        UIEventListener.Get(view.TurnOne_sp.gameObject).onClick = OnOneClick;
        UIEventListener.Get(view.TurnTen_sp.gameObject).onClick = OnTenClick;
        UIEventListener.Get(view.OneRefresh_btn.gameObject).onClick = OnOneRefreshClick;
        UIEventListener.Get(view.EightRefresh_btn.gameObject).onClick = OnEightRefreshClick;
        UIEventListener.Get(view.Help_sp.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(view.buy01_sp.gameObject).onClick = OnBuyClick;
        UIEventListener.Get(view.buy02_sp.gameObject).onClick = OnBuyClick;
        UIEventListener.Get(view.RefreshType_go).onClick = OnRefreshClick;
        UIEventListener.Get(view.PlayEndBox_go).onClick = OnPlayEndClick;
        // Slot i is bound to child i of TurnTableProp_go, so an icon index lines up with
        // turntableList[i] and with curTurntableIndex in Play and PlayEffect.
        iconList = new InstanceIconItem[14];
        for (int i = 0; i < iconList.Length; i++)
        {
            iconList[i] = new InstanceIconItem(view.TurnTableProp_go.transform.GetChild(i), IconType.Icon_goods);
        }
        goodInfo = new GoodInfo();
        goodInfo.goodID = 105;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
        InitReFreshType();
    }

    /// <summary>
    /// Builds the two-choice refresh dialog. Left sends type 1 at the common price and right sends
    /// type 2 at the high price; these match the refreshType values UpdatePanel reads. The price
    /// texts are formatted once here, from the costs known at OnInit.
    /// </summary>
    private void InitReFreshType()
    {
        refreshType = new CommonSelectTypeUnit();
        refreshType.tipsStr = JSUtil.FormatUIString(42065);
        refreshType.leftBtnStr = JSUtil.FormatUIString(3525, data.costGoldCommon);
        refreshType.leftBtnInfoStr = JSUtil.FormatUIString(42063);
        refreshType.leftBtnInfo02Str = "";
        refreshType.leftBtnClick = OnCommonType;
        refreshType.rightBtnStr = JSUtil.FormatUIString(3525, data.costGoldHigh);
        refreshType.rightBtnInfoStr = JSUtil.FormatUIString(42064);
        refreshType.rightBtnInfo02Str = JSUtil.FormatUIString(42066);
        refreshType.rightBtnClick = OnHighType;
    }

    /// <summary>
    /// Grows the pool of chest items to the box count and never shrinks it; extra pooled items are
    /// hidden. Boxes are spaced evenly over 758 units, and a higher index sits higher. For example,
    /// 4 boxes give an interval of 189.5, so box 0 sits at y = -568.5 and box 3 at y = 0.
    /// </summary>
    public void InitBoxAsset()
    {
        float interval = 758f / data.luckyValueBox.Count;
        if(data.luckyValueBox.Count> BoxItemArr.Count)
        {
            // The template for new chest items is the first entry of the AssetGOList on the view's
            // root.
            GameObject rewardHeadGO = view.mTransform.GetComponent<AssetGOList>().goList[0];
            int _num = data.luckyValueBox.Count - BoxItemArr.Count;
            for (int i = 0; i < _num; i++)
            {
                GameObject go = NGUITools.AddChild(view.LuckyValueBox_go, rewardHeadGO);
                LuckyValueBoxItem item = new LuckyValueBoxItem();
                item.OnAwake(go);
                BoxItemArr.Add(item);
            }
        }
        for (int i = 0; i < BoxItemArr.Count; i++)
        {
            if (i < data.luckyValueBox.Count)
            {
                BoxItemArr[i].mTransform.gameObject.SetActive(true);
                BoxItemArr[i].mTransform.localPosition = new Vector3(0, -interval * (data.luckyValueBox.Count - i - 1), 0);
            }
            else
            {
                BoxItemArr[i].mTransform.gameObject.SetActive(false);
            }
        }
    }

    private void OnPlayEndClick(GameObject go)
    {
        // Skipping the animation ends the inner disc first and then the outer one, whose end step
        // delivers the reward and schedules the follow-up; the outer end step only runs while the
        // outer wheel is still spinning.
        PlayNeiEnd();
        if (_is_wai_play) PlayWaiEnd();
    }

    private void OnRefreshClick(GameObject go)
    {
        // The common select face reads its content from this shared field, so it must be set
        // before the face opens.
        ALDAREX.GameDataMgr.commonData.curSelectTypeUnit = refreshType;
        ALDAREX.FaceCenter.OpenCommonSelectTypeFace();
    }

    private void OnCommonType()
    {
        MsgRaidersTurntable.Instance.ReqRefreshType(1);
    }

    private void OnHighType()
    {
        MsgRaidersTurntable.Instance.ReqRefreshType(2);
    }

    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40829), JSUtil.FormatUIString(40830));
    }

    private void OnBuyClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
    }

    private void OnEightRefreshClick(GameObject go)
    {
        // Slot 7 is sent as the 1-based number 8. If free refreshes remain the request goes
        // straight out; otherwise it takes the gold path in RefreshClick.
        if(data.turntableList[7].refreshTimes>0)
        {
            MsgRaidersTurntable.Instance.ReqRefresh(8);
        }
        else
        {
            refreshIndex = 8;
            RefreshClick();
        }
        
    }

    private void OnOneRefreshClick(GameObject go)
    {
        // Slot 0 is sent as the 1-based number 1, with the same free-then-gold order as the slot 7
        // refresh.
        if(data.turntableList[0].refreshTimes>0)
        {
            MsgRaidersTurntable.Instance.ReqRefresh(1);
        }
        else
        {
            refreshIndex = 1;
            RefreshClick();
        }
        
    }

    private void RefreshClick()
    {
        // When IsGoldFulfil returns false this method does nothing more. A confirm dialog is shown
        // only when haveNotTips is 0, with its check state reset first; otherwise the refresh is
        // sent at once.
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(data.costGold))
        {
            if (data.haveNotTips == 0)
            {
                DialogFaceMdt.checkState = 0;
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(42012, data.costGold), DialogType.Cancel_Sure, new Action[1] { SureRefresh }, null, false, true);
            }
            else
            {
                SureRefresh();
            }
        }
    }

    private void SureRefresh()
    {
        MsgRaidersTurntable.Instance.ReqRefresh(refreshIndex);
    }

    private void OnTenClick(GameObject go)
    {
        // Debounce shared with OnOneClick through btnTime.
        if (Time.time - btnTime < 0.5f)
        {
            return;
        }
        btnTime = Time.time;
        // The ten-spin request needs tenCost units of the spin item; turnTimes is set only when
        // the request is actually sent.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costPropId, data.tenCost))
        {
            turnTimes = 1;
            MsgRaidersTurntable.Instance.ReqTurnTen();
        }
        else
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
        }

    }

    private void OnOneClick(GameObject go)
    {
        if(Time.time-btnTime<0.5f)
        {
            return;
        }
        btnTime = Time.time;
        turnTimes = 1;
        // Free spins come first (argument 0), then a paid spin with the item (argument 1); with
        // neither, the shop opens.
        if (data.freeTimes > 0)
        {
            MsgRaidersTurntable.Instance.ReqTurn(0);
        }
        else if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costPropId, data.oneCost))
        {
            MsgRaidersTurntable.Instance.ReqTurn(1);
        }
        else
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
        }
    }

    private void OnDelActivity(ZEvent ev)
    {
        // Closes the face through CloseLuckyDrawFace once the activity list no longer contains
        // this activity.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.RaidersTurntable))
        {
            ALDAREX.FaceCenter.CloseLuckyDrawFace();
        }
    }

    private void UpdatePropNum(ZEvent e)
    {
        // Shows owned/needed counts in green when enough is held and in red otherwise. For
        // example, holding 3 with oneCost 1 and tenCost 10 gives a green "3/1" and a red "3/10".
        uint _count = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.costPropId);
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costPropId, data.oneCost))
        {
            view.OneCost_txt.text = EString.EFormat("[00ff00]{0}/{1}[-]", _count, data.oneCost);
        }
        else
        {
            view.OneCost_txt.text = EString.EFormat("[ff0000]{0}/{1}[-]", _count, data.oneCost);
        }

        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costPropId, data.tenCost))
        {
            view.OneTen_txt.text = EString.EFormat("[00ff00]{0}/{1}[-]", _count, data.tenCost);
        }
        else
        {
            view.OneTen_txt.text = EString.EFormat("[ff0000]{0}/{1}[-]", _count, data.tenCost);
        }
    }

    private void UpdatePanel(ZEvent e)
    {
        // A refreshType of 1 selects the common price; any other value selects the high price.
        // Refresh costs below are compared against this value.
        data.costGold = data.refreshType == 1 ? data.costGoldCommon : data.costGoldHigh;
        for (int i = 0; i < iconList.Length; i++)
        {
            // The callback gets its slot index as ii, so each icon reads its own turntableList
            // entry.
            iconList[i].SetIconType(i, (ii) =>
            {
                iconList[ii].GoodsIcon.Initialize(data.turntableList[ii].itemID);
                iconList[ii].GoodsIcon.SetGoodNum(data.turntableList[ii].itemNum);
                iconList[ii].GoodsIcon.SetTipsFace(true);
            });
        }
        // The four gold labels read inner entries 0 to 3, one per 90-degree quarter used in Play.
        view.Gold01_txt.text = JSUtil.FormatUIString(3525, data.innerTurntableList[0].itemNum);
        view.Gold02_txt.text = JSUtil.FormatUIString(3525, data.innerTurntableList[1].itemNum);
        view.Gold03_txt.text = JSUtil.FormatUIString(3525, data.innerTurntableList[2].itemNum);
        view.Gold04_txt.text = JSUtil.FormatUIString(3525, data.innerTurntableList[3].itemNum);
        UpdatePropNum(null);
        if(data.freeTimes>0)
        {
            view.OneCost_go.SetActive(false);
            view.OneFree_go.SetActive(true);
        }
        else
        {
            view.OneCost_go.SetActive(true);
            view.OneFree_go.SetActive(false);
        }
        // Snaps both discs back to zero, so the delayed follow-up after a spin also resets the
        // wheel.
        Reset();
        UpdateNotice();
        view.LuckyValue_txt.text = EString.EFormat("{0}/{1}", data.curLuckyValue, data.maxLuckyValue);
        // A full lucky value switches the background sprite and turns on the glow effect.
        if (data.curLuckyValue>=data.maxLuckyValue)
        {
            view.LuckyBG_sp.spriteName = "yuanxin";
            view.LuckyEffect_go.SetActive(true);
        }
        else
        {
            view.LuckyBG_sp.spriteName = "yuanxin01";
            view.LuckyEffect_go.SetActive(false);
        }
        if(data.turntableList[7].refreshTimes >0)
        {
            view.EightRefresh_txt.text = JSUtil.FormatUIString(40832, data.turntableList[7].refreshTimes);
        }
        else
        {
            view.EightRefresh_txt.text = JSUtil.FormatUIString(42013);
        }
        if(data.turntableList[0].refreshTimes>0)
        {
            view.OneRefresh_txt.text = JSUtil.FormatUIString(40832, data.turntableList[0].refreshTimes);
        }
        else
        {
            view.OneRefresh_txt.text = JSUtil.FormatUIString(42013);
        }
        // Refresh buttons stay disabled while a spin chain is still counting down in turnTimes.
        SetButtonState(view.OneRefresh_btn.gameObject, turnTimes <= 0);
        SetButtonState(view.EightRefresh_btn.gameObject, turnTimes <= 0);
        // The gold cost label is shown only when no free refreshes remain for that slot.
        view.EightRefreshCost_txt.gameObject.SetActive(data.turntableList[7].refreshTimes == 0);
        view.OneRefreshCost_txt.gameObject.SetActive(data.turntableList[0].refreshTimes == 0);
        // The cost turns red when the player's gold is below costGold.
        view.EightRefreshCost_txt.text = ALDAREX.GameDataMgr.playerData.Gold >= data.costGold ? data.costGold.ToString() : EString.EFormat("[ff0000]{0}[-]", data.costGold);
        view.OneRefreshCost_txt.text = ALDAREX.GameDataMgr.playerData.Gold >= data.costGold ? data.costGold.ToString() : EString.EFormat("[ff0000]{0}[-]", data.costGold);
        UpdateBox();
        string type = data.refreshType == 1 ? JSUtil.FormatUIString(42063) : JSUtil.FormatUIString(42064);
        view.RefreshType_txt.text = type;
    }

    /// <summary>
    /// Fills the lucky-value bar piecewise: each box gets an equal share of the bar, whatever the
    /// point gap. With needPoints 100, 300, 600 and allLuckyValue 200, the loop passes box 0
    /// (lastValue = 100) and stops at box 1: 1/3 + (200-100)·(1/3)/(300-100) = 0.5. A value of 0
    /// gives an empty bar, and reaching the last needPoint gives a full one.
    /// </summary>
    public void UpdateBox()
    {
        InitBoxAsset();
        float _addValue = 0;
        if (data.allLuckyValue==0)
        {
            _addValue = 0;
        }
        else if(data.allLuckyValue>=data.luckyValueBox[data.luckyValueBox.Count-1].cfg.needPoint)
        {
            _addValue = 1;
        }
        else
        {
            float _oneWidth = 1f / (data.luckyValueBox.Count);
            int lastValue = 0;
            for (int i=0;i<data.luckyValueBox.Count;i++)
            {
                if(data.allLuckyValue<data.luckyValueBox[i].cfg.needPoint)
                {
                    _addValue = _oneWidth * i + (data.allLuckyValue - lastValue) * _oneWidth / (data.luckyValueBox[i].cfg.needPoint - lastValue);
                    break;
                }
                else
                {
                    lastValue = data.luckyValueBox[i].cfg.needPoint;
                }
            }
        }
        view.LuckyValueBar_sp.fillAmount = _addValue;
        view.AllLuckValue_txt.text = data.allLuckyValue.ToString();
        // Only items that match an existing box are updated; InitBoxAsset has already hidden the
        // rest.
        for (int i = 0; i < BoxItemArr.Count; i++)
        {
            if (i < data.luckyValueBox.Count)
            {
                BoxItemArr[i].UpdateItem(data.luckyValueBox[i]);
            }
        }
    }

    public void UpdateNotice()
    {
        // Joins the notices with newlines and no trailing newline.
        view.Notice_txt.text = "";
        for(int i=0;i<data.noticeList.Count;i++)
        {
            if(i!= data.noticeList.Count-1)
            {
                view.Notice_txt.text = view.Notice_txt.text+ data.noticeList[i]+"\n";
            }
            else
            {
                view.Notice_txt.text += data.noticeList[i];
            }
        }
        // The label height is read right after its text is set; above 428 the scroll view uses
        // ResetPositionDown, otherwise ResetPosition.
        if(view.Notice_txt.height>428)
        {
            view.Notice_pn.GetComponent<UIScrollView>().ResetPositionDown();
        }
        else
        {
            view.Notice_pn.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    /// <summary>
    /// Zeroes the angles and speeds and both disc rotations, but leaves the play flags unchanged.
    /// </summary>
    public void Reset()
    {
        _cur_wai_angle = 0f;
        _cur_nei_angle = 0f;
        _cur_wai_speed = 0f;
        _cur_nei_speed = 0f;
        view.Sprite_inner_sp.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -_cur_nei_angle));
        view.Obj_needle_go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, _cur_wai_angle));
    }

    public void ZUpdate()
    {
        // The countdown is clamped at zero once the server time passes the end time.
        if(data.endtime>=TimeMgr.serverTime)
        {
            view.countdown_txt.text = JSUtil.FormatStrTime_CH_day(data.endtime - (int)TimeMgr.serverTime);
        }
        else
        {
            view.countdown_txt.text = JSUtil.FormatStrTime_CH_day(0);
        }
        
        Rotate();
    }

    /// <summary>
    /// The outer target is two full turns plus the slot offset, computed in integer math. For
    /// example, index 3 gives 3·360/14 = 77, so the outer target is 797. The inner target starts
    /// from 720, subtracts the same offset and adds 90 per inner index: inner index 2 gives 720 −
    /// 77 + 180 = 823.
    /// </summary>
    public void Play()
    {
        int ptr = (data.curTurntableIndex)*360/14;
        _sum_wai_angle = 720 + ptr;
        _sum_nei_angle = 720 - ptr+ data.curTurntableInnerIndex * 90;
        _is_wai_play = true;
        _is_nei_play = true;
        // The skip box is shown for as long as the inner disc spins; clicking it runs
        // OnPlayEndClick.
        view.PlayEndBox_go.SetActive(_is_nei_play);
        _cur_wai_angle = 0f;
        _cur_nei_angle = 0f;
        _cur_wai_speed = 0f;
        _cur_nei_speed = 0f;
    }

    /// <summary>
    /// Each frame, speed rises by 20 until the angle passes half its target, then falls by 20 per
    /// frame down to a floor of 150. The angle then grows by speed·deltaTime. Because the speed
    /// steps happen per frame, the ramp length depends on frame rate. On the first frame at or past
    /// the target, the end step snaps the angle to the exact target.
    /// </summary>
    private void Rotate()
    {
        if (_is_wai_play)
        {
            if (_cur_wai_angle < _sum_wai_angle)
            {
                if (_cur_wai_angle > _sum_wai_angle / 2)
                {
                    // The -= inside Max changes the field before Max runs, but the result is
                    // reassigned, so the net effect is max(150, speed − 20).
                    _cur_wai_speed = Mathf.Max(MIN_ROTATE_SPEED, _cur_wai_speed -= ROTATE_ADD_SPEED);
                }
                else
                {
                    _cur_wai_speed += ROTATE_ADD_SPEED;
                }
                _cur_wai_angle += _cur_wai_speed * Time.deltaTime;
            }
            else
            {
                PlayWaiEnd();
            }
            // The needle turns by the negative angle, while the inner disc below turns by the
            // positive angle.
            view.Obj_needle_go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -_cur_wai_angle));
        }
        if (_is_nei_play)
        {
            if (_cur_nei_angle < _sum_nei_angle)
            {
                if (_cur_nei_angle > _sum_nei_angle / 2)
                {
                    _cur_nei_speed = Mathf.Max(MIN_ROTATE_SPEED, _cur_nei_speed -= ROTATE_ADD_SPEED);
                }
                else
                {
                    _cur_nei_speed += ROTATE_ADD_SPEED;
                }
                _cur_nei_angle += _cur_nei_speed * Time.deltaTime;
            }
            else
            {
                PlayNeiEnd();
            }
            view.Sprite_inner_sp.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, _cur_nei_angle));
        }
    }

    /// <summary>
    /// Stops the inner disc, hides the skip box and snaps the disc to its exact target; it runs
    /// only once per spin, because the flag blocks further calls from Rotate.
    /// </summary>
    private void PlayNeiEnd()
    {
        _is_nei_play = false;
        view.PlayEndBox_go.SetActive(_is_nei_play);
        _cur_nei_angle = _sum_nei_angle;
        view.Sprite_inner_sp.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, _cur_nei_angle));
    }

    private void PlayWaiEnd()
    {
        _is_wai_play = false;
        _cur_wai_angle = _sum_wai_angle;
        turnTimes--;
        // More than two reward ids go to the draw-rewards list face. Otherwise slots 0 and 7 show
        // the rewards face and end the chain by zeroing turnTimes; any other slot goes to
        // OpenLuckyDrawReward.
        if (data.curRewardUnit.ids.Length > 2)
        {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < data.curRewardUnit.ids.Length; i++)
            {
                PropUnit pu = new PropUnit();
                pu.id = (uint)data.curRewardUnit.ids[i];
                pu.num = (uint)data.curRewardUnit.nums[i];
                ALDAREX.GameDataMgr.propData.AddRewardsList(pu);
            }
            ALDAREX.FaceCenter.OpenRewardsDrawFace();
        }
        else
        {
            if (data.curTurntableIndex == 0 || data.curTurntableIndex == 7)
            {
                turnTimes = 0;
                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                for (int i = 0; i < data.curRewardUnit.ids.Length; i++)
                {
                    PropUnit pu = new PropUnit();
                    pu.id = (uint)data.curRewardUnit.ids[i];
                    pu.num = (uint)data.curRewardUnit.nums[i];
                    ALDAREX.GameDataMgr.propData.AddRewardsList(pu);
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
            else
            {
                ALDAREX.GameDataMgr.luckyDrawData.OpenLuckyDrawReward(data.curRewardUnit);
            }
        }


        // The notice is appended and the effect plays before the delay. The delayed step then
        // refreshes the panel and either asks for a continued spin (argument 2) or re-enables
        // buttons and requests info.
        data.AddNotice();
        UpdateNotice();
        PlayEffect();
        if (turnTimes>0)
        {
            delayID = BehaviourUtil.DelayCall(0.8f, () => {
                UpdatePanel(null);
                MsgRaidersTurntable.Instance.ReqTurn(2);
            });
        }
        else
        {
            delayID = BehaviourUtil.DelayCall(0.8f, () => {
                UpdatePanel(null);
                SetButtonState(true);
                MsgRaidersTurntable.Instance.ReqTurntableInfo();
            });
        }
        view.Obj_needle_go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -_cur_wai_angle));
    }

    private void SetButtonState(bool isState)
    {
        SetButtonState(view.TurnOne_sp.gameObject, isState);
        SetButtonState(view.TurnTen_sp.gameObject, isState);
        SetButtonState(view.OneRefresh_btn.gameObject, isState);
        SetButtonState(view.EightRefresh_btn.gameObject, isState);
        SetButtonState(view.Help_sp.gameObject, isState);
        SetButtonState(view.buy01_sp.gameObject, isState);
        SetButtonState(view.buy02_sp.gameObject, isState);
    }

    /// <summary>
    /// A disabled button is tinted by zeroing its red channel and loses its collider, so clicks no
    /// longer reach it; an enabled button is white.
    /// </summary>
    private void SetButtonState(GameObject go, bool isState)
    {
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    private void PlayEffect()
    {
        // Both effects move to the won slot's icon. Both are hidden first, so only one ends up
        // active: the big-prize effect for slots 0 and 7, the normal one otherwise.
        view.ui_duobaozhuanpan_putong_go.transform.localPosition = iconList[data.curTurntableIndex].mTransform.localPosition;
        view.ui_duobaozhuanpan_dajiang_bao_go.transform.localPosition = iconList[data.curTurntableIndex].mTransform.localPosition;
        view.ui_duobaozhuanpan_putong_go.SetActive(false);
        view.ui_duobaozhuanpan_dajiang_bao_go.SetActive(false);
        if (data.curTurntableIndex == 0 || data.curTurntableIndex == 7)
        {
            view.ui_duobaozhuanpan_dajiang_bao_go.SetActive(true);
        }
        else
        {
            view.ui_duobaozhuanpan_putong_go.SetActive(true);
        }
    }

    private void StartRotation(ZEvent e)
    {
        startTime = Time.time;
        Play();
        // Buttons stay disabled until the delayed follow-up after the last stop re-enables them.
        SetButtonState(false);
    }
}

/// <summary>
/// Marks one lucky-value chest. UpdateItem draws state 0 as a closed chest with a plain number,
/// state 1 as a closed chest with a green number and particles, and state 2 as an opened chest with
/// a green number.
/// </summary>
public class LuckyValueBoxItem :UI.ItemBase
{
    public const string NAME = "UI/RaidersTurntableUI/LuckyValueBoxItem.prefab";

    private UISprite boxState_sp;
    private UILabel LuckyValue_txt;
    private RaidersTurntableBoxUnit unit;
    private GameObject baoxiangps_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        LuckyValue_txt=mTransform.Find("LuckyValue_txt").GetComponent<UILabel>();
        boxState_sp= mTransform.Find("boxState/boxState_sp").GetComponent<UISprite>();
        baoxiangps_go= mTransform.Find("boxState/baoxiangps_go").gameObject;
        UIEventListener.Get(boxState_sp.gameObject).onClick = OnBoxClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        boxState_sp = null;
        LuckyValue_txt = null;
        baoxiangps_go = null;
        unit = null;
    }

    /// <summary>
    /// Appends up to three configured items, those with id above 0, to the shared box-reward data.
    /// It wires the claim button only for state 1 and disables it for state 2, then opens the
    /// common box face, which reads that data.
    /// </summary>
    public void OnBoxClick(GameObject go)
    {
        if(unit.cfg.itemId1>0)
        {
            Items _items = new Items((uint)unit.cfg.itemId1, (uint)unit.cfg.itemNum1);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(_items);
        }
        if (unit.cfg.itemId2 > 0)
        {
            Items _items = new Items((uint)unit.cfg.itemId2, (uint)unit.cfg.itemNum2);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(_items);
        }
        if (unit.cfg.itemId3 > 0)
        {
            Items _items = new Items((uint)unit.cfg.itemId3, (uint)unit.cfg.itemNum3);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(_items);
        }
        if (unit.state==1)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnClick = OnBoxRewardClick;
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(27);
        }
        else if (unit.state==2)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(28);
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = false;
        }
        ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
    }

    public void OnBoxRewardClick()
    {
        // Claims the chest by sending its id; only state-1 chests get this callback wired.
        MsgRaidersTurntable.Instance.ReqLuckyBox(unit.id);
    }

    public void UpdateItem(RaidersTurntableBoxUnit unit)
    {
        this.unit = unit;
        if(unit.state<2)
        {
            boxState_sp.spriteName = "baoxiang_guanbi";
        }
        else
        {
            boxState_sp.spriteName = "baoxiang_dakai";
        }
        boxState_sp.MakePixelPerfect();
        LuckyValue_txt.text = unit.state==0?unit.cfg.needPoint.ToString(): EString.EFormat("[00ff00]{0}[-]", unit.cfg.needPoint);
        baoxiangps_go.SetActive(unit.state == 1);
    }
}

/// <summary>
/// Adds nothing to its base; the mediator's view fields come from RaidersTurntableUIPanel.
/// </summary>
public class RaidersTurntableFaceView : RaidersTurntableUIPanel
{    
}
