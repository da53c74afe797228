/*
 * Runs the two-tier gold purchase panel. Opening resets the fixed texts and the scroll area,
 * subscribes to three events and asks the server for the activity state. A success reply fills the
 * prices and item icons. A failure reply or the end of the activity closes the panel. Both buy
 * buttons record which tier was chosen and go through GoToBuy. GoToBuy checks the activity state,
 * the selection and the role level, then either opens the confirm panel for the first tier or
 * sends a recharge request for the second tier. OnClose removes the listeners that OnOpen added.
 */
using System;
using UnityEngine;
using ZMG;

public class GoldX5FaceMdt : UI.MediatorBase<GoldX5FaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GoldX5Face);
        }
    }

    /// <summary>
    /// Records which buy button was clicked last; None means no tier has been chosen yet.
    /// </summary>
    private enum ButtonName
    {
        None,
        FirstBuyBtn,
        SecendBuyBtn
    }

    /// <summary>
    /// Reset to None in both OnOpen and OnClose, so a tier chosen in an earlier session is not
    /// carried into the next one.
    /// </summary>
    private GoldX5FaceMdt.ButtonName CurBtn = ButtonName.None;

    /// <summary>
    /// The six values are passed in this order to SetIconSize for every visible item icon.
    /// </summary>
    private int[] iconSizeArr = new int[] { 108, 108, 128, 128, 148, 138 };
    /// <summary>
    /// Local position given to the count label of each item icon.
    /// </summary>
    private Vector3 iconNumPos = new Vector3(44.5f, -37f, 0f);

    /// <summary>
    /// Assigned from the shared game data when the state reply succeeds; GoToBuy and RefPropItem
    /// read it afterwards.
    /// </summary>
    public GoldX5Data data;

    public override void OnInit()
    {
        // Click handlers are bound once here, not on every open.
        UIEventListener.Get(view.FirstBuy_btn.gameObject).onClick = OnClickFirstBuyBtn;
        UIEventListener.Get(view.SecendBuy_btn.gameObject).onClick = OnClickSecendBuyBtn;
        UIEventListener.Get(view.close_btn.gameObject).onClick = OnClickCloseBtn;

    }

    public override void OnOpen()
    {
        CurBtn = ButtonName.None;
        ResetPanel();
        // The listeners are registered before the state request below goes out, so the reply
        // handlers are in place when it comes back.
        CEvent.ZEventCenter.AddEventListener("REQ_UPDATEGOLDX5STATUE_SUCCESS", this.UpdateStateSuccess);
        CEvent.ZEventCenter.AddEventListener("REQ_UPDATEGOLDX5STATUE_FAIL", this.UpdateStateFail);
        CEvent.ZEventCenter.AddEventListener("ONGOLDX5ACTIVITYEND", this.OnActivityEnd);
        // The activity ID is looked up by activity type, not stored on the panel.
        MsgGoldX5.Instance.ReqGoldX5State(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GoldX5));
    }

    public override void OnClose()
    {
        CurBtn = ButtonName.None;
        // Removes the same delegates that OnOpen added, so a closed panel no longer reacts to
        // state replies or to the activity ending.
        CEvent.ZEventCenter.RemoveEventListener("REQ_UPDATEGOLDX5STATUE_SUCCESS", this.UpdateStateSuccess);
        CEvent.ZEventCenter.RemoveEventListener("REQ_UPDATEGOLDX5STATUE_FAIL", this.UpdateStateFail);
        CEvent.ZEventCenter.RemoveEventListener("ONGOLDX5ACTIVITYEND", this.OnActivityEnd);
    }

    public override void OnDestroy()
    {

    }

    /// <summary>
    /// 数据刷新成功
    /// </summary>
    /// <param name="ev"></param>
    public void UpdateStateSuccess(CEvent.ZEvent ev)
    {
        data = ALDAREX.GameDataMgr.goldX5Data;
        // If the activity is no longer open, tip 4009 is shown and the panel closes before any
        // price text is filled.
        if (data.isOpenActivity() == false)
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(4009));
            OnClickCloseBtn(null);
            return;
        }

        view.Firstprice_txt.text = JSUtil.FormatUIString(200027, data.FirstBuyCfg.goldNum);
        // Prices are stored in hundredths and divided by 100.0f for display, so a price of 600 is
        // shown as 6.
        view.FirstRMB_txt.text = JSUtil.ConvertFormatUIString(200035, data.FirstBuyCfg.price / 100.0f);
        view.FirstVip_txt.text = JSUtil.FormatUIString(200028, data.FirstBuyCfg.vipEXP);

        view.Secendprice_txt.text = JSUtil.FormatUIString(200027, data.SecendBuyCfg.goldNum);
        view.SecendRMB_txt.text = JSUtil.ConvertFormatUIString(200035, data.SecendBuyCfg.price / 100.0f);
        view.SecendVip_txt.text = JSUtil.FormatUIString(200028, data.SecendBuyCfg.vipEXP);

        // Called only after data is assigned, because it reads data.propList.
        RefPropItem();
    }

    /// <summary>
    /// 界面数据刷新失败
    /// </summary>
    /// <param name="ev"></param>
    public void UpdateStateFail(CEvent.ZEvent ev)
    {
        try
        {
            // The tip is shown only when the event carries an argument; the panel closes in every
            // case.
            if (ev != null && ev.arg != null)
            {
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(200038, ev.arg));
            }
        }
        catch (Exception)
        {
            // An exception while building the tip is logged and swallowed, so the close below
            // still runs.
            EDebug.LogError(EString.EFormat("MsgID:{0}=>数据获取失败", "16051"));
        }
        OnClickCloseBtn(null);
    }

    /// <summary>
    /// 活动时间结束
    /// </summary>
    /// <param name="ev"></param>
    public void OnActivityEnd(CEvent.ZEvent ev)
    {
        OnClickCloseBtn(null);
    }

    /// <summary>
    /// 设置道具列表显示
    /// </summary>
    public void RefPropItem()
    {
        // Loops over the view's icon slots, not over the props, so props past the last slot are
        // not shown. For example, with 3 props, slots 0 to 2 are shown and slots 3 and 4 are
        // hidden.
        for (int i = 0; i < view.iconList.Count; i++)
        {
            if (i < data.propList.Count)
            {
                view.iconList[i].mTransform.gameObject.SetActive(true);
                // The callback gets the slot index back as ii and uses it for both the icon list
                // and the prop list.
                view.iconList[i].SetIconType(i, (ii) =>
                {
                    view.iconList[ii].GoodsIcon.Initialize(data.propList[ii].id);
                    view.iconList[ii].GoodsIcon.SetGoodNum(data.propList[ii].num);
					view.iconList[ii].GoodsIcon.SetTipsFace(true);
                    view.iconList[ii].GoodsIcon.SetIconSize(iconSizeArr[0], iconSizeArr[1], iconSizeArr[2], iconSizeArr[3], iconSizeArr[4], iconSizeArr[5]);
                    view.iconList[ii].GoodsIcon.SetNumLabelPos(iconNumPos.x, iconNumPos.y, iconNumPos.z);
                });
            }
            else
            {
                view.iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
        // Asks the grid to lay itself out again after slots are shown or hidden.
        view.Grid_list_grd.repositionNow = true;
    }

    /// <summary>
    /// 点击购买程度一的充值卡
    /// </summary>
    /// <param name="go"></param>
    public void OnClickFirstBuyBtn(GameObject go)
    {
        // Only records the tier; all checks happen in GoToBuy.
        CurBtn = GoldX5FaceMdt.ButtonName.FirstBuyBtn;
        GoToBuy();
    }

    /// <summary>
    /// 点击购买程度二的充值卡
    /// </summary>
    /// <param name="go"></param>
    public void OnClickSecendBuyBtn(GameObject go)
    {
        CurBtn = GoldX5FaceMdt.ButtonName.SecendBuyBtn;
        GoToBuy();
    }

    public void GoToBuy()
    {
        // Buying is allowed only while State equals LvGift.DontOpen; any other state shows tip
        // 4009 and stops.
        if (data.State != LvGift.DontOpen)
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(4009));
            return;
        }

        // Guards against a call with no tier recorded.
        if (CurBtn == ButtonName.None)
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(200036));
            return;
        }

        // The minimum role level comes from the activity config. If the player is below it, tip
        // 200037 shows the required level.
        int roleLv = CfgMgr.Instance.GetActivityCfg((int)data.activityID).roleLv;
        if (ALDAREX.GameDataMgr.playerData.Level < roleLv)
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(200037, roleLv));
            return;
        }

        // The first tier goes through the confirm panel, while the second tier sends its recharge
        // request directly.
        if (CurBtn == ButtonName.FirstBuyBtn)
        {
            ALDAREX.FaceCenter.OpenGoldX5SureFace();
        }
        else if (CurBtn == ButtonName.SecendBuyBtn)
        {
            MsgVip.Instance.ReqRecharge((uint)data.SecendBuyCfg.vip_rechargeID);
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCloseBtn(GameObject go)
    {
        // The error and activity-end paths also call this with null as the clicked object.
        ALDAREX.FaceCenter.CloseGoldX5Face();
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    public void ResetPanel()
    {
        // Sets only fixed texts; the texts that depend on data are filled when the state reply
        // succeeds.
        view.tileDes_txt.text = JSUtil.FormatUIString(200029);
        view.downDes_txt.text = JSUtil.FormatUIString(200026);
        view.Grid_list_grd.repositionNow = true;

        //ScrollView
        view.PanelInfo_pn.depth = view.depth + 1;
        // Moves the scroll panel back to its origin with no clip offset. The SpringPanel target is
        // zeroed so that a spring still running does not pull it back to the old scroll position.
        // Before this, the scroll panel's depth is set one above the view's depth.
        view.PanelInfo_pn.transform.localPosition = Vector3.zero;
        view.PanelInfo_pn.clipOffset = Vector2.zero;
        SpringPanel springPanel = view.PanelInfo_pn.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = Vector3.zero;
        }
    }


}
