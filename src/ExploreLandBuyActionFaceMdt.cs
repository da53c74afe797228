/*
 * Runs the explore-land purchase panel for action points, bought with gold. OnInit caches the
 * explore-land data and binds the buttons, and OnOpen fills the labels from it. A buy click checks
 * gold, adds a one-shot PT_EA_UPDATE_ACTION listener and sends the request. The reply shows a
 * message and refreshes the labels from the cached data.
 */
using UI;
using UnityEngine;
using ZMG;


//摘要：
//    购买行动力面板
public class ExploreLandBuyActionFaceMdt : MediatorBase<ExploreLandBuyActionUIPanel>
{
    /// <summary>
    /// Reference to the shared explore-land data, taken once in OnInit and read on each refresh.
    /// </summary>
    ExploreLandData data;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ExploreLandActionFace); }
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.exploreLandData;
        InitOnClick();
    }
    public override void OnOpen()
    {
        UpdateToAction();
    }
    public override void OnClose()
    {
        // Removes the buy listener if the panel closes before a reply arrives.
        CEvent.ZEventCenter.RemoveEventListener("PT_EA_UPDATE_ACTION", ResBuyAction);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #region Res
    private void ResBuyAction(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("PT_EA_UPDATE_ACTION", ResBuyAction);
        // The message shows the current actionActive value after the purchase.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(600416, BuyItemNumAct()));
        this.UpdateToAction();
    }
    #endregion

    #region Update
    private void UpdateToAction()
    {

        view.Label_action_tile_txt.text = JSUtil.FormatUIString(3262);
        view.Label_tip_txt.text = JSUtil.FormatUIString(3204);
        view.Label_dex_txt.text = JSUtil.FormatUIString(600415);

        // Shows today's purchases against the daily cap from GetDailyBugTimes.
        view.Label_buy_times_txt.text = JSUtil.FormatUIString(600414, data.curLayerInfo.todayActionBuyTimes, data.GetDailyBugTimes());
        view.Label_buy_num_txt.text = EString.EFormat("{0}", BuyItemNum());//每次购买所得
        view.Label_cost_num_txt.text = EString.EFormat("{0}", CostPrice());

        view.Sprite_icon_cost_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.GOLD).config.largeIcon;
    }

    private int CostPrice()
    {
        // Once today's purchases reach the cap, the last tier's price is shown. Otherwise the next
        // purchase's price is used: 2 bought with a cap of 5 looks up tier 3.
        if (data.curLayerInfo.todayActionBuyTimes == data.GetDailyBugTimes())
        {
            return CfgMgr.Instance.GetZCActionPriceCfg(data.curLayerInfo.todayActionBuyTimes).price;
        }
        else
        {
            return CfgMgr.Instance.GetZCActionPriceCfg(data.curLayerInfo.todayActionBuyTimes + 1).price;
        }
    }
    private int BuyItemNum()
    {
        // The amount per purchase grows with all-time purchases: 4 earlier purchases give 34.
        return data.curLayerInfo.allActionBuyTimes + 30;
    }
    private int BuyItemNumAct()
    {
        return data.curLayerInfo.actionActive;
    }
    #endregion

    private void InitOnClick()
    {
        UIEventListener.Get(view.Button_close_action_go).onClick = OnClose;
        UIEventListener.Get(view.Button_buy_go).onClick = OnCilckBuyAction;
        UIEventListener.Get(view.Button_cancel_go).onClick = OnClose;
    }
    private void OnClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseExploreLandBuyActionFace();
    }

    private void OnCilckBuyAction(GameObject go)
    {
        // Stops without sending when IsGoldFulfil reports too little gold for the shown price.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CostPrice()))
            return;

        // Listener is added before the request and removed in ResBuyAction or OnClose.
        CEvent.ZEventCenter.AddEventListener("PT_EA_UPDATE_ACTION", ResBuyAction);
        MsgExploreLand.Instance.ReqBuyAction();
    }
}
