/*
 * Mediator for the slim-success popup. It fills the old, new and change values on open and closes
 * itself once CloseCDTime has passed. OnOpen records the server time and registers for per-frame
 * updates and a refresh event. The refresh event reruns close and open, which redraws the popup
 * and restarts the timer. ZUpdate closes the panel when the elapsed server time reaches the limit
 * while the state is Opening.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class HallowsSlimSuccesFaceMdt : MediatorBase<HallowsSlimSuccesView>, IZUpdate
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HallowsSlimSuccessFace); } }

    public override int needPanelNum { get { return 1; } }

    public override void OnInit()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnOpen()
    {
        this.currentPanelState = PanelState.Opening;
        currentTime = TimeMgr.serverTime;
        ZEventCenter.AddEventListener("EV_SLIM_SUCCESSPANEL_UPDATE", ClickUpDatePanel);
        AllUpdate.AddUpdate(this);
        UpdateView();
    }
    
    public override void OnClose()
    {
        this.currentPanelState = PanelState.Close;
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_SLIM_SUCCESSPANEL_UPDATE", ClickUpDatePanel);
    }

    public override void SetData(params object[] datas)
    {
    }

    private void ClickUpDatePanel(ZEvent ev)
    {
        // Closing first removes the listener and the update registration, so reopening does not
        // register them twice.
        this.OnClose();
        this.OnOpen();
    }

    private void UpdateView()
    {
        ALDAREX.GameDataMgr.hallowsData.SetHallowSlimValueChangeStr(view.Label_OldValue_txt, view.Label_NowValue_txt, view.Label_ChangeValue_txt, view.spList);
    }

    #region IZUpdate implementation

    public enum PanelState
    {
        Close,
        Opening
    }

    private double CloseCDTime = 2f;
    private double currentTime = 0;
    public PanelState currentPanelState;
    private bool IsClose = false;

    public void ZUpdate()
    {
        // For example, if opened at server time 100, the popup closes on the first update at or
        // after 102.
        IsClose = TimeMgr.serverTime - currentTime >= CloseCDTime ? true : false;
        if (currentPanelState == PanelState.Opening && IsClose)
        {
            ALDAREX.FaceCenter.CloseHallowsSlimSuccessFace();
        }
    }
    #endregion
}
