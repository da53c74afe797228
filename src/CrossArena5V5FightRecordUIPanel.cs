/// <summary>
/// Resolves a background, two group-info objects, a UIPanel and an arrow object by path when the
/// panel wakes, and releases them after the base teardown on destroy.
/// </summary>
public class CrossArena5V5FightRecordUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject GroupInfoUp_go;
    [UnityEngine.HideInInspector]
    public UIPanel GroupInfo_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject GroupInfo_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DownArrow_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The background sits under the unstored BGGo node, so only the inner object is cached.
        bg_go = mTransform.Find("BGGo/bg_go").gameObject;
        GroupInfoUp_go = mTransform.Find("GroupInfoUp_go").gameObject;
        GroupInfo_pn = mTransform.Find("GroupInfo_pn").GetComponent<UIPanel>();
        // GroupInfo_go is found under GroupInfo_pn, so it lies inside that UIPanel's hierarchy.
        GroupInfo_go = mTransform.Find("GroupInfo_pn/GroupInfo_go").gameObject;
        DownArrow_go = mTransform.Find("DownArrow_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        bg_go = null;
        GroupInfoUp_go = null;
        GroupInfo_pn = null;
        GroupInfo_go = null;
        DownArrow_go = null;
    }
}
