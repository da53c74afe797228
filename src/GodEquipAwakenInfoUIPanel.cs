/*
 * Binds a panel that shows two matching groups of four labels, one under BeforeInfo_go and one
 * under CurInfo_go, each with Atk, Hp, Phydef and magdef. OnAwake caches thirteen children found
 * under mTransform, and all but bg_go are reached through the AwakenInfo node. OnDestroy nulls
 * them after base teardown.
 */
using UnityEngine;

public class GodEquipAwakenInfoUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject bg_go;

    [HideInInspector]
    public GameObject AwakenArrow_go;

    [HideInInspector]
    public UILabel AwakenInfo_txt;

    [HideInInspector]
    public GameObject BeforeInfo_go;

    [HideInInspector]
    public UILabel Before_Atk_txt;

    [HideInInspector]
    public UILabel Before_Hp_txt;

    [HideInInspector]
    public UILabel Before_Phydef_txt;

    [HideInInspector]
    public UILabel Before_magdef_txt;

    [HideInInspector]
    public GameObject CurInfo_go;

    [HideInInspector]
    public UILabel Cur_Atk_txt;

    [HideInInspector]
    public UILabel Cur_Hp_txt;

    [HideInInspector]
    public UILabel Cur_Phydef_txt;

    [HideInInspector]
    public UILabel Cur_magdef_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.bg_go = mTransform.Find("bg_go").gameObject;
        // AwakenInfo is only a path segment here and is never cached, so it cannot be reached
        // through this class.
        this.AwakenArrow_go = mTransform.Find("AwakenInfo/AwakenArrow_go").gameObject;
        this.AwakenInfo_txt = mTransform.Find("AwakenInfo/AwakenInfo_txt").GetComponent<UILabel>();
        this.BeforeInfo_go = mTransform.Find("AwakenInfo/BeforeInfo_go").gameObject;
        // The Before labels are children of BeforeInfo_go, so deactivating that object hides all
        // four of them together.
        this.Before_Atk_txt = mTransform.Find("AwakenInfo/BeforeInfo_go/Before_Atk_txt").GetComponent<UILabel>();
        this.Before_Hp_txt = mTransform.Find("AwakenInfo/BeforeInfo_go/Before_Hp_txt").GetComponent<UILabel>();
        this.Before_Phydef_txt = mTransform.Find("AwakenInfo/BeforeInfo_go/Before_Phydef_txt").GetComponent<UILabel>();
        this.Before_magdef_txt = mTransform.Find("AwakenInfo/BeforeInfo_go/Before_magdef_txt").GetComponent<UILabel>();
        this.CurInfo_go = mTransform.Find("AwakenInfo/CurInfo_go").gameObject;
        // The Cur labels use the same four suffixes under CurInfo_go. Each path is spelled out
        // separately, so renaming a child in one group needs a matching edit here.
        this.Cur_Atk_txt = mTransform.Find("AwakenInfo/CurInfo_go/Cur_Atk_txt").GetComponent<UILabel>();
        this.Cur_Hp_txt = mTransform.Find("AwakenInfo/CurInfo_go/Cur_Hp_txt").GetComponent<UILabel>();
        this.Cur_Phydef_txt = mTransform.Find("AwakenInfo/CurInfo_go/Cur_Phydef_txt").GetComponent<UILabel>();
        this.Cur_magdef_txt = mTransform.Find("AwakenInfo/CurInfo_go/Cur_magdef_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The references are cleared after base teardown, so reads after destruction see null.
        bg_go = null;
        AwakenArrow_go = null;
        AwakenInfo_txt = null;
        BeforeInfo_go = null;
        Before_Atk_txt = null;
        Before_Hp_txt = null;
        Before_Phydef_txt = null;
        Before_magdef_txt = null;
        CurInfo_go = null;
        Cur_Atk_txt = null;
        Cur_Hp_txt = null;
        Cur_Phydef_txt = null;
        Cur_magdef_txt = null;
    }
}
