/*
 * Binds a panel to ten single children under mTransform and to six lists of GameObjects gathered
 * from container nodes. OnAwake finds each container by path and appends its direct children in
 * sibling order, so each list's length and order follow the view hierarchy. OnDestroy nulls the
 * single references and empties the lists, but keeps the list instances themselves.
 */
using System.Collections.Generic;
using UnityEngine;

public class GodEquipAdvancedWindowPanel : UI.PanelBase
{
    [HideInInspector]
    public UISprite SpriteBG_sp;

    [HideInInspector]
    public UISprite Sprite_font_sp;

    [HideInInspector]
    public GameObject Effect_go;

    [HideInInspector]
    public UIPanel GodAdvanceEffect_pn;

    [HideInInspector]
    public GameObject GodAdvanceEffect_go;

    [HideInInspector]
    public GameObject WuhunUpLv_go;

    [HideInInspector]
    public UILabel WuhunLvBefore_txt;

    [HideInInspector]
    public UILabel WuhunLvCur_txt;

    [HideInInspector]
    public UILabel AllCost_txt;

    [HideInInspector]
    public UILabel ActualGold_txt;

    /// <summary>
    /// The lists are created along with the panel, so they are not null before OnAwake runs;
    /// OnAwake only adds to them.
    /// </summary>
    [HideInInspector]
    public List<GameObject> Obj_att_key_list = new List<GameObject>();

    [HideInInspector]
    public List<GameObject> Obj_att_beforValue_list = new List<GameObject>();

    [HideInInspector]
    public List<GameObject> Obj_att_backValue_list = new List<GameObject>();

    [HideInInspector]
    public List<GameObject> Obj_att_add_value_list = new List<GameObject>();

    [HideInInspector]
    public List<GameObject> Obj_lrArrow_list = new List<GameObject>();

    [HideInInspector]
    public List<GameObject> Obj_upArrow_list = new List<GameObject>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
        this.Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
        this.Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
        this.GodAdvanceEffect_pn = mTransform.Find("GodAdvanceEffect_pn").GetComponent<UIPanel>();
        this.GodAdvanceEffect_go = mTransform.Find("GodAdvanceEffect_pn/GodAdvanceEffect_go").gameObject;
        this.WuhunUpLv_go = mTransform.Find("WuhunUpLv_go").gameObject;
        // The four labels starting here share the parent WuhunUpLv_go, so each path depends on
        // that node.
        this.WuhunLvBefore_txt = mTransform.Find("WuhunUpLv_go/WuhunLvBefore_txt").GetComponent<UILabel>();
        this.WuhunLvCur_txt = mTransform.Find("WuhunUpLv_go/WuhunLvCur_txt").GetComponent<UILabel>();
        this.AllCost_txt = mTransform.Find("WuhunUpLv_go/AllCost_txt").GetComponent<UILabel>();
        this.ActualGold_txt = mTransform.Find("WuhunUpLv_go/ActualGold_txt").GetComponent<UILabel>();
        // Each container lookup has to succeed. If Find returns null, reading childCount throws
        // and the remaining lists are not filled.
        var tempTransformcCBE = mTransform.Find("Obj_att_key_list");
        // Only direct children are taken, by index from 0 up to childCount minus 1. A container
        // with three children gives the list GetChild(0), GetChild(1) and GetChild(2) in that
        // order. A container with no children leaves the list empty.
        for (int iObj_att_key_list = 0; iObj_att_key_list < tempTransformcCBE.childCount; iObj_att_key_list++)
        {
            Obj_att_key_list.Add(tempTransformcCBE.GetChild(iObj_att_key_list).gameObject);
        }

        var tempTransformfCA1 = mTransform.Find("Obj_att_beforValue_list");
        for (int iObj_att_beforValue_list = 0; iObj_att_beforValue_list < tempTransformfCA1.childCount; iObj_att_beforValue_list++)
        {
            Obj_att_beforValue_list.Add(tempTransformfCA1.GetChild(iObj_att_beforValue_list).gameObject);
        }

        var tempTransformSe76 = mTransform.Find("Obj_att_backValue_list");
        for (int iObj_att_backValue_list = 0; iObj_att_backValue_list < tempTransformSe76.childCount; iObj_att_backValue_list++)
        {
            Obj_att_backValue_list.Add(tempTransformSe76.GetChild(iObj_att_backValue_list).gameObject);
        }

        // This container sits one level down under Obj_att_add_value, unlike the key, before and
        // back containers, which are at the root.
        var tempTransformUkgK = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
        for (int iObj_att_add_value_list = 0; iObj_att_add_value_list < tempTransformUkgK.childCount; iObj_att_add_value_list++)
        {
            Obj_att_add_value_list.Add(tempTransformUkgK.GetChild(iObj_att_add_value_list).gameObject);
        }

        var tempTransformuSUg = mTransform.Find("Obj_lrArrow_list");
        for (int iObj_lrArrow_list = 0; iObj_lrArrow_list < tempTransformuSUg.childCount; iObj_lrArrow_list++)
        {
            Obj_lrArrow_list.Add(tempTransformuSUg.GetChild(iObj_lrArrow_list).gameObject);
        }

        // The up-arrow container is likewise nested under Obj_upArrow, while the left-right arrow
        // container is at the root.
        var tempTransformq5E1 = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
        for (int iObj_upArrow_list = 0; iObj_upArrow_list < tempTransformq5E1.childCount; iObj_upArrow_list++)
        {
            Obj_upArrow_list.Add(tempTransformq5E1.GetChild(iObj_upArrow_list).gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        SpriteBG_sp = null;
        Sprite_font_sp = null;
        Effect_go = null;
        GodAdvanceEffect_pn = null;
        GodAdvanceEffect_go = null;
        WuhunUpLv_go = null;
        WuhunLvBefore_txt = null;
        WuhunLvCur_txt = null;
        AllCost_txt = null;
        ActualGold_txt = null;
        // Clear removes the entries but leaves each list object in place, so these fields stay
        // non-null after destruction.
        Obj_att_key_list.Clear();
        Obj_att_beforValue_list.Clear();
        Obj_att_backValue_list.Clear();
        Obj_att_add_value_list.Clear();
        Obj_lrArrow_list.Clear();
        Obj_upArrow_list.Clear();
    }
}
