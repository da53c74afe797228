/*
 * Binds a window view's child widgets to typed fields: OnAwake resolves each child of the view by
 * a fixed hierarchy path and caches its UI component or GameObject, and OnDestroy releases them.
 * Six list fields are filled from the children of container nodes instead of from single paths, so
 * their lengths follow the hierarchy. Fields must not be read before OnAwake, and after OnDestroy
 * the single fields are null and the lists are empty.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
public class PetUpStarWindowPanel : UI.PanelBase {

    [HideInInspector]
    public UISprite Sprite_font_sp;
    [HideInInspector]
    public GameObject Effect_go;
    [HideInInspector]
    public UIFBXDisplaySprite FBXDisplay_fbx;
    [HideInInspector]
    public UISprite SpriteBG_sp;
    [HideInInspector]
    public GameObject Obj_head_go;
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
    [HideInInspector]
    public GameObject Effect_skill_go;
    [HideInInspector]
    public GameObject Obj_open_skill_go;
    [HideInInspector]
    public UILabel Label_skill_name_txt;

   public override void OnAwake(GameObject viewGO)
    {
        // mTransform is inherited and not assigned here, so the base call must come before any
        // Find.
        base.OnAwake(viewGO);

        // Transform.Find takes a slash-separated path from the view root and returns null for a
        // missing node, so the chained GetComponent or gameObject access then throws; renaming a
        // node breaks OnAwake at that lookup.
        Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
        Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
        FBXDisplay_fbx = mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();
        SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
        Obj_head_go = mTransform.Find("Obj_head_go").gameObject;
        Insicon01_inicon = mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
        Grid_star_01_grd = mTransform.Find("Obj_head_go/Insicon01_inicon/Grid_star_01_grd").GetComponent<UIGrid>();
        Insicon02_inicon = mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
        Grid_star_02_grd = mTransform.Find("Obj_head_go/Insicon02_inicon/Grid_star_02_grd").GetComponent<UIGrid>();
        Effect_head_go = mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;
        // Children are added in sibling order, so three child rows give entries 0, 1 and 2, and an
        // empty container leaves the list empty. The list is not cleared first, so a second
        // OnAwake without an OnDestroy in between would add each child again.
        Transform transform48 = mTransform.Find("Obj_att_key_list");
        for(int index48 =0; index48 < transform48.childCount; index48++) {
              Obj_att_key_list.Add(transform48.GetChild(index48).gameObject);
        }

        // Each attribute list takes its own container's child count. Nothing here makes the lists
        // equal in length, so code that indexes them together relies on the hierarchy.
        Transform transform49 = mTransform.Find("Obj_att_beforValue_list");
        for(int index49 =0; index49 < transform49.childCount; index49++) {
              Obj_att_beforValue_list.Add(transform49.GetChild(index49).gameObject);
        }

        Transform transform50 = mTransform.Find("Obj_att_backValue_list");
        for(int index50 =0; index50 < transform50.childCount; index50++) {
              Obj_att_backValue_list.Add(transform50.GetChild(index50).gameObject);
        }

        // Obj_att_add_value here, and Obj_upArrow below, are only path segments leading to their
        // list containers and get no field of their own.
        Transform transform51 = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
        for(int index51 =0; index51 < transform51.childCount; index51++) {
              Obj_att_add_value_list.Add(transform51.GetChild(index51).gameObject);
        }

        Transform transform52 = mTransform.Find("Obj_lrArrow_list");
        for(int index52 =0; index52 < transform52.childCount; index52++) {
              Obj_lrArrow_list.Add(transform52.GetChild(index52).gameObject);
        }

        Transform transform53 = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
        for(int index53 =0; index53 < transform53.childCount; index53++) {
              Obj_upArrow_list.Add(transform53.GetChild(index53).gameObject);
        }

        Effect_skill_go = mTransform.Find("Effect_skill_go").gameObject;
        Obj_open_skill_go = mTransform.Find("Obj_open_skill_go").gameObject;
        Label_skill_name_txt = mTransform.Find("Obj_open_skill_go/Label_skill_name_txt").GetComponent<UILabel>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        Sprite_font_sp = null;
        Effect_go = null;
        FBXDisplay_fbx = null;
        SpriteBG_sp = null;
        Obj_head_go = null;
        Insicon01_inicon = null;
        Grid_star_01_grd = null;
        Insicon02_inicon = null;
        Grid_star_02_grd = null;
        Effect_head_go = null;
        Obj_att_key_list.Clear();
        Obj_att_beforValue_list.Clear();
        Obj_att_backValue_list.Clear();
        Obj_att_add_value_list.Clear();
        Obj_lrArrow_list.Clear();
        Obj_upArrow_list.Clear();
        Effect_skill_go = null;
        Obj_open_skill_go = null;
        Label_skill_name_txt = null;
    }
}
