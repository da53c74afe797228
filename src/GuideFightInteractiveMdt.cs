/*
 * Opens with the state given to SetData. Each UpdatePanel call releases the 3D touch lock held
 * under "LS_GUIDE_LOCK_FUN" and shows the background sprite only when the state is 0.
 */
using UI;

public class GuideFightInteractiveMdt : MediatorBase<GuideFightInteractiveLockUIPanel>
{
    private int _interactive_state;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GuideFightInteractiveFace); }
    }

    public void SetData(int interactiveState)
    {
        _interactive_state = interactiveState;
    }

    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        UpdatePanel(_interactive_state);
    }

    public void UpdatePanel(int interactiveState)
    {
        //解锁LS禁止的功能
        ZMG.GlobalGOMgr.UnLock3DTouchEvent("LS_GUIDE_LOCK_FUN");
        view.Sprite_BG_go.SetActive(interactiveState == 0);
    }

    public override void OnClose()
    {

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

}
