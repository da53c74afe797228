/*
 * Drives the level-limited gift purchase popup. OnOpen resets the scroll panel, subscribes to the
 * frame update and three events, and then requests the gift state for data.activityID. Nothing is
 * drawn until REQ_UPDATESTATUE_SUCCESS arrives. Its handler closes the panel if config or info is
 * missing, if the state is not Opening or if the end time has passed, and otherwise fills in the
 * texts and prop icons. ZUpdate refreshes the countdown on every frame while the panel is open and
 * asks for the remaining time again once a fixed gap has passed since data.lastReqTime. OnClose
 * removes each subscription that OnOpen added.
 */
using UnityEngine;
using UI;
using Ixlarel.Asset;
using ZMG;
using CEvent;

public class LimitLvBuyingFaceMdt : MediatorBase<LimitLvBuyingFaceView>, IZUpdate
{
    public LimitLvBuyingData data;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LimitLvBuyingFace);
        }
    }
    public override int needPanelNum { get { return 2 ; } }
    public override void OnInit()
    {
        // Handlers are bound once in OnInit; OnOpen and OnClose only manage events and updates, so
        // a reopened panel reuses these listeners.
        UIEventListener.Get(view.buy_btn.gameObject).onClick = OnClickBuyBtn;
        UIEventListener.Get(view.close_btn.gameObject).onClick = OnClickCloseBtn;
    }
	
	public override void OnOpen()
    {
        ResetPanel();
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener((string)PanelEventID.REQ_UPDATESTATUE_SUCCESS, UpdateStatueSuccess);
		ZEventCenter.AddEventListener((string)PanelEventID.REQ_UPDATESTATUE_FAIL, UpdateStatueFail);
        ZEventCenter.AddEventListener((string)PanelEventID.ONACTIVITYEND, OnActivityEnd);
        // data is assigned after the request setup but before the request is sent, so the event
        // handlers and ZUpdate see the shared limitLvBuyingData instance.
        data = ALDAREX.GameDataMgr.limitLvBuyingData;
        MsgLimitLvGift.Instance.ReqLimitLvGiftState(data.activityID);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener((string)PanelEventID.REQ_UPDATESTATUE_SUCCESS, UpdateStatueSuccess);
        ZEventCenter.RemoveEventListener((string)PanelEventID.REQ_UPDATESTATUE_FAIL, UpdateStatueFail);
        ZEventCenter.RemoveEventListener((string)PanelEventID.ONACTIVITYEND, OnActivityEnd);
    }

    public override void OnDestroy()
    {
    }

	public void UpdateStatueSuccess(ZEvent ev)
    {
        // Re-reads the shared data object, because the server reply may have updated it since
        // OnOpen.
        data = ALDAREX.GameDataMgr.limitLvBuyingData;
        if (data.Cfg == null || data.info == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200023));
            EDebug.LogError("提示数据异常，关闭界面");
            OnClickCloseBtn(null);
            return;
        }

        // Any state other than LvGift.Opening closes the panel, so only an open, unbought gift is
        // ever shown.
        if(data.State != LvGift.Opening)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200024));
            EDebug.LogError("您已购买此商品：" + data.State);
            OnClickCloseBtn(null);
            return;
        }
        if(data.endTime <= TimeMgr.serverTime)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(4009));
            EDebug.LogError(EString.EFormat("活动已结束endTime：（时间戳异常）{0}当前时间戳：{1}", data.endTime, TimeMgr.serverTime));
            OnClickCloseBtn(null);
            return;
        }
        view.LvDes_txt.text = JSUtil.FormatUIString(60273, data.Cfg.level);
        // Prices are divided by 100 for display, so a basic_price of 1999 is formatted as 19.99.
        view.oldprice_txt.text = JSUtil.ConvertFormatUIString(60271, data.Cfg.basic_price / 100f);
        view.curprice_txt.text = JSUtil.ConvertFormatUIString(60272, data.Cfg.price / 100f);
        view.activityDes_txt.text = JSUtil.FormatUIString(60273, data.Cfg.Des);
        view.OtherDes_txt.text = JSUtil.FormatUIString(200022);
        RefPropItem();
    }

    //生成物品
    public void RefPropItem()
    {
        // view.iconList always has five slots. The first propList.Count slots are shown and
        // filled, and the rest are hidden, so any props beyond the fifth are not displayed.
        for (int i = 0; i < view.iconList.Count; i++)
        {
            if (i < data.propList.Count)
            {
                view.iconList[i].mTransform.gameObject.SetActive(true);
                // The delegate receives the slot index and reads data.propList when SetIconType
                // invokes it, not when the delegate is created.
                view.iconList[i].SetIconType(i, delegate (int ii)
                {
                    view.iconList[ii].GoodsIcon.Initialize(data.propList[ii].id);
                    view.iconList[ii].GoodsIcon.SetGoodNum(data.propList[ii].num);
                    view.iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                view.iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
        // Asks the grid to lay itself out again after slots were shown or hidden.
        view.Grid_list_grd.repositionNow = true;
    }

    public void OnClickBuyBtn(GameObject go)
    {
        // The end time and state are checked again at click time, because either may have changed
        // after the panel was drawn.
        if (data.endTime <= TimeMgr.serverTime)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(4009));
            return;
        }
        if (data.State != LvGift.Opening)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(7009)); 
            return;
        }
        MsgVip.Instance.ReqRecharge((uint)data.VipRechargeID);
    }

    //获取状态失败
    public void UpdateStatueFail(ZEvent ev)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200023));
        OnClickCloseBtn(null);
    }

    //关闭界面
    public void OnActivityEnd(ZEvent ev)
    {
        OnClickCloseBtn(null);
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLimitLvBuyingFace();
    }

    public void ZUpdate()
    {
        // data stays null until the first OnOpen assigns it, so this guard skips the countdown
        // until then.
        if (data != null)
        {
            // Shows the remaining time and clamps it at zero after the end: endTime 1000 with
            // serverTime 940 displays 60, and serverTime 1010 displays 0.
            view.Time_txt.text = JSUtil.FormatUIString(50080, JSUtil.FormatStrTime(data.endTime >= TimeMgr.serverTime ? (int)(data.endTime - TimeMgr.serverTime) : 0));
            data.UpdateTime();

            // Once serverTime is 307 or more past data.lastReqTime, this sends ReqDownTime on
            // every frame until lastReqTime changes.
            if (TimeMgr.serverTime - data.lastReqTime >= 307)
            {
                MsgLimitLvGift.Instance.ReqDownTime(data.openingID, data.activityID);
            }
        }
    }

    public void ResetPanel()
    {
        view.Grid_list_grd.repositionNow = true;
        // Places the info panel one depth above the view so that it draws on top.
        view.PanelInfo_pn.depth = view.depth + 1;
        view.PanelInfo_pn.transform.localPosition = Vector3.zero;
        view.PanelInfo_pn.clipOffset = Vector2.zero;
        SpringPanel sp = view.PanelInfo_pn.GetComponent<SpringPanel>();
        if (sp != null)
        {
            // Moves the SpringPanel target to the origin as well; otherwise a spring still in
            // progress would pull the panel back to its old scroll position.
            sp.target = Vector3.zero;
        }
    }
}
