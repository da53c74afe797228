/// <summary>
/// Binds the widgets of a screen with a background, a badge with a label, two group slots that each
/// have a power label, a scrolling hero list, and two corner markers. Fields are filled by path in
/// OnAwake after the base wakes, and nulled in OnDestroy after the base teardown.
/// </summary>
public class CrossArena5V5EmbattleUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BG_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject GroupSign_go;
    [UnityEngine.HideInInspector]
    public UILabel GroupSign_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject OneGroup_go;
    [UnityEngine.HideInInspector]
    public UILabel OneGroupPower_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject TwoGroup_go;
    [UnityEngine.HideInInspector]
    public UILabel TwoGroupPower_txt;
    [UnityEngine.HideInInspector]
    public UIPanel HeroList_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent HeroList_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitDownLeft_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitTopRight_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BG_go = mTransform.Find("BG_go").gameObject;
        GroupSign_go = mTransform.Find("GroupSign_go").gameObject;
        GroupSign_txt = mTransform.Find("GroupSign_go/GroupSign_txt").GetComponent<UILabel>();
        // OneGroup and TwoGroup are only path segments, and each group's slot object and power
        // label are siblings beneath them.
        OneGroup_go = mTransform.Find("OneGroup/OneGroup_go").gameObject;
        OneGroupPower_txt = mTransform.Find("OneGroup/OneGroupPower_txt").GetComponent<UILabel>();
        TwoGroup_go = mTransform.Find("TwoGroup/TwoGroup_go").gameObject;
        TwoGroupPower_txt = mTransform.Find("TwoGroup/TwoGroupPower_txt").GetComponent<UILabel>();
        HeroList_pn = mTransform.Find("HeroListGo/HeroList_pn").GetComponent<UIPanel>();
        // The wrap content must be a direct child of HeroList_pn, which itself sits under the
        // unstored HeroListGo node.
        HeroList_warp = mTransform.Find("HeroListGo/HeroList_pn/HeroList_warp").GetComponent<MUIWrapContent>();
        // The two DrapLimit objects are looked up at the root and stored as plain GameObjects, and
        // nothing here reads their positions.
        DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
        DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        BG_go = null;
        GroupSign_go = null;
        GroupSign_txt = null;
        OneGroup_go = null;
        OneGroupPower_txt = null;
        TwoGroup_go = null;
        TwoGroupPower_txt = null;
        HeroList_pn = null;
        HeroList_warp = null;
        DrapLimitDownLeft_go = null;
        DrapLimitTopRight_go = null;
    }
}
