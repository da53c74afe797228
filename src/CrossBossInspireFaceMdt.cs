/*
 * Handles the cross-boss inspire panel, where the player buys one or all remaining inspire boosts
 * with gold. OnOpen subscribes to the buff-info reply and the confirm event, then requests buff
 * info; OnMsgResRefUI fills costs and counts and locks the buttons at the maximum. A buy click
 * checks gold, then either sends ReqAddBuff at once or, when the shared isTipMoneySure flag is on,
 * records the choice in type and shows a confirm popup. Sure dispatches EV_CSINSPIRESUREOK, and
 * MoneySureOk turns the recorded type into the same request.
 */
using UnityEngine;
using UI;
using CEvent;

public class CrossBossInspireFaceMdt : MediatorBase<CrossBossInspireFaceView>
{
    public override PanelVO uiData
    {
        get{ return PanelData.GetPanelVO(PanelID.CrossBossInspireFace); }
    }
    /// <summary>
    /// Records which buy button started the pending purchase. Error means no button has been
    /// pressed since the panel opened or closed, and in that case MoneySureOk and SetSureUI only
    /// log.
    /// </summary>
    enum selectType
    {
        Error,
        once,
        all,
    }
    private CrossBossData data;

    private selectType type;
    public override void OnInit()
    {
        UIEventListener.Get(view.AllBtn_go).onClick = OnClickAllBtn;
        UIEventListener.Get(view.OnceBtn_go).onClick = OnClickOnceBtn;
        UIEventListener.Get(view.togBg_go).onClick = OnClickTogBg;
        UIEventListener.Get(view.dontBtn_go).onClick = OnClickDontBtn;
        UIEventListener.Get(view.sureBtn_go).onClick = OnClickSureBtn;
        UIEventListener.Get(view.Bgcollider_go).onClick = OnClickOtherArea;
    }

    public override void OnOpen()
    {
        type = selectType.Error;
        SetSureUI(false);
        data = ALDAREX.GameDataMgr.crossBossData;

        ZEventCenter.AddEventListener("EV_CSGETGUWUINFO", OnMsgResRefUI);
        ZEventCenter.AddEventListener("EV_CSINSPIRESUREOK", MoneySureOk);

        // The texts and button states are filled only in OnMsgResRefUI, when EV_CSGETGUWUINFO
        // arrives.
        MsgCrossBoss.Instance.ReqBuffInfo();
    }

    public override void OnClose()
    {
        type = selectType.Error;
        SetSureUI(false);
        ZEventCenter.RemoveEventListener("EV_CSGETGUWUINFO", OnMsgResRefUI);
        ZEventCenter.RemoveEventListener("EV_CSINSPIRESUREOK", MoneySureOk);
    }

    public override void OnDestroy()
    {      
    }

    public void OnMsgResRefUI(ZEvent ev)
    {
        // Casting ev.arg to bool throws if it is null or not a bool; the error is logged and the
        // refresh below still runs. The panel closes only when the arg is true and the maximum has
        // been reached.
        try
        {
            if (null != ev && (bool)ev.arg && data.isMaxInspire())
            {
                ALDAREX.FaceCenter.CloseCrossInspireFace();
                return;
            }
        }catch(System.Exception err)
        {
            EDebug.LogError("消息参数异常：" + err, false);
        }

        view.guWuNum_txt.text = data.curInspireTimes.ToString();
        view.attNum_txt.text = JSUtil.FormatUIString(200146, (int)data.GetInspireAttPre());            
        view.connetDes_txt.text = JSUtil.FormatUIString(200136, (int)data.GetCurInspireAttPre());
        view.goldOnceNum_txt.text = data.GetNextInspireGold().ToString();
        view.goldAllNum_txt.text = data.GetAllInspireGold().ToString();
        if(data.isMaxInspire())
        {
            // Graying the sprites and disabling both colliders at the maximum stops either button
            // from sending further buy requests.
            view.AllBtnSp.color = Color.black;
            view.AllBtnBox.enabled = false;
            view.OnceBtnSp.color = Color.black;
            view.OnceBtnBox.enabled = false;
        }else
        {
            view.AllBtnSp.color = Color.white;
            view.AllBtnBox.enabled = true;
            view.OnceBtnSp.color = Color.white;
            view.OnceBtnBox.enabled = true;
        }
    }

