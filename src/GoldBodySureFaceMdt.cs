/*
 * Drives the statue confirmation dialog, which either buys a statue or switches to one already
 * owned. OnInit subscribes to the server reply events and wires the three buttons. OnOpen reads
 * unit's state to choose Buy or ChangeEquip mode, then builds the tip text by comparing unit's
 * attack with the equipped or the highest entry. The confirm button checks the balance, sends the
 * request and blocks further clicks until EV_CLICKOK arrives, which also closes the dialog. unit,
 * equipUnit and maxUnit must be set before the dialog opens.
 */
using CEvent;
using UI;
using ZMG;

public class GoldBodySureFaceMdt : MediatorBase<GoldBodySureFaceView>
{
    /// <summary>
    ///神像Unit
    /// </summary>
    public GoldenBodyData unit;
    /// <summary>
    ///正在装备的神像Unit
    /// </summary>
    public GoldenBodyData equipUnit;
    /// <summary>
    ///当前最高品质的神像unit
    /// </summary>
    public GoldenBodyData maxUnit;

    /// <summary>
    /// isClickOk guards the confirm button against repeated requests; isBuyReq marks the last
    /// request as a purchase so equip replies stay silent.
    /// </summary>
    private bool isBuyOk = false;
    private bool isEquip = false;
    private bool isClickOk = true;
    private bool isBuyReq = false;
    /// <summary>
    /// Button captions for the low-copper dialog, built once when the mediator is created.
    /// </summary>
    private string[] str = new string[] { JSUtil.FormatUIString(1007), JSUtil.FormatUIString(1006) };
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GoldBodySureFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    private BuyOrEquip state;
    private enum BuyOrEquip
    {
        Error,
        Buy,
        ChangeEquip,
    }


