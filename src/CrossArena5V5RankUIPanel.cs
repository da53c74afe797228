/// <summary>
/// Binds a screen with three toggles, two blocks each holding a pair of labels, a scrolling list
/// inside a UIPanel, a back object and two arrow objects. OnAwake assigns all fourteen fields by
/// path after the base panel wakes, and OnDestroy sets each back to null after the base teardown. A
/// missing node makes OnAwake throw at that lookup.
/// </summary>
public class CrossArena5V5RankUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UIToggle ToggleOneRank_tog;
    [UnityEngine.HideInInspector]
    public UIToggle ToggleTwoRank_tog;
    [UnityEngine.HideInInspector]
    public UIToggle ToggleWorldRank_tog;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CoreRank_go;
    [UnityEngine.HideInInspector]
    public UILabel CoreRank_txt;
    [UnityEngine.HideInInspector]
    public UILabel CoreRankNum_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject WorldCoreRank_go;
    [UnityEngine.HideInInspector]
    public UILabel WorldCoreRank_txt;
    [UnityEngine.HideInInspector]
    public UILabel WorldCoreRankNum_txt;
    [UnityEngine.HideInInspector]
    public UIPanel CrossRank_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent CrossRank_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Back_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject LeftArrow_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject RightArrow_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // All three toggles sit under the unstored ToggleGo node and are fetched as UIToggle
        // components. GetComponent yields null if a node lacks one, and that null is stored as is.
        ToggleOneRank_tog = mTransform.Find("ToggleGo/ToggleOneRank_tog").GetComponent<UIToggle>();
        ToggleTwoRank_tog = mTransform.Find("ToggleGo/ToggleTwoRank_tog").GetComponent<UIToggle>();
        ToggleWorldRank_tog = mTransform.Find("ToggleGo/ToggleWorldRank_tog").GetComponent<UIToggle>();
        CoreRank_go = mTransform.Find("CoreRank_go").gameObject;
        CoreRank_txt = mTransform.Find("CoreRank_go/CoreRank_txt").GetComponent<UILabel>();
        CoreRankNum_txt = mTransform.Find("CoreRank_go/CoreRankNum_txt").GetComponent<UILabel>();
        // The world block repeats the layout of CoreRank_go: a root object with a text label and a
        // number label as children.
        WorldCoreRank_go = mTransform.Find("WorldCoreRank_go").gameObject;
        WorldCoreRank_txt = mTransform.Find("WorldCoreRank_go/WorldCoreRank_txt").GetComponent<UILabel>();
        WorldCoreRankNum_txt = mTransform.Find("WorldCoreRank_go/WorldCoreRankNum_txt").GetComponent<UILabel>();
        CrossRank_pn = mTransform.Find("CrossRank_pn").GetComponent<UIPanel>();
        // The wrap content must stay a direct child of CrossRank_pn for this path to resolve.
        CrossRank_warp = mTransform.Find("CrossRank_pn/CrossRank_warp").GetComponent<MUIWrapContent>();
        Back_go = mTransform.Find("Back_go").gameObject;
        // The arrow objects are found at the root, not inside the list panel.
        LeftArrow_go = mTransform.Find("LeftArrow_go").gameObject;
        RightArrow_go = mTransform.Find("RightArrow_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ToggleOneRank_tog = null;
        ToggleTwoRank_tog = null;
        ToggleWorldRank_tog = null;
        CoreRank_go = null;
        CoreRank_txt = null;
        CoreRankNum_txt = null;
        WorldCoreRank_go = null;
        WorldCoreRank_txt = null;
        WorldCoreRankNum_txt = null;
        CrossRank_pn = null;
        CrossRank_warp = null;
        Back_go = null;
        LeftArrow_go = null;
        RightArrow_go = null;
    }
}