    public void OnClickAllBtn(GameObject go)
    {
        // Gold is checked here at click time, before the confirm popup; the confirm path in
        // MoneySureOk does not check it again.
        if(!isMoneyEnougth(data.GetAllInspireGold()))
        {
            return;
        }

		type = selectType.all;
        // isTipMoneySure lives on the shared crossBossData, not on this panel, so the player's
        // choice to skip or keep the popup carries across openings.
        if(data.isTipMoneySure)
        {
			SetSureUI(true);
            return;
        }
        // All sends 1 and Once sends 0, the same values MoneySureOk sends for the matching type.
        MsgCrossBoss.Instance.ReqAddBuff(1);
    }

    public void OnClickOnceBtn(GameObject go)
    {
        if(!isMoneyEnougth(data.GetNextInspireGold()))
        {
            return;
        }

		type = selectType.once;
		if(data.isTipMoneySure)
		{
			SetSureUI(true);
			return;
		}
        MsgCrossBoss.Instance.ReqAddBuff(0);
    }

    /// <summary>
    /// 钻石是否足够
    /// </summary>
    /// <param name="needGold">消耗</param>
    /// <returns></returns>
    public bool isMoneyEnougth(int needGold)
    {
        // On a shortage, opens a dialog whose single action opens the VIP face at page 1, and
        // returns false so the caller sends no request.
        if (ALDAREX.GameDataMgr.playerData.Gold < needGold)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20008), DialogType.None, new System.Action[] { delegate 
                {
                    ALDAREX.FaceCenter.OpenVipFace( 1);
                } }, new string[] { JSUtil.FormatUIString(1007), JSUtil.FormatUIString(1006) });
            return false;
        }
        return true;
    }

    public void MoneySureOk(ZEvent ev)
    {
        // Runs when the Sure button dispatches its event. type is not cleared after the request,
        // so it keeps the last clicked button until the panel opens or closes.
        switch (type)
        {
            case selectType.once:
                {
                    MsgCrossBoss.Instance.ReqAddBuff(0);
                    break;
                }
            case selectType.all:
                {
                    MsgCrossBoss.Instance.ReqAddBuff(1);
                    break;
                }
            case selectType.Error:
                {
                    EDebug.LogError("数据异常：type == selectType.Error ！！！", false);
                    break;
                }
        }
    }

    /// <summary>
    /// 控制弹出面板
    /// </summary>
    /// <param name="isShow"></param>
    public void SetSureUI(bool isShow)
    {
        // Hiding only toggles Tips_go, so OnClose can call this safely before data is ever used.
        view.Tips_go.SetActive(isShow);
        if (isShow)
        {
            // The check icon is shown while isTipMoneySure is false, matching OnClickTogBg.
            view.togIcon_go.SetActive(!data.isTipMoneySure);
            switch(type)
            {
                case selectType.once:
                    {
                        view.Content_txt.text = JSUtil.FormatUIString(200185, 1);
                        view.moneyNum_txt.text = data.GetNextInspireGold().ToString();
                        break;
                }
                case selectType.all:
                    {
                        // The count is the remaining purchases; for example, a maximum of 10 with
                        // 3 used shows 7.
                        view.Content_txt.text = JSUtil.FormatUIString(200185, data.maxInspireTimes - data.curInspireTimes);
                        view.moneyNum_txt.text = data.GetAllInspireGold().ToString();
                        break;
                    }
                case selectType.Error:
                    {
                       EDebug.LogError("数据异常：type == selectType.Error ！！！", false);
                        break;
                    }
            }
        }
    }
    //  勾选是否提示
    public void OnClickTogBg(GameObject go)
    {
        // Flipping this turns the confirm popup on or off for every later buy click, not just the
        // current one.
        data.isTipMoneySure = !data.isTipMoneySure;
        view.togIcon_go.SetActive(!data.isTipMoneySure);
    }

    public void OnClickSureBtn(GameObject go)
    {
        SetSureUI(false);
        // The purchase goes through the event center to MoneySureOk rather than through a direct
        // call, so it depends on the listener added in OnOpen.
        ZEventCenter.DispatchEvent(new ZEvent("EV_CSINSPIRESUREOK"));
    }

    public void OnClickDontBtn(GameObject go)
    {
        // Closes the popup without sending a request; type keeps its value until the next click,
        // open or close.
        SetSureUI(false);
    }

    //  点击其他区域
    public void OnClickOtherArea(GameObject go)
    {
        SetSureUI(false);
    }
}
