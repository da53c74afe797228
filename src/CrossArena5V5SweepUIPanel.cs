/// <summary>
/// Caches the objects of a screen that holds a scrolling reward list, a finish marker inside the
/// same UIPanel, and three standalone objects, filling them by path on wake and clearing them on
/// destroy.
/// </summary>
public class CrossArena5V5SweepUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject PlayFast_go;
    [UnityEngine.HideInInspector]
    public UIPanel SweepReward_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent SweepReward_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject SweepFinish_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DragScroll_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Sure_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        PlayFast_go = mTransform.Find("PlayFast_go").gameObject;
        SweepReward_pn = mTransform.Find("SweepReward_pn").GetComponent<UIPanel>();
        SweepReward_warp = mTransform.Find("SweepReward_pn/SweepReward_warp").GetComponent<MUIWrapContent>();
        // SweepFinish_go is a sibling of the wrap content under SweepReward_pn, while
        // DragScroll_go below is found at the root, outside that panel.
        SweepFinish_go = mTransform.Find("SweepReward_pn/SweepFinish_go").gameObject;
        DragScroll_go = mTransform.Find("DragScroll_go").gameObject;
        Sure_go = mTransform.Find("Sure_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        PlayFast_go = null;
        SweepReward_pn = null;
        SweepReward_warp = null;
        SweepFinish_go = null;
        DragScroll_go = null;
        Sure_go = null;
    }
}
