/*
 * Mediator for the drum purchase panel: OnInit caches drum data, wires the activate and close
 * buttons with a notify marker, and builds four attribute rows on view.itemList_go. OnOpen
 * subscribes to EV_SECOND_CONFIRM_DRUM, whose handler requests a recharge with
 * drumSystemData.rechargeID, and fills the price, rows and marker; OnClose unsubscribes. The
 * activate button only requests drum info.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UI;
using ZMG;
using CEvent;

public class DrumBuyFaceMdt:MediatorBase<DrumBuyView>
{
    private DrumBuyAttitudeItem[] itemList;
    private DrumSystemData drumSystemData;
    private NotifyItem Notify_activeDrum_ny;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.DrumBuyFace); }
    }
    
    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        drumSystemData = ALDAREX.GameDataMgr.drumSystemData;
        // The row count is fixed at four, so view.itemList_go needs at least four entries.
        itemList = new DrumBuyAttitudeItem[4];
        this.RegisterOnClickEvent();
        this.CreateAttitudeItem();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        drumSystemData = null;
        if (itemList != null)
        {
            for (int i = 0; i < itemList.Length; i++)
            {
                itemList[i].OnDestroy();
            }
            itemList = null;
        }
        // The notify item exists from OnInit onward, because it is created while the buttons are
        // wired.
        Notify_activeDrum_ny.Clear();
        Notify_activeDrum_ny = null;
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_SECOND_CONFIRM_DRUM", this.Recharge);
        this.UpdateView();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_SECOND_CONFIRM_DRUM", this.Recharge);
    }

    void RegisterOnClickEvent()
    {
        UIEventListener.Get(this.view.activeDrumBtn_go.gameObject, 225).onClick = this.OnClickActive;
        UIEventListener.Get(this.view.Button_close_go.gameObject, 225).onClick = this.OnClickClose;
        Notify_activeDrum_ny = new NotifyItem(view.Notify_activeDrumBtn_ny.transform);
    }

    void CreateAttitudeItem()
    {
        for (int i = 0; i < itemList.Length; i++)
        {
            itemList[i] = new DrumBuyAttitudeItem();
            itemList[i].OnAwake(view.itemList_go[i]);
        }
    }

	void OnClickActive(GameObject go)
	{
		MsgDrumSystem.Instance.ReqDrumInfo();
	}

	void OnClickClose(GameObject go)
	{
        ALDAREX.FaceCenter.CloseDrumBuyFace();
	}

    void Recharge(ZEvent ev)
    {
        MsgVip.Instance.ReqRecharge(drumSystemData.rechargeID);
    }

    void UpdateView()
    {
        // The price text is formatted with the rmb field of the recharge config matching
        // rechargeID.
        this.view.price_txt.text = JSUtil.FormatUIString(400189, CfgMgr.Instance.GetVipRechargeCfg((Int32)drumSystemData.rechargeID).rmb);
        List<String> list = drumSystemData.GetAttitudeInfoList(1);

        for (int i = 0; i < itemList.Length; i++)
        {
            // Rows at or past prop_num of drum config 1 are blanked; with prop_num 2, rows 0 and 1
            // show an attribute name and buy text, while rows 2 and 3 get nulls and false. Both
            // lists must hold at least prop_num entries.
            if (i >= CfgMgr.Instance.GetJuntuanZhanguCfg(1).prop_num)
            {
                itemList[i].updateView(null, null, false);
            }
            else
            {
                 itemList[i].updateView(JSUtil.GetAttributeName(list[i]), drumSystemData.GetBuyAttitudeStr(1)[i], true);
            }
        }

        // The marker shows only while the drum is not active.
        this.Notify_activeDrum_ny.SetShowState(!this.drumSystemData.IsActiveDrum);
    }
    
}
