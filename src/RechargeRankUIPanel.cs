/*
 * Binds twenty-nine descendants of the panel's view to public typed fields in OnAwake, then nulls
 * them all in OnDestroy. The descendants are grouped under Obj_LeftTop_go, Obj_LeftDown_go,
 * Obj_RightTop_go, Obj_RightDown_go and Obj_LeftCenter_go, with NationalMap_go directly under the
 * root. Each list is bound as a UIPanel together with an MUIWrapContent grid that is its direct
 * child. A field's suffix matches the component fetched: _go a bare GameObject, _btn UIButton,
 * _txt UILabel, _pn UIPanel, _warp MUIWrapContent.
 */
using UnityEngine;
using UI;

public class RechargeRankUIPanel : PanelBase
{
    /// <summary>
    /// Group roots are stored only as GameObjects; the text, button and list fields below are
    /// looked up separately by their full path from mTransform, not from these roots.
    /// </summary>
    [HideInInspector] public GameObject Obj_LeftTop_go;
    [HideInInspector] public UIButton Button_Refresh_btn;
    [HideInInspector] public UIButton Button_Introduce_btn;
    [HideInInspector] public UILabel TimeLabel_txt;
    [HideInInspector] public UIPanel RechargeRanking_pn;
    [HideInInspector] public MUIWrapContent Grid_RechargeRanking_warp;
    [HideInInspector] public GameObject Obj_LeftDown_go;
    [HideInInspector] public UILabel TotalIntegral_txt;
    [HideInInspector] public UILabel MyRanking_txt;
    [HideInInspector] public UILabel Note_txt;
    [HideInInspector] public GameObject Obj_RightTop_go;
    [HideInInspector] public UIPanel RankingReward_pn;
    [HideInInspector] public MUIWrapContent Grid_RankingReward_warp;
    [HideInInspector] public GameObject Obj_RightDown_go;
    [HideInInspector] public UILabel TitleLabel_txt;
    [HideInInspector] public UILabel NowRanking_txt;
    [HideInInspector] public UILabel Nowfrequency_txt;
    [HideInInspector] public GameObject oneBtn_go;
    [HideInInspector] public UILabel once_txt;
    [HideInInspector] public GameObject tenBtn_go;
    [HideInInspector] public UILabel ten_txt;
    [HideInInspector] public GameObject SelectIcon_go;
    [HideInInspector] public GameObject UIEffectCur_go;
    [HideInInspector] public GameObject UIEffectAll_go;
    [HideInInspector] public GameObject itemTable_go;
    [HideInInspector] public GameObject NationalMap_go;
    [HideInInspector] public GameObject Obj_LeftCenter_go;
    [HideInInspector] public UIPanel PointReward_pn;
    [HideInInspector] public MUIWrapContent Grid_PointReward_warp;
    /// <summary>
    /// Finds each node by a slash-separated path from mTransform after base.OnAwake; a path that no
    /// longer matches the view makes Find return null and the chained .gameObject or GetComponent
    /// throw, so every field after it stays unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Obj_LeftTop_go = mTransform.Find("Obj_LeftTop_go").gameObject;
        Button_Refresh_btn = mTransform.Find("Obj_LeftTop_go/Button_Refresh_btn").GetComponent<UIButton>();
        Button_Introduce_btn = mTransform.Find("Obj_LeftTop_go/Button_Introduce_btn").GetComponent<UIButton>();
        TimeLabel_txt = mTransform.Find("Obj_LeftTop_go/TimeLabel_txt").GetComponent<UILabel>();
        RechargeRanking_pn = mTransform.Find("Obj_LeftTop_go/RechargeRanking_pn").GetComponent<UIPanel>();
        // The wrap grid is looked up through RechargeRanking_pn's path, so it must remain a direct
        // child of that panel; the same pairing holds for RankingReward_pn and PointReward_pn.
        Grid_RechargeRanking_warp = mTransform.Find("Obj_LeftTop_go/RechargeRanking_pn/Grid_RechargeRanking_warp").GetComponent<MUIWrapContent>();
        Obj_LeftDown_go = mTransform.Find("Obj_LeftDown_go").gameObject;
        TotalIntegral_txt = mTransform.Find("Obj_LeftDown_go/TotalIntegral_txt").GetComponent<UILabel>();
        MyRanking_txt = mTransform.Find("Obj_LeftDown_go/MyRanking_txt").GetComponent<UILabel>();
        Note_txt = mTransform.Find("Obj_LeftDown_go/Note_txt").GetComponent<UILabel>();
        Obj_RightTop_go = mTransform.Find("Obj_RightTop_go").gameObject;
        RankingReward_pn = mTransform.Find("Obj_RightTop_go/RankingReward_pn").GetComponent<UIPanel>();
        Grid_RankingReward_warp = mTransform.Find("Obj_RightTop_go/RankingReward_pn/Grid_RankingReward_warp").GetComponent<MUIWrapContent>();
        Obj_RightDown_go = mTransform.Find("Obj_RightDown_go").gameObject;
        // CenterPanel is only a path segment and gets no field; the labels and buttons under it
        // are bound through it.
        TitleLabel_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/TitleLabel_txt").GetComponent<UILabel>();
        NowRanking_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/NowRanking_txt").GetComponent<UILabel>();
        Nowfrequency_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/Nowfrequency_txt").GetComponent<UILabel>();
        // The two buttons are kept as bare GameObjects, not UIButton components, while their
        // labels are bound as UILabel children.
        oneBtn_go = mTransform.Find("Obj_RightDown_go/CenterPanel/oneBtn_go").gameObject;
        once_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/oneBtn_go/once_txt").GetComponent<UILabel>();
        tenBtn_go = mTransform.Find("Obj_RightDown_go/CenterPanel/tenBtn_go").gameObject;
        ten_txt = mTransform.Find("Obj_RightDown_go/CenterPanel/tenBtn_go/ten_txt").GetComponent<UILabel>();
        // itemPanel, like CenterPanel, is an unbound intermediate node; both effect objects are
        // looked up under SelectIcon_go, so they must stay its children for these paths to
        // resolve.
        SelectIcon_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go").gameObject;
        UIEffectCur_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go/UIEffectCur_go").gameObject;
        UIEffectAll_go = mTransform.Find("Obj_RightDown_go/itemPanel/SelectIcon_go/UIEffectAll_go").gameObject;
        itemTable_go = mTransform.Find("Obj_RightDown_go/itemPanel/itemTable_go").gameObject;
        // NationalMap_go is bound from the root with no group parent.
        NationalMap_go = mTransform.Find("NationalMap_go").gameObject;
        Obj_LeftCenter_go = mTransform.Find("Obj_LeftCenter_go").gameObject;
        PointReward_pn = mTransform.Find("Obj_LeftCenter_go/PointReward_pn").GetComponent<UIPanel>();
        Grid_PointReward_warp = mTransform.Find("Obj_LeftCenter_go/PointReward_pn/Grid_PointReward_warp").GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        // Runs the base cleanup first, then drops every bound reference so no field points at a
        // destroyed object; reading any of them afterwards yields null.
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
        Obj_LeftCenter_go = null;
        PointReward_pn = null;
        Grid_PointReward_warp = null;
    }
}
