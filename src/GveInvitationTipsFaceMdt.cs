/*
 * Mediator for the invitation tips view; it asks for one panel, takes its panel data from the
 * achievement panel entry, and every lifecycle and action method is empty.
 */
using UnityEngine;
using CEvent;

public class GveInvitationTipsFaceMdt : UI.MediatorBase<GveInvitationTipsFaceView>
{
    public override int needPanelNum
    {
        get { return 1; }
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.AchievementFace); }
    }

    public override void OnInit()
    {
    }

    public override void OnOpen() { }
    public override void OnClose() { }
    public override void OnDestroy() { }


    public void OnBreakLine() { }
    public void OpenChatFace() { }
}
