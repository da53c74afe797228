/*
 * Binds the panel's widgets once OnAwake runs. Each field is filled by a fixed relative path from
 * mTransform, either as a component fetched with GetComponent or as a bare GameObject. Six
 * container nodes are expanded into lists that hold their children in sibling order. OnDestroy
 * runs the base cleanup, then nulls every single reference and empties the lists. Before OnAwake
 * and after OnDestroy, the single fields are null and the lists are empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 神装升星界面 
/// </summary>
public class GodEquipUpStarWindowPanel : UI.PanelBase
{
        /// <summary>
        /// Public but hidden from the Inspector; OnAwake assigns this field and each field below it
        /// by path lookup.
        /// </summary>
        [HideInInspector ]
        public UISprite Sprite_font_sp;
        [HideInInspector ]
        public GameObject Effect_go;
        [HideInInspector ]
        public UISprite SpriteBG_sp;
        [HideInInspector ]
        public GameObject Obj_head_go;
        [HideInInspector ]
        public UIWidget Insicon01_inicon;
        [HideInInspector ]
        public UIGrid Grid_star_01_grd;
        [HideInInspector ]
        public UIWidget Insicon02_inicon;
        [HideInInspector ]
        public UIGrid Grid_star_02_grd;
        [HideInInspector ]
        public GameObject Effect_head_go;
        /// <summary>
        /// The six lists are created at declaration, so they are never null: OnAwake only appends
        /// to them and OnDestroy only clears them. They must be empty when OnAwake runs, or each
        /// child would be listed twice.
        /// </summary>
        [HideInInspector ]
        public List<GameObject> Obj_att_key_list=new List<GameObject>();
        [HideInInspector ]
        public List<GameObject> Obj_att_beforValue_list=new List<GameObject>();
        [HideInInspector ]
        public List<GameObject> Obj_att_backValue_list=new List<GameObject>();
        [HideInInspector ]
        public List<GameObject> Obj_att_add_value_list=new List<GameObject>();
        [HideInInspector ]
        public List<GameObject> Obj_lrArrow_list=new List<GameObject>();
        [HideInInspector ]
        public List<GameObject> Obj_upArrow_list=new List<GameObject>();
        [HideInInspector ]
        public GameObject Effect_skill_go;
        [HideInInspector ]
        public GameObject Obj_open_skill_go;
        [HideInInspector ]
        public UILabel Label_skill_name_txt;
        [HideInInspector ]
        public UIPanel GodUpStarEffect_pn;
        [HideInInspector ]
        public GameObject GodUpStarEffect_go;
public override void OnAwake(GameObject viewGO)
{
		// base.OnAwake goes first, because every lookup after it reads the inherited mTransform.
		base.OnAwake(viewGO);
        // Transform.Find takes a slash-separated path relative to mTransform and returns null when
        // no node matches. A renamed or moved prefab node therefore throws here, stops OnAwake and
        // leaves every later field unset.
        this.Sprite_font_sp = this.mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
        this.Effect_go = this.mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
        this.SpriteBG_sp = this.mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
        this.Obj_head_go = this.mTransform.Find("Obj_head_go").gameObject;
        // Insicon01_inicon and Insicon02_inicon each own a star grid, but only the second holds
        // Effect_head_go.
        this.Insicon01_inicon = this.mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
        this.Grid_star_01_grd = this.mTransform.Find("Obj_head_go/Insicon01_inicon/Grid_star_01_grd").GetComponent<UIGrid>();
        this.Insicon02_inicon = this.mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
        this.Grid_star_02_grd = this.mTransform.Find("Obj_head_go/Insicon02_inicon/Grid_star_02_grd").GetComponent<UIGrid>();
        this.Effect_head_go = this.mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;
        //加入 Obj_att_key_list 
        Transform Obj_att_key_list_trans = mTransform.Find("Obj_att_key_list");
        // Children are read by index from 0 to childCount minus one, so list order is sibling
        // order. A container with three children yields entries 0, 1 and 2; one with no children
        // leaves the list empty.
        for (int iObj_att_key=0; iObj_att_key < Obj_att_key_list_trans.childCount ;iObj_att_key++) 
        { 
            this.Obj_att_key_list.Add(Obj_att_key_list_trans.GetChild(iObj_att_key).gameObject); 
        } 
        //加入 Obj_att_beforValue_list 
        Transform Obj_att_beforValue_list_trans = mTransform.Find("Obj_att_beforValue_list");
        for (int iObj_att_beforValue=0; iObj_att_beforValue < Obj_att_beforValue_list_trans.childCount ;iObj_att_beforValue++) 
        { 
            this.Obj_att_beforValue_list.Add(Obj_att_beforValue_list_trans.GetChild(iObj_att_beforValue).gameObject); 
        } 
        //加入 Obj_att_backValue_list 
        Transform Obj_att_backValue_list_trans = mTransform.Find("Obj_att_backValue_list");
        // Each list takes its length from its own container, and nothing here checks that the
        // lists line up. Index i in one list matches index i in another only if the prefab keeps
        // equal child counts.
        for (int iObj_att_backValue=0; iObj_att_backValue < Obj_att_backValue_list_trans.childCount ;iObj_att_backValue++) 
        { 
            this.Obj_att_backValue_list.Add(Obj_att_backValue_list_trans.GetChild(iObj_att_backValue).gameObject); 
        } 
        //加入 Obj_att_add_value_list 
        Transform Obj_att_add_value_list_trans = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
        // Unlike the other containers, this one and Obj_upArrow_list sit one level down, under a
        // parent node that gets no field.
        for (int iObj_att_add_value=0; iObj_att_add_value < Obj_att_add_value_list_trans.childCount ;iObj_att_add_value++) 
        { 
            this.Obj_att_add_value_list.Add(Obj_att_add_value_list_trans.GetChild(iObj_att_add_value).gameObject); 
        } 
        //加入 Obj_lrArrow_list 
        Transform Obj_lrArrow_list_trans = mTransform.Find("Obj_lrArrow_list");
        for (int iObj_lrArrow=0; iObj_lrArrow < Obj_lrArrow_list_trans.childCount ;iObj_lrArrow++) 
        { 
            this.Obj_lrArrow_list.Add(Obj_lrArrow_list_trans.GetChild(iObj_lrArrow).gameObject); 
        } 
        //加入 Obj_upArrow_list 
        Transform Obj_upArrow_list_trans = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
        for (int iObj_upArrow=0; iObj_upArrow < Obj_upArrow_list_trans.childCount ;iObj_upArrow++) 
        { 
            this.Obj_upArrow_list.Add(Obj_upArrow_list_trans.GetChild(iObj_upArrow).gameObject); 
        } 
        this.Effect_skill_go = this.mTransform.Find("Effect_skill_go").gameObject;
        this.Obj_open_skill_go = this.mTransform.Find("Obj_open_skill_go").gameObject;
        this.Label_skill_name_txt = this.mTransform.Find("Obj_open_skill_go/Label_skill_name_txt").GetComponent<UILabel>();
        this.GodUpStarEffect_pn = this.mTransform.Find("GodUpStarEffect_pn").GetComponent<UIPanel>();
        this.GodUpStarEffect_go = this.mTransform.Find("GodUpStarEffect_pn/GodUpStarEffect_go").gameObject;
}
public override void OnDestroy()
{
		// Runs base.OnDestroy before dropping references. A new field needs its own reset here as
		// well as its lookup in OnAwake.
		base.OnDestroy();
        this.Sprite_font_sp = null;
        this.Effect_go = null;
        this.SpriteBG_sp = null;
        this.Obj_head_go = null;
        this.Insicon01_inicon = null;
        this.Grid_star_01_grd = null;
        this.Insicon02_inicon = null;
        this.Grid_star_02_grd = null;
        this.Effect_head_go = null;
        // Lists are cleared rather than nulled, so code touching them after teardown sees zero
        // items instead of a null reference.
        this.Obj_att_key_list.Clear();
        this.Obj_att_beforValue_list.Clear();
        this.Obj_att_backValue_list.Clear();
        this.Obj_att_add_value_list.Clear();
        this.Obj_lrArrow_list.Clear();
        this.Obj_upArrow_list.Clear();
        this.Effect_skill_go = null;
        this.Obj_open_skill_go = null;
        this.Label_skill_name_txt = null;
        this.GodUpStarEffect_pn = null;
        this.GodUpStarEffect_go = null;
}
}
