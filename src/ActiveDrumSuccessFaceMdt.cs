/*
 * Mediator for a notice panel whose only interaction is the confirm button, which asks FaceCenter
 * to close this same panel; the drum system data is cached on init and released on destroy, and
 * opening or closing does no work.
 */
using UnityEngine;
using UI;

public class ActiveDrumSuccessFaceMdt : MediatorBase<ActiveDrumSuccessUIPanel>
{
    DrumSystemData drumSystemData;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ActiveDrumSuccessFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        drumSystemData = ALDAREX.GameDataMgr.drumSystemData;
        UIEventListener.Get(this.view.Ensure_go.gameObject, 225).onClick = delegate(GameObject value)
        {
            ALDAREX.FaceCenter.CloseActiveDrumSuccessFace();
        };
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        drumSystemData = null;
    }

    public override void OnOpen()
    {
        
    }

    public override void OnClose()
    {
        
    }
}
