/*
 * Panel view that, on awake, fills wrapContent from Grid_Others_go and scrollView from list_pn
 * when they are still null. It clears both references on destroy.
 */
using UnityEngine;

public class PeakTrialFaceView : PeakTrialUIPanel
{
    public MUIWrapContent wrapContent;
    public UIScrollView scrollView;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        if (this.wrapContent == null) { this.wrapContent = this.Grid_Others_go.GetComponent<MUIWrapContent>(); }
        if (this.scrollView == null) { this.scrollView = this.list_pn.GetComponent<UIScrollView>(); }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.wrapContent = null;
        this.scrollView = null;
    }
}
