/*
 * Mediator for a panel that buys and uses a non-war item in one of two variants, chosen by the int
 * passed to SetData. A value of 1 selects the small variant (price config 1023, item 1190002), and
 * any other value selects the big one (price config 1022, ItemData.BIGNONWAR). OnOpen fills the
 * price, title and quality frame for that item, then SetView shows the owned count and binds the
 * buy and use buttons. Buying and using only send MsgRob requests. The view refreshes when an
 * "EV_ROB_NONWAR_USE" or "USING_PROP" event arrives; both are registered in OnInit and removed in
 * OnDestroy.
 */
using UI;
using UnityEngine;
using ZMG;

public class RobBuyNonWarFaceMdt : MediatorBase<RobBuyNonWarFaceView>
{
    /// <summary>
    /// Number of the current item the player owns, recomputed on each SetView.
    /// </summary>
    private int ownedCount;

    /// <summary>
    /// Variant flag from SetData. It keeps its previous value (0 at first, which selects the big
    /// variant) when SetData gets no arguments.
    /// </summary>
    private int nonWar;

    /// <summary>
    /// Item config chosen in OnOpen. SetView reads it, so OnOpen has to run before an event calls
    /// SetView.
    /// </summary>
    private JSCItemCfg curItemCfg;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RobBuyNonWarFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = delegate
        {
            ALDAREX.FaceCenter.CloseRobBuyNonWarFace();
        };
        CEvent.ZEventCenter.AddEventListener("EV_ROB_NONWAR_USE", UseFinish);
        CEvent.ZEventCenter.AddEventListener("USING_PROP", UseFinish);
    }

    public override void SetData(params object[] data)
    {
        if (data != null && data.Length > 0)
        {
            nonWar = (int)data[0];
        }
    }

    private void UseFinish(CEvent.ZEvent e)
    {
        // A non-null event argument shows string 6050 for the small variant or 6049 for the big
        // one before the refresh.
        if (e.arg != null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROE_RIGHT, 0, JSUtil.FormatUIString(nonWar == 1 ? 6050 : 6049));
        }
        SetView();
    }

    public override void OnOpen()
    {
        if (nonWar == 1)
        {
            view.Label_needNum_txt.text = CfgMgr.Instance.GetAllConfigCfg(1023).int_value.ToString();
            view.Label_buying_txt.text = JSUtil.FormatUIString(6042);
            curItemCfg = CfgMgr.Instance.GetItemCfg(1190002);
            PropUnit unitCfg_1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curItemCfg.id, 0u);
            view.buying_bg_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily(unitCfg_1.Quatily);
            // Purple and orange quality also turn on the bg_liuguang_go highlight.
            if (unitCfg_1.Quatily == PROP_QUATILY.PURPLE || unitCfg_1.Quatily == PROP_QUATILY.ORANGE)
            {
                view.bg_liuguang_go.gameObject.SetActive(true);
            }
            else
            {
                view.bg_liuguang_go.gameObject.SetActive(false);
            }
        }
        else
        {
            view.Label_needNum_txt.text = CfgMgr.Instance.GetAllConfigCfg(1022).int_value.ToString();
            view.Label_buying_txt.text = JSUtil.FormatUIString(6041);
            curItemCfg = CfgMgr.Instance.GetItemCfg((int)ItemData.BIGNONWAR);
            PropUnit unitCfg_2 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curItemCfg.id, 0u);
            view.buying_bg_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily(unitCfg_2.Quatily);
            if (unitCfg_2.Quatily == PROP_QUATILY.PURPLE || unitCfg_2.Quatily == PROP_QUATILY.ORANGE)
            {
                view.bg_liuguang_go.gameObject.SetActive(true);
            }
            else
            {
                view.bg_liuguang_go.gameObject.SetActive(false);
            }
        }
        SetView();
    }

    private void SetView()
    {
        ownedCount = 0;
        view.Button_willbuy_sp.spriteName = curItemCfg.icon;
        PropUnit unitCfg = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curItemCfg.id, 0u);
        ownedCount = (int)unitCfg.num;
        if (nonWar == 1)
        {
            // The buy click is rebound on every refresh to the handler for the current variant.
            UIEventListener.Get(view.Button_willbuy_btn.gameObject).onClick = BuySmallNonWar;
        }
        else
        {
            UIEventListener.Get(view.Button_willbuy_btn.gameObject).onClick = BuyBigNonWar;
        }
        // Example: owning 3 enables the use button and shows 3 in white. Owning 0 disables it and
        // shows 0 in red.
        if (ownedCount > 0)
        {
            view.Button_useNonWar_btn.isEnabled = true;
            view.Button_useNonWar_btn.SetState(UIButtonColor.State.Normal, true);
            view.Label_had_txt.text = JSUtil.FormatUIString(6040, JSUtil.GetWhiteTxt(ownedCount.ToString()));
            UIEventListener.Get(view.Button_useNonWar_btn.gameObject).onClick = UseNonWar;
        }
        else
        {
            view.Button_useNonWar_btn.SetState(UIButtonColor.State.Disabled, true);
            view.Button_useNonWar_btn.isEnabled = false;
            view.Label_had_txt.text = JSUtil.FormatUIString(6040, JSUtil.GetRedTxt(ownedCount.ToString()));
        }
    }

    public void BuyBigNonWar(GameObject obj)
    {
        // The gold check uses the same config price that OnOpen displays. Too little gold shows
        // string 20008 and sends nothing.
        int payNum = CfgMgr.Instance.GetAllConfigCfg(1022).int_value;
        if (ALDAREX.GameDataMgr.playerData.Gold < payNum)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROE_RIGHT, 0, JSUtil.FormatUIString(20008));
            return;
        }
        // The request carries the variant flag, not the item id.
        MsgRob.Instance.ReqRobBuyNonWar((uint)nonWar);
    }

    public void BuySmallNonWar(GameObject obj)
    {
        int payNum = CfgMgr.Instance.GetAllConfigCfg(1023).int_value;
        if (ALDAREX.GameDataMgr.playerData.Gold < payNum)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROE_RIGHT, 0, JSUtil.FormatUIString(20008));
            return;
        }
        MsgRob.Instance.ReqRobBuyNonWar((uint)nonWar);
    }

    private void UseNonWar(GameObject obj)
    {
        // Use also sends only the variant flag. The view updates when the use event comes back.
        MsgRob.Instance.ReqRobNonWarUse((uint)nonWar);
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        CEvent.ZEventCenter.RemoveEventListener("USING_PROP", UseFinish);
        CEvent.ZEventCenter.RemoveEventListener("EV_ROB_NONWAR_USE", UseFinish);
        base.OnDestroy();
    }
}
