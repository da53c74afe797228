/*
 * Runs the confirm panel opened by the first-tier buy button. The sure button sends a recharge
 * request for the first tier. The button bound to quxiaobtn_go sends one for the second tier. The
 * panel closes when a buy push, a pay failure or a pay success event arrives.
 */
using UnityEngine;
using ZMG;

public class GoldX5SureFaceMdt : UI.MediatorBase<GoldX5SureFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GoldX5SureFace);
        }
    }

    private GoldX5Data data;

    public override void OnInit()
    {
        // The sure button requests the first-tier recharge, and the button from quxiaobtn_go
        // requests the second-tier recharge rather than just closing; its label is filled with the
        // second-tier price.
        UIEventListener.Get(view.surebtn_go).onClick = this.OnClickFirstBuyBtn;
        UIEventListener.Get(view.quxiaobtn_go).onClick = this.OnClickSecendBuyBtn;
        UIEventListener.Get(view.CloseBtn_go).onClick = this.OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        // Data is read before ResetPanel, because ResetPanel reads it.
        data = ALDAREX.GameDataMgr.goldX5Data;
        ResetPanel();
        CEvent.ZEventCenter.AddEventListener("PUSHGOLDX5BUYOK", this.GoldX5ResOK);
        // Pay failure and pay success use the same handler as the buy push, so the panel closes
        // whatever the result.
        CEvent.ZEventCenter.AddEventListener("EV_OnPayFail", this.GoldX5ResOK);
        CEvent.ZEventCenter.AddEventListener("EV_OnPaySuccess", this.GoldX5ResOK);
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("PUSHGOLDX5BUYOK", this.GoldX5ResOK);
        CEvent.ZEventCenter.RemoveEventListener("EV_OnPayFail", this.GoldX5ResOK);
        CEvent.ZEventCenter.RemoveEventListener("EV_OnPaySuccess", this.GoldX5ResOK);
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    /// <param name="ev"></param>
    public void GoldX5ResOK(CEvent.ZEvent ev)
    {
        OnClickCloseBtn(null);
    }

    /// <summary>
    /// 点击第一个购买充值卡按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnClickFirstBuyBtn(GameObject go)
    {
        MsgVip.Instance.ReqRecharge((uint)data.FirstBuyCfg.vip_rechargeID);
    }

    /// <summary>
    /// 点击第二个购买充值卡按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnClickSecendBuyBtn(GameObject go)
    {
        MsgVip.Instance.ReqRecharge((uint)data.SecendBuyCfg.vip_rechargeID);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGoldX5SureFace();
    }

    /// <summary>
    /// 重置静态界面
    /// </summary>
    public void ResetPanel()
    {
        // When the activity is closed the panel closes here, but OnOpen still adds its listeners
        // after this method returns.
        if (data.isOpenActivity() == false)
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(4009));
            OnClickCloseBtn(null);
            return;
        }

        view.tiletxt_txt.text = JSUtil.FormatUIString(1000);
        // Prices are in hundredths and divided by 100.0f for display, the same as on the purchase
        // panel.
        view.topTips_txt.text = JSUtil.ConvertFormatUIString(200031, data.FirstBuyCfg.price / 100.0f);
        view.surebtntxt_txt.text = JSUtil.ConvertFormatUIString(200034, data.FirstBuyCfg.price / 100.0f);
        view.contentTips_txt.text = JSUtil.ConvertFormatUIString(200032, data.SecendBuyCfg.price / 100.0f);
        view.cancelbtntxt_txt.text = JSUtil.ConvertFormatUIString(200033, data.SecendBuyCfg.price / 100.0f);

        //ScrollView
        view.PanelTips_pn.depth = view.depth + 1;
        // Resets the tip scroll area the same way as the purchase panel does: origin, zero clip
        // offset, and the spring target zeroed.
        view.PanelTips_pn.transform.localPosition = Vector3.zero;
        view.PanelTips_pn.clipOffset = Vector2.zero;
        SpringPanel springPanel = view.PanelTips_pn.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = Vector3.zero;
        }
    }

}
