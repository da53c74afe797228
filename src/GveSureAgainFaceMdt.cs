/*
 * Mediator for the SureAgainFace panel; it only supplies the panel data, and its lifecycle hooks
 * and both public handlers are empty.
 */
using UnityEngine;
using UI;

public class GveSureAgainFaceMdt : MediatorBase<GveSureAgainFaceView> {
    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.SureAgainFace);
        }
    }

    public override void OnInit() {
    }

    public override void OnOpen() {

    }

    public override void OnClose() {
    }

    public override void OnDestroy() {

    }

    public void OnBreakLine() {
    }

    public void OpenChatFace() {

    }

}