    public override void OnInit()
    {
        ZEventCenter.AddEventListener("EV_RES_BUY_GOLDBODY", OnBuyOk);
        ZEventCenter.AddEventListener("EV_RES_EQUIP_GOLDBODY", OnEquipOk);
        ZEventCenter.AddEventListener("EV_RES_BUY_GOLDBODYFAIL", OnBuyFail);
        ZEventCenter.AddEventListener("EV_RES_EQUIP_GOLDBODYFAIL", OnEquipFail);
        ZEventCenter.AddEventListener("EV_CLICKOK", OnClickOK);
        UIEventListener.Get(view.surebtn_go, 225).onClick = OnClickSureBtn;
        UIEventListener.Get(view.quxiaobtn_go, 225).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.CloseBtn_go, 225).onClick = OnClickCloseBtn;
    }


    public override void OnOpen()
    {
        ResetPanel();
        isEquip = unit.State == GoldenBodyState.Equiping;
        isBuyOk = unit.State == GoldenBodyState.BuyOK;
        // BuyOK maps to ChangeEquip, Equiping to Error and any other state to Buy; in Error mode
        // only a log is written and the confirm button sends no request.
        state = isBuyOk ? BuyOrEquip.ChangeEquip : (isEquip ? BuyOrEquip.Error : BuyOrEquip.Buy);
        GetTips(state == BuyOrEquip.ChangeEquip);
        if (state == BuyOrEquip.Error)
        {
            EDebug.LogError("数据状态有误，请检查消息- Response15803 - herosList被赋值是否正常");
        }
    }


    public void ResetPanel()
    {
        view.surebtntxt_txt.text = JSUtil.FormatUIString(23);
        view.cancelbtntxt_txt.text = JSUtil.FormatUIString(24);
        // The tips panel is placed one depth above this view.
        JSUtil.ResetPanel(view.PanelTips_pn, view.depth + 1);
    }

    /// <summary>
    ///提示文字组装
    /// </summary>
    public void GetTips(bool isChangeEquip)
    {
        view.tiletxt_txt.text = JSUtil.FormatUIString(isChangeEquip ? 60311 : 60310);
        // A missing entry counts as attack -1, so any unit attack of -1 or more takes the first
        // message. Example: buying with unit attack 100 against maxUnit attack 150 gives 100 < 150
        // and picks 60315 with both entries' grade names.
        int curEquipMaxAtt = null == equipUnit ? -1 : equipUnit.cfg.att;
        int atMaxUnitAtt = null == maxUnit ? -1 : maxUnit.cfg.att;
        int shouldMaxAtt = isChangeEquip ? curEquipMaxAtt : atMaxUnitAtt;
        if (unit.cfg.att >= shouldMaxAtt)
        {
            view.tipstxt_txt.text = JSUtil.FormatUIString(isChangeEquip ? 60312 : 60313, unit.cfg.statue_pinzhi1name, unit.cfg.statue_pinzhi2name);
        }
        else
        {
            view.tipstxt_txt.text = JSUtil.FormatUIString(isChangeEquip ? 60314 : 60315, unit.cfg.statue_pinzhi1name, unit.cfg.statue_pinzhi2name,
                isChangeEquip ? equipUnit.cfg.statue_pinzhi1name : maxUnit.cfg.statue_pinzhi1name,
                isChangeEquip ? equipUnit.cfg.statue_pinzhi2name : maxUnit.cfg.statue_pinzhi2name,
                unit.cfg.statue_pinzhi1name, unit.cfg.statue_pinzhi2name);
        }
    }
    public override void OnClose()
    {
        view.tiletxt_txt.text
            = view.tipstxt_txt.text
            = view.surebtntxt_txt.text
            = view.cancelbtntxt_txt.text
            = "";
        // Only the mode flags are cleared; isClickOk and isBuyReq carry over to the next opening.
        isBuyOk = false;
        isEquip = false;
    }


    public override void OnDestroy()
    {
        // Each listener added in OnInit is removed with the same handler.
        unit = null;
        ZEventCenter.RemoveEventListener("EV_RES_BUY_GOLDBODY", OnBuyOk);
        ZEventCenter.RemoveEventListener("EV_RES_EQUIP_GOLDBODY", OnEquipOk);
        ZEventCenter.RemoveEventListener("EV_RES_BUY_GOLDBODYFAIL", OnBuyFail);
        ZEventCenter.RemoveEventListener("EV_RES_EQUIP_GOLDBODYFAIL", OnEquipFail);
        ZEventCenter.RemoveEventListener("EV_CLICKOK", OnClickOK);
    }
    public void OnClickSureBtn(UnityEngine.GameObject go)
    {
        // After the first click isClickOk stays false until EV_CLICKOK arrives or a balance or
        // item check fails, so repeated taps show a float text instead of sending again.
        if (isClickOk)
        {
            isClickOk = false;
            if (state == BuyOrEquip.ChangeEquip)
            {
                isBuyReq = false;
                MsgGoldBody.Instance.ReqEquipGoldBody((uint)unit.cfg.id);
            }
            if (state == BuyOrEquip.Buy)
            {
                // Item 4000026 is paid from the prop count and copper from the player's balance;
                // any other item id only shows a float text and sends nothing.
                if (unit.cfg.itemid == 4000026)
                {
                    PropUnit curUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(4000026);
                    // A short balance re-enables the button, closes this dialog and opens the shop
                    // entry instead.
                    if (curUnit.num < unit.cfg.num)
                    {
                        isClickOk = true;
                        OnClickCloseBtn(null);
                        ALDAREX.FaceCenter.OpenBuyShopFace(new GoodInfo { goodID = 109, canShop = 1, leftTimes = -1 });
                        return;
                    }
                }
                else if (unit.cfg.itemid == ItemData.COPPERID)
                {
                    if ((int)ALDAREX.GameDataMgr.playerData.Copper < unit.cfg.num)
                    {
                        isClickOk = true;
                        OnClickCloseBtn(null);
                        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20007), DialogType.None, new System.Action[] { () => { ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER, 287); } }, str);
                        return;
                    }
                }
                else
                {
                    isClickOk = true;
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(200013, unit.cfg.itemid));
                    return;
                }
                // Set before sending so that OnEquipOk and OnEquipFail stay silent for this
                // purchase.
                isBuyReq = true;
                // Buy and equip together when there is no highest entry or unit's attack is at
                // least maxUnit's; otherwise only buy. Example: attack 200 against 150 also
                // equips, while 120 against 150 only buys.
                if (maxUnit == null)
                {
                    MsgGoldBody.Instance.ReqBuyAndEquip((uint)unit.cfg.id);
                }
                else
                {
                    if (unit.cfg.att >= maxUnit.cfg.att)
                    {
                        MsgGoldBody.Instance.ReqBuyAndEquip((uint)unit.cfg.id);
                    }
                    else
                    {
                        MsgGoldBody.Instance.ReqBuyGoldBody((uint)unit.cfg.id);
                    }
                }

            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(50124));
        }

    }

    /// <summary>
    /// Reports success with the price and a currency name chosen by unit's item id.
    /// </summary>
    public void OnBuyOk(ZEvent ev)
    {
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(6055) + "，" + JSUtil.FormatUIString(60317, unit.cfg.itemid == 4000026 ? JSUtil.FormatUIString(50088) : JSUtil.FormatUIString(60321), unit.cfg.num));
    }


    public void OnBuyFail(ZEvent ev)
    {
        string str = "";
        if (ev.arg != null)
        {
            // arg is unboxed as int, so any other boxed type throws. Status 0 and 2 have their own
            // texts and anything above 10 shows the code; 1, 3 to 10 and negatives leave only the
            // prefix.
            int _status = (int)ev.arg;
            switch (_status)
            {
                case 0:
                    str = JSUtil.FormatUIString(60322);
                    break;
                case 2:
                    str = JSUtil.FormatUIString(60323);
                    break;
                default:
                    if (_status > 10)
                    {
                        str = JSUtil.FormatUIString(60325, ev.arg);
                    }
                    break;
            }
        }
        else
        {
            str = "Purchase status is null";
        }
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(60320) + str);
    }
    public void OnEquipOk(ZEvent ev)
    {
        // Silent after a purchase request, which OnBuyOk or OnBuyFail already reports.
        if (!isBuyReq)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(60318));
        }
    }

    public void OnEquipFail(ZEvent ev)
    {
        if (!isBuyReq)
        {
            string str = "";
            if (ev.arg != null)
            {
                // Unboxed as uint here, unlike the int in OnBuyFail; status 0 and 1 have their own
                // texts, anything above 10 shows the code, and 2 to 10 leave only the prefix.
                uint _status = (uint)ev.arg;
                switch (_status)
                {
                    case 0:
                        str = JSUtil.FormatUIString(60324);
                        break;
                    case 1:
                        str = JSUtil.FormatUIString(60322);
                        break;
                    default:
                        if (_status > 10)
                        {
                            str = JSUtil.FormatUIString(60325, ev.arg);
                        }
                        break;
                }
            }
            else
            {
                str = "Switch status is null";
            }
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(60319) + str);
        }
    }
    /// <summary>
    /// Besides the failed balance and item checks, this is the only place that re-enables the
    /// confirm button.
    /// </summary>
    public void OnClickOK(ZEvent ev)
    {
        isClickOk = true;
        ALDAREX.FaceCenter.CloseGoldBodySureFace();
    }
    /// <summary>
    /// Closes without touching isClickOk.
    /// </summary>
    public void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseGoldBodySureFace();
    }
}
