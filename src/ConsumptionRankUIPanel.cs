/// <summary>
/// Caches references to the widgets of a screen split into four blocks. The left-top block has two
/// buttons, a time label and a scrolling list. The left-down block holds three labels. The
/// right-top block has a second scrolling list. The right-down block has title and count labels,
/// two button objects with labels, and an item area, and one more object sits at the panel root.
/// OnAwake fills every field from fixed child paths after the base panel wakes, and OnDestroy nulls
/// them all after the base teardown, so the fields are only usable between those two calls.
/// </summary>
public class ConsumptionRankUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_LeftTop_go;
    [UnityEngine.HideInInspector]
    public UIButton Button_Refresh_btn;
    [UnityEngine.HideInInspector]
    public UIButton Button_Introduce_btn;
    [UnityEngine.HideInInspector]
    public UILabel TimeLabel_txt;
    [UnityEngine.HideInInspector]
    public UIPanel RechargeRanking_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent Grid_RechargeRanking_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_LeftDown_go;
    [UnityEngine.HideInInspector]
    public UILabel TotalIntegral_txt;
    [UnityEngine.HideInInspector]
    public UILabel MyRanking_txt;
    [UnityEngine.HideInInspector]
    public UILabel Note_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_RightTop_go;
    [UnityEngine.HideInInspector]
    public UIPanel RankingReward_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent Grid_RankingReward_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_RightDown_go;
    [UnityEngine.HideInInspector]
    public UILabel TitleLabel_txt;
    [UnityEngine.HideInInspector]
    public UILabel NowRanking_txt;
    [UnityEngine.HideInInspector]
    public UILabel Nowfrequency_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oneBtn_go;
    [UnityEngine.HideInInspector]
    public UILabel once_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject tenBtn_go;
    [UnityEngine.HideInInspector]
    public UILabel ten_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject SelectIcon_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject UIEffectCur_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject UIEffectAll_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject itemTable_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject NationalMap_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Base initialization runs before the lookups, all of which go through mTransform.
        base.OnAwake(viewGO);
        // Each block root is kept as a field alongside its children, yet children are still looked
        // up by full path from mTransform, not from the stored root. Reordering these lines
        // therefore changes nothing unless a lookup throws.
        Obj_LeftTop_go = mTransform.Find("Obj_LeftTop_go").gameObject;
        Button_Refresh_btn = mTransform.Find("Obj_LeftTop_go/Button_Refresh_btn").GetComponent<UIButton>();
        Button_Introduce_btn = mTransform.Find("Obj_LeftTop_go/Button_Introduce_btn").GetComponent<UIButton>();
        TimeLabel_txt = mTransform.Find("Obj_LeftTop_go/TimeLabel_txt").GetComponent<UILabel>();
        RechargeRanking_pn = mTransform.Find("Obj_LeftTop_go/RechargeRanking_pn").GetComponent<UIPanel>();
        // The wrap content sits directly under the UIPanel node found on the line above, and both
        // scrolling lists in this panel follow that panel-then-child layout.
        Grid_RechargeRanking_warp = mTransform.Find("Obj_LeftTop_go/RechargeRanking_pn/Grid_RechargeRanking_warp").GetComponent<MUIWrapContent>();
        Obj_LeftDown_go = mTransform.Find("Obj_LeftDown_go").gameObject;
        TotalIntegral_txt = mTransform.Find("Obj_LeftDown_go/TotalIntegral_txt").GetComponent<UILabel>();
        MyRanking_txt = mTransform.Find("Obj_LeftDown_go/MyRanking_txt").GetComponent<UILabel>();
        Note_txt = mTransform.Find("Obj_LeftDown_go/Note_txt").GetComponent<UILabel>();
        Obj_RightTop_go = mTransform.Find("Obj_RightTop_go").gameObject;
        RankingReward_pn = mTransform.Find("Obj_RightTop_go/RankingReward_pn").GetComponent<UIPanel>();
        Grid_RankingReward_warp = mTransform.Find("Obj_RightTop_go/RankingReward_pn/Grid_RankingReward_warp").GetComponent<MUIWrapContent>();
        Obj_RightDown_go = mTransform.Find("Obj_RightDown_go").gameObject;
        // CenterPanel and itemPanel are intermediate nodes that only appear in paths, and no field
        // holds them.
        TitleLabel_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/TitleLabel_txt").GetComponent<UILabel>();
        NowRanking_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/NowRanking_txt").GetComponent<UILabel>();
        Nowfrequency_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/Nowfrequency_txt").GetComponent<UILabel>();
        oneBtn_go = mTransform.Find("Obj_RightDown_go/CenterPanel/oneBtn_go").gameObject;
        // Button labels are children of their button objects, so moving a label out from under its
        // button breaks this path even if the button path still resolves.
        once_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/oneBtn_go/once_txt").GetComponent<UILabel>();
        tenBtn_go = mTransform.Find("Obj_RightDown_go/CenterPanel/tenBtn_go").gameObject;
        ten_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/tenBtn_go/ten_txt").GetComponent<UILabel>();
        SelectIcon_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go").gameObject;
        // Both effect objects hang under SelectIcon_go, so deactivating that parent also
        // deactivates them in the hierarchy.
        UIEffectCur_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go/UIEffectCur_go").gameObject;
        UIEffectAll_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go/UIEffectAll_go").gameObject;
        itemTable_go = mTransform.Find("Obj_RightDown_go/itemPanel/itemTable_go").gameObject;
        // Found from the panel root, outside the four blocks.
        NationalMap_go = mTransform.Find("NationalMap_go").gameObject;
    }

    public override void OnDestroy()
    {
        // Teardown mirrors OnAwake: the base runs first, then each cached reference is cleared so
        // no field keeps pointing at destroyed objects.
        base.OnDestroy();
        Obj_LeftTop_go = null;
        Button_Refresh_btn = null;
        Button_Introduce_btn = null;
        TimeLabel_txt = null;
        RechargeRanking_pn = null;
        Grid_RechargeRanking_warp = null;
        Obj_LeftDown_go = null;
        TotalIntegral_txt = null;
        MyRanking_txt = null;
        Note_txt = null;
        Obj_RightTop_go = null;
        RankingReward_pn = null;
        Grid_RankingReward_warp = null;
        Obj_RightDown_go = null;
        TitleLabel_txt = null;
        NowRanking_txt = null;
        Nowfrequency_txt = null;
        oneBtn_go = null;
        once_txt = null;
        tenBtn_go = null;
        ten_txt = null;
        SelectIcon_go = null;
        UIEffectCur_go = null;
        UIEffectAll_go = null;
        itemTable_go = null;
        NationalMap_go = null;
    }
}
