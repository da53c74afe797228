/*
 * Binds single widgets and six groups of row objects of a window to fields. OnAwake first resolves
 * single nodes by path under the inherited mTransform. It then fills six lists with the children
 * of six container nodes in sibling order, so the n-th entry of each list is the n-th child of its
 * container. OnDestroy nulls the single fields and clears the lists instead of replacing them.
 */
using UnityEngine;
using System.Collections.Generic;

public class HaremUpStarWindowsPanel : UI.PanelBase
{
    [HideInInspector]
    public UISprite Sprite_font_sp;

    [HideInInspector]
    public GameObject Effect_go;

    [HideInInspector]
    public UISprite SpriteBG_sp;

    [HideInInspector]
    public GameObject Obj_head_go;

    /// <summary>
    /// Insicon01_inicon and Insicon02_inicon are both typed as UIWidget, and each holds its own
    /// star grid as a child.
    /// </summary>
    [HideInInspector]
    public UIWidget Insicon01_inicon;

    [HideInInspector]
    public UIGrid Grid_star_01_grd;

    [HideInInspector]
    public UIWidget Insicon02_inicon;

    [HideInInspector]
    public UIGrid Grid_star_02_grd;

    [HideInInspector]
    public GameObject Effect_head_go;

    /// <summary>
    /// The six lists are created with the instance and are only appended to by OnAwake. They start
    /// empty and are emptied by OnDestroy, so each holds one entry per child of its container.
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
        Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
        Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
        SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
        Obj_head_go = mTransform.Find("Obj_head_go").gameObject;
        Insicon01_inicon = mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
        Grid_star_01_grd = mTransform.Find("Obj_head_go/Insicon01_inicon/Grid_star_01_grd").GetComponent<UIGrid>();
        Insicon02_inicon = mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
        Grid_star_02_grd = mTransform.Find("Obj_head_go/Insicon02_inicon/Grid_star_02_grd").GetComponent<UIGrid>();
        Effect_head_go = mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;
        // Each block reads childCount on every pass and appends GetChild(i) for i from 0 upward. A
        // container with 4 children gives entries 0 to 3, and one with none leaves the list empty.
        // Nothing makes the six lists the same length. If a container is not found, Find returns
        // null and reading childCount throws.
        Transform transform;
        int i;
        transform = mTransform.Find("Obj_att_key_list");
        for (i = 0; i < transform.childCount; i = i + 1)
        {
            Obj_att_key_list.Add(transform.GetChild(i).gameObject);
        }

        Transform transform1;
        int i1;
        transform1 = mTransform.Find("Obj_att_beforValue_list");
        for (i1 = 0; i1 < transform1.childCount; i1 = i1 + 1)
        {
            Obj_att_beforValue_list.Add(transform1.GetChild(i1).gameObject);
        }

        Transform transform2;
        int i2;
        transform2 = mTransform.Find("Obj_att_backValue_list");
        for (i2 = 0; i2 < transform2.childCount; i2 = i2 + 1)
        {
            Obj_att_backValue_list.Add(transform2.GetChild(i2).gameObject);
        }

        // This container and the up-arrow one sit one level deeper, under Obj_att_add_value and
        // Obj_upArrow, which get no field of their own.
        Transform transform3;
        int i3;
        transform3 = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
        for (i3 = 0; i3 < transform3.childCount; i3 = i3 + 1)
        {
            Obj_att_add_value_list.Add(transform3.GetChild(i3).gameObject);
        }

        Transform transform4;
        int i4;
        transform4 = mTransform.Find("Obj_lrArrow_list");
        for (i4 = 0; i4 < transform4.childCount; i4 = i4 + 1)
        {
            Obj_lrArrow_list.Add(transform4.GetChild(i4).gameObject);
        }

        Transform transform5;
        int i5;
        transform5 = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
        for (i5 = 0; i5 < transform5.childCount; i5 = i5 + 1)
        {
            Obj_upArrow_list.Add(transform5.GetChild(i5).gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_font_sp = null;
        Effect_go = null;
        SpriteBG_sp = null;
        Obj_head_go = null;
        Insicon01_inicon = null;
        Grid_star_01_grd = null;
        Insicon02_inicon = null;
        Grid_star_02_grd = null;
        Effect_head_go = null;
        // Clear keeps the list objects, so a later OnAwake on the same instance appends into empty
        // lists rather than after stale entries.
        Obj_att_key_list.Clear();
        Obj_att_beforValue_list.Clear();
        Obj_att_backValue_list.Clear();
        Obj_att_add_value_list.Clear();
        Obj_lrArrow_list.Clear();
        Obj_upArrow_list.Clear();
    }

}
