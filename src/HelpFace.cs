/*
 * Mediator for the help popup. OnOpen fills the title and body from the shared helpData and resets
 * the scroll view. OnClose clears that shared data, so it must be set again before the next
 * opening.
 */
using UnityEngine;

public class HelpFace : UI.MediatorBase<HelpUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HelpFace); }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = (go) => { ALDAREX.FaceCenter.CloseHelpFace(); ; };
    }

    public override void OnOpen()
    {
        var tempDepth = view.mTransform.GetComponent<UIPanel>();
        // The content panel is drawn one depth above the popup's own panel.
        view.neiRong_pn.depth = tempDepth.depth + 1;

        view.Label_tile_txt.text = ALDAREX.GameDataMgr.helpData.Tile;
        view.Label_des_txt.text = ALDAREX.GameDataMgr.helpData.File;
        // The body's collider is matched to the label's current size after the new text is set.
        view.Label_des_txt.gameObject.GetComponent<BoxCollider>().size = view.Label_des_txt.localSize;

        view.neiRong_pn.GetComponent<UIScrollView>().topSpace = 20;
        view.neiRong_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {

        ALDAREX.GameDataMgr.helpData.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
