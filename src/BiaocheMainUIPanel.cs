/*
 * Binds the named nodes of five NGUI panel views to typed fields on PanelBase subclasses so other
 * code can reach widgets without searching the hierarchy again. Each class's OnAwake first runs
 * the base OnAwake and then resolves every field from base.mTransform, either by a single child
 * name or by a slash-separated path, adding GetComponent when a widget type is needed. OnDestroy
 * runs the base OnDestroy and then sets each field to null, or clears it if it is a list. Fields
 * are only usable between those two calls, and no class holds any logic beyond these lookups.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;

/// <summary>
/// Panel with a texture, a sprite, a close button and two grids. The grids are kept as lists of
/// their children, not as grid components.
/// </summary>
public class BiaocheFinishUIPanel : PanelBase
{
    [HideInInspector]
    public UITexture Texture_guangquan_tex;
    [HideInInspector]
    public UISprite Sprite_tile_sp;
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public System.Collections.Generic.List<GameObject> Grid_hero_list = new System.Collections.Generic.List<GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<GameObject> Grid_enemy_list = new System.Collections.Generic.List<GameObject>();


    /// <summary>
    /// Every lookup reads base.mTransform, so the base call has to come first. A name with no slash
    /// matches only a direct child of that transform, and Transform.Find also returns inactive
    /// children.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
		// If a node is missing, Find returns null and the chained GetComponent or gameObject
		// access throws NullReferenceException. That stops OnAwake at that line and leaves all
		// later fields unset.
		this.Texture_guangquan_tex = base.mTransform.Find("Texture_guangquan_tex").GetComponent<UITexture>();
		this.Sprite_tile_sp = base.mTransform.Find("Sprite_tile_sp").GetComponent<UISprite>();
		this.Button_close_go = base.mTransform.Find("Button_close_go").gameObject;
		// Stores every child of this node, not a fixed count, so adding or removing children in
		// the prefab changes the list length without any code change.
		var _obj_Grid_hero_list = base.mTransform.Find("Grid_hero_list"); 
		// Children are added in sibling order. For example, a grid with three children gives list
		// indices 0, 1 and 2 matching GetChild(0) to GetChild(2). Add appends, so the list has one
		// entry per child only when it starts empty, as it does after construction or after
		// OnDestroy's Clear.
		for (int _i = 0; _i < _obj_Grid_hero_list.childCount; _i++)
		{
			this.Grid_hero_list.Add(_obj_Grid_hero_list.GetChild(_i).gameObject);  	
		}
		// Filled the same way as the hero list, from a separate sibling node directly under the
		// root.
		var _obj_Grid_enemy_list = base.mTransform.Find("Grid_enemy_list"); 
		for (int _i = 0; _i < _obj_Grid_enemy_list.childCount; _i++)
		{
			this.Grid_enemy_list.Add(_obj_Grid_enemy_list.GetChild(_i).gameObject);  	
		}
	}


    /// <summary>
    /// The base teardown runs before the fields are dropped. Code that reads these fields after
    /// this call finds null or empty lists.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		this.Texture_guangquan_tex= null;
		this.Sprite_tile_sp= null;
		this.Button_close_go= null;
        // Clear empties the lists but keeps the list objects, so a later OnAwake on the same
        // instance can refill them without hitting a null list.
        this.Grid_hero_list.Clear();
        this.Grid_enemy_list.Clear();
	}
}
/// <summary>
/// Largest of the five bindings. It holds two start buttons, each with its own slider, thumb and
/// name label, plus a scrolling list area, timer labels, a particle effect and share and help
/// buttons.
/// </summary>
public class BiaocheMainUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Obj_cartItem3d_go;
    [HideInInspector]
    public GameObject Obj_cartItem2d_go;
    [HideInInspector]
    public GameObject Texture_go;
    [HideInInspector]
    public GameObject Grid_start_go;
    [HideInInspector]
    public GameObject Grid_end_go;
    [HideInInspector]
    public GameObject Sprite_biaocheListBg_go;
    [HideInInspector]
    public GameObject Button_into_go;
    [HideInInspector]
    public UIPanel Panel_biaocheList_pn;
    [HideInInspector]
    public MUIWrapContent MUI_biaocheList_warp;
    [HideInInspector]
    public GameObject HideSelfShili_go;
    [HideInInspector]
    public GameObject HideSelfShiliCheck_go;
    [HideInInspector]
    public GameObject Button_update_go;
    [HideInInspector]
    public GameObject Button_out_go;
    [HideInInspector]
    public GameObject Button_start_go;
    [HideInInspector]
    public UISlider Obj_slider_uis;
    [HideInInspector]
    public GameObject Obj_thumb_go;
    [HideInInspector]
    public UILabel ButtonBenFu_Name_txt;
    [HideInInspector]
    public GameObject Button_kuaFuStart_go;
    [HideInInspector]
    public UISlider Obj_sliderKuaFu_uis;
    [HideInInspector]
    public GameObject Obj_thumbKuaFu_go;
    [HideInInspector]
    public UILabel ButtonKuaFu_Name_txt;
    [HideInInspector]
    public UISprite StartCrossServerBiaoCheFlag_sp;
    [HideInInspector]
    public ParticleSystem UI_shenjiang_feisheng_boom_ps;
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public UILabel Label_updateTime_txt;
    [HideInInspector]
    public UILabel Label_doubleTip_txt;
    [HideInInspector]
    public UISprite Sprite_up_sp;
    [HideInInspector]
    public GameObject Button_help_go;
    [HideInInspector]
    public UILabel KuaFuYaoBiaoTip_txt;
    [HideInInspector]
    public GameObject Button_share_go;
    [HideInInspector]
    public UILabel Button_Share_txt;


    /// <summary>
    /// Paths are relative to base.mTransform. Several fields live under a parent node that gets no
    /// field of its own, so renaming any node along a path breaks that lookup even if the target
    /// keeps its name.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
		this.Obj_cartItem3d_go = base.mTransform.Find("Obj_cartItem3d_go").gameObject;
		this.Obj_cartItem2d_go = base.mTransform.Find("Obj_cartItem2d_go").gameObject;
		this.Texture_go = base.mTransform.Find("Texture_go").gameObject;
		// Both grids are found under Texture_go, which is also stored. Moving either grid out from
		// under Texture_go in the prefab would need this path changed.
		this.Grid_start_go = base.mTransform.Find("Texture_go/Grid_start_go").gameObject;
		this.Grid_end_go = base.mTransform.Find("Texture_go/Grid_end_go").gameObject;
		this.Sprite_biaocheListBg_go = base.mTransform.Find("Sprite_biaocheListBg_go").gameObject;
		this.Button_into_go = base.mTransform.Find("Sprite_biaocheListBg_go/Button_into_go").gameObject;
		// The list panel, its wrap content, the into button and the hide-own toggle all sit under
		// Sprite_biaocheListBg_go. Hiding that background node therefore also hides every one of
		// them.
		this.Panel_biaocheList_pn = base.mTransform.Find("Sprite_biaocheListBg_go/Panel_biaocheList_pn").GetComponent<UIPanel>();
		// GetComponent throws nothing when the node exists but lacks the component. The field then
		// tests as null, and the problem only shows when the field is first used.
		this.MUI_biaocheList_warp = base.mTransform.Find("Sprite_biaocheListBg_go/Panel_biaocheList_pn/MUI_biaocheList_warp").GetComponent<MUIWrapContent>();
		this.HideSelfShili_go = base.mTransform.Find("Sprite_biaocheListBg_go/HideSelfShili_go").gameObject;
		// Nested one level deeper than HideSelfShili_go, under it. Both are stored, so callers can
		// toggle the container and the check mark separately.
		this.HideSelfShiliCheck_go = base.mTransform.Find("Sprite_biaocheListBg_go/HideSelfShili_go/HideSelfShiliCheck_go").gameObject;
		this.Button_update_go = base.mTransform.Find("Button_update_go").gameObject;
		this.Button_out_go = base.mTransform.Find("Button_out_go").gameObject;
		this.Button_start_go = base.mTransform.Find("Button_start_go").gameObject;
		// The normal start button and the kuaFu start button are built the same way: each has a
		// slider, a thumb inside that slider and a name label under the button. Changing one
		// layout without the other breaks only the lookups for that button.
		this.Obj_slider_uis = base.mTransform.Find("Button_start_go/Obj_slider_uis").GetComponent<UISlider>();
		this.Obj_thumb_go = base.mTransform.Find("Button_start_go/Obj_slider_uis/Obj_thumb_go").gameObject;
		this.ButtonBenFu_Name_txt = base.mTransform.Find("Button_start_go/ButtonBenFu_Name_txt").GetComponent<UILabel>();
		this.Button_kuaFuStart_go = base.mTransform.Find("Button_kuaFuStart_go").gameObject;
		this.Obj_sliderKuaFu_uis = base.mTransform.Find("Button_kuaFuStart_go/Obj_sliderKuaFu_uis").GetComponent<UISlider>();
		this.Obj_thumbKuaFu_go = base.mTransform.Find("Button_kuaFuStart_go/Obj_sliderKuaFu_uis/Obj_thumbKuaFu_go").gameObject;
		this.ButtonKuaFu_Name_txt = base.mTransform.Find("Button_kuaFuStart_go/ButtonKuaFu_Name_txt").GetComponent<UILabel>();
		// Found directly under the root, not under Button_kuaFuStart_go, so it can be shown or
		// hidden apart from that button.
		this.StartCrossServerBiaoCheFlag_sp = base.mTransform.Find("StartCrossServerBiaoCheFlag_sp").GetComponent<UISprite>();
		// The UIEffect parent is only a path step and gets no field. The ParticleSystem must be on
		// the named node itself, because GetComponent does not search its children.
		this.UI_shenjiang_feisheng_boom_ps = base.mTransform.Find("UIEffect/UI_shenjiang_feisheng_boom_ps").GetComponent<ParticleSystem>();
		this.Label_time_txt = base.mTransform.Find("Label_time_txt").GetComponent<UILabel>();
		this.Label_updateTime_txt = base.mTransform.Find("Label_updateTime_txt").GetComponent<UILabel>();
		this.Label_doubleTip_txt = base.mTransform.Find("Label_doubleTip_txt").GetComponent<UILabel>();
        // The arrow sprite is a child of the double-tip label, so hiding Label_doubleTip_txt's
        // GameObject also hides Sprite_up_sp.
        this.Sprite_up_sp = base.mTransform.Find("Label_doubleTip_txt/Sprite_up_sp").GetComponent<UISprite>();
		this.Button_help_go = base.mTransform.Find("Button_help_go").gameObject;
        // Only the label is stored; the KuaFuYaoBiaoTip_BG background above it is reached just as
        // a path step.
        this.KuaFuYaoBiaoTip_txt = base.mTransform.Find("KuaFuYaoBiaoTip_BG/KuaFuYaoBiaoTip_txt").GetComponent<UILabel>();
        this.Button_share_go = base.mTransform.Find("Button_share_go").gameObject;
        // The share label is looked up under the share button, so it is the text drawn on that
        // button.
        this.Button_Share_txt = base.mTransform.Find("Button_share_go/Button_Share_txt").GetComponent<UILabel>();
    }


    /// <summary>
    /// Every field assigned in OnAwake is set to null here, in declaration order.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		this.Obj_cartItem3d_go= null;
		this.Obj_cartItem2d_go= null;
		this.Texture_go= null;
		this.Grid_start_go= null;
		this.Grid_end_go= null;
		this.Sprite_biaocheListBg_go= null;
		this.Button_into_go= null;
		this.Panel_biaocheList_pn= null;
		this.MUI_biaocheList_warp= null;
		this.HideSelfShili_go= null;
		this.HideSelfShiliCheck_go= null;
		this.Button_update_go= null;
		this.Button_out_go= null;
		this.Button_start_go= null;
		this.Obj_slider_uis= null;
		this.Obj_thumb_go= null;
		this.ButtonBenFu_Name_txt= null;
		this.Button_kuaFuStart_go= null;
		this.Obj_sliderKuaFu_uis= null;
		this.Obj_thumbKuaFu_go= null;
		this.ButtonKuaFu_Name_txt= null;
		this.StartCrossServerBiaoCheFlag_sp= null;
		this.UI_shenjiang_feisheng_boom_ps= null;
		this.Label_time_txt= null;
		this.Label_updateTime_txt= null;
		this.Label_doubleTip_txt= null;
		this.Sprite_up_sp= null;
		this.Button_help_go= null;
        this.KuaFuYaoBiaoTip_txt = null;
		this.Button_share_go= null;
		this.Button_Share_txt= null;
    }
}
/// <summary>
/// Info view for a single cart. It shows a picture with cart and state sprites, four value labels,
/// a prop template, and a props grid holding fixed left and right groups of three items, each with
/// a count label.
/// </summary>
public class BiaocheMyInfoUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public UISprite Sprite_biaoche_sp;
    [HideInInspector]
    public UISprite Sprite_cart_sp;
    [HideInInspector]
    public UISprite Sprite_state_sp;
    [HideInInspector]
    public UILabel Label_player_txt;
    [HideInInspector]
    public UILabel Label_quatily_txt;
    [HideInInspector]
    public UILabel Label_jiebiao_txt;
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public GameObject Obj_propItem_go;
    [HideInInspector]
    public UIPanel Panel_props_pn;
    [HideInInspector]
    public UIGrid Grid_props_grd;
    [HideInInspector]
    public GameObject Obj_armsBooksProp_go;
    [HideInInspector]
    public UIGrid Grid_LeftProp_grd;
    [HideInInspector]
    public GameObject Obj_LeftProp1_go;
    [HideInInspector]
    public UILabel Label_LeftNum01_txt;
    [HideInInspector]
    public GameObject Obj_LeftProp2_go;
    [HideInInspector]
    public UILabel Label_LeftNum02_txt;
    [HideInInspector]
    public GameObject Obj_LeftProp3_go;
    [HideInInspector]
    public UILabel Label_LeftNum03_txt;
    [HideInInspector]
    public UIGrid Grid_RightProp_grd;
    [HideInInspector]
    public GameObject Obj_RightProp1_go;
    [HideInInspector]
    public UILabel Label_RightNum01_txt;
    [HideInInspector]
    public GameObject Obj_RightProp2_go;
    [HideInInspector]
    public UILabel Label_RightNum02_txt;
    [HideInInspector]
    public GameObject Obj_RightProp3_go;
    [HideInInspector]
    public UILabel Label_RightNum03_txt;


    /// <summary>
    /// Unlike the finish panel, item slots here are fixed fields. Exactly three left and three
    /// right slots are bound, so a prefab with more slots leaves the extra ones unreached by this
    /// class.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
		this.Button_close_go = base.mTransform.Find("Button_close_go").gameObject;
		this.Sprite_biaoche_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp").GetComponent<UISprite>();
		this.Sprite_cart_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_cart_sp").GetComponent<UISprite>();
		this.Sprite_state_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_state_sp").GetComponent<UISprite>();
		// Each value label sits under a parent named like itself without the _txt suffix, under
		// Obj_info. The parent is used only as a path step.
		this.Label_player_txt = base.mTransform.Find("Obj_info/Label_player/Label_player_txt").GetComponent<UILabel>();
		this.Label_quatily_txt = base.mTransform.Find("Obj_info/Label_quatily/Label_quatily_txt").GetComponent<UILabel>();
        this.Label_jiebiao_txt = base.mTransform.Find("Obj_info/Label_jiebiao/Label_jiebiao_txt").GetComponent<UILabel>();
		this.Label_time_txt = base.mTransform.Find("Obj_info/Label_time/Label_time_txt").GetComponent<UILabel>();
		// Found directly under the root, outside Panel_props_pn, so it is not part of the grids
		// that OnAwake binds below.
		this.Obj_propItem_go = base.mTransform.Find("Obj_propItem_go").gameObject;
		this.Panel_props_pn = base.mTransform.Find("Panel_props_pn").GetComponent<UIPanel>();
		this.Grid_props_grd = base.mTransform.Find("Panel_props_pn/Grid_props_grd").GetComponent<UIGrid>();
		this.Obj_armsBooksProp_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go").gameObject;
		// Left and right grids are siblings under Obj_armsBooksProp_go, which is itself an entry
		// of Grid_props_grd. Both grid components and their item GameObjects are stored.
		this.Grid_LeftProp_grd = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd").GetComponent<UIGrid>();
		this.Obj_LeftProp1_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp1_go").gameObject;
		this.Label_LeftNum01_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp1_go/Label_LeftNum01_txt").GetComponent<UILabel>();
		// Slot n and its count label follow the same pattern for n = 1 to 3, with the label as a
		// direct child of the slot object.
		this.Obj_LeftProp2_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp2_go").gameObject;
		this.Label_LeftNum02_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp2_go/Label_LeftNum02_txt").GetComponent<UILabel>();
		this.Obj_LeftProp3_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp3_go").gameObject;
		this.Label_LeftNum03_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp3_go/Label_LeftNum03_txt").GetComponent<UILabel>();

		// Mirrors the left group exactly, replacing Left with Right in every path segment.
		this.Grid_RightProp_grd = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd").GetComponent<UIGrid>();
		this.Obj_RightProp1_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp1_go").gameObject;
		this.Label_RightNum01_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp1_go/Label_RightNum01_txt").GetComponent<UILabel>();
		this.Obj_RightProp2_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp2_go").gameObject;
		this.Label_RightNum02_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp2_go/Label_RightNum02_txt").GetComponent<UILabel>();
		this.Obj_RightProp3_go = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp3_go").gameObject;
		this.Label_RightNum03_txt = base.mTransform.Find("Panel_props_pn/Grid_props_grd/Obj_armsBooksProp_go/Grid_RightProp_grd/Obj_RightProp3_go/Label_RightNum03_txt").GetComponent<UILabel>();
	}


    /// <summary>
    /// Nulls all of the fields resolved in OnAwake; this panel has no lists to clear.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		this.Button_close_go= null;
		this.Sprite_biaoche_sp= null;
		this.Sprite_cart_sp= null;
		this.Sprite_state_sp= null;
		this.Label_player_txt= null;
		this.Label_quatily_txt= null;
		this.Label_jiebiao_txt= null;
		this.Label_time_txt= null;
		this.Obj_propItem_go= null;
		this.Panel_props_pn= null;
		this.Grid_props_grd= null;
		this.Obj_armsBooksProp_go= null;
		this.Grid_LeftProp_grd= null;
		this.Obj_LeftProp1_go= null;
		this.Label_LeftNum01_txt= null;
		this.Obj_LeftProp2_go= null;
		this.Label_LeftNum02_txt= null;
		this.Obj_LeftProp3_go= null;
		this.Label_LeftNum03_txt= null;
		this.Grid_RightProp_grd= null;
		this.Obj_RightProp1_go= null;
		this.Label_RightNum01_txt= null;
		this.Obj_RightProp2_go= null;
		this.Label_RightNum02_txt= null;
		this.Obj_RightProp3_go= null;
		this.Label_RightNum03_txt= null;
    }
}
/// <summary>
/// Smallest binding: one item object and one grid, both direct children of the root, found without
/// path separators.
/// </summary>
public class BiaocheRewardsUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Obj_rewardItem_go;
    [HideInInspector]
    public UIGrid Grid_list_grd;


    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
		this.Obj_rewardItem_go = base.mTransform.Find("Obj_rewardItem_go").gameObject;
		this.Grid_list_grd = base.mTransform.Find("Grid_list_grd").GetComponent<UIGrid>();
    }


    public override void OnDestroy()
    {
		base.OnDestroy();
		this.Obj_rewardItem_go= null;
		this.Grid_list_grd= null;
    }
}
/// <summary>
/// Rob view for a cart. It shares the info block's paths with the my-info panel, but adds a look
/// button, a second item object, a separate grid for lost props, and buzhen and rob buttons.
/// </summary>
public class BiaocheRobUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public UISprite Sprite_biaoche_sp;
    [HideInInspector]
    public UISprite Sprite_cart_sp;
    [HideInInspector]
    public UISprite Sprite_state_sp;
    [HideInInspector]
    public GameObject Button_look_go;
    [HideInInspector]
    public UILabel Label_player_txt;
    [HideInInspector]
    public UILabel Label_quatily_txt;
    [HideInInspector]
    public UILabel Label_jiebiao_txt;
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public GameObject Obj_propItem_go;
    [HideInInspector]
    public GameObject Obj_robedPropItem_go;
    [HideInInspector]
    public UIPanel Panel_props_pn;
    [HideInInspector]
    public UIGrid Grid_props_grd;
    [HideInInspector]
    public GameObject Obj_armsBooksProp_go;
    [HideInInspector]
    public UIGrid Grid_LeftProp_grd;
    [HideInInspector]
    public GameObject Obj_LeftProp1_go;
    [HideInInspector]
    public UILabel Label_LeftNum01_txt;
    [HideInInspector]
    public GameObject Obj_LeftProp2_go;
    [HideInInspector]
    public UILabel Label_LeftNum02_txt;
    [HideInInspector]
    public GameObject Obj_LeftProp3_go;
    [HideInInspector]
    public UILabel Label_LeftNum03_txt;
    [HideInInspector]
    public GameObject Obj_RightProp1_go;
    [HideInInspector]
    public UILabel Label_RightNum01_txt;
    [HideInInspector]
    public GameObject Sprite_tile_down_go;
    [HideInInspector]
    public UIGrid Grid_LoseProps_grd;
    [HideInInspector]
    public GameObject Button_buzhen_go;
    [HideInInspector]
    public GameObject Button_rob_go;


    /// <summary>
    /// Same lookup rules as the other panels. Any missing node throws at its line and leaves the
    /// fields after it unassigned.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
		this.Button_close_go = base.mTransform.Find("Button_close_go").gameObject;
		this.Sprite_biaoche_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp").GetComponent<UISprite>();
		this.Sprite_cart_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_cart_sp").GetComponent<UISprite>();
		this.Sprite_state_sp = base.mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_state_sp").GetComponent<UISprite>();
		// The look button sits under Obj_info beside the labels, so it moves with that info block.
		this.Button_look_go = base.mTransform.Find("Obj_info/Button_look_go").gameObject;
		this.Label_player_txt = base.mTransform.Find("Obj_info/Label_player/Label_player_txt").GetComponent<UILabel>();
		this.Label_quatily_txt = base.mTransform.Find("Obj_info/Label_quatily/Label_quatily_txt").GetComponent<UILabel>();
		this.Label_jiebiao_txt = base.mTransform.Find("Obj_info/Label_jiebiao/Label_jiebiao_txt").GetComponent<UILabel>();
		this.Label_time_txt = base.mTransform.Find("Obj_info/Label_time/Label_time_txt").GetComponent<UILabel>();
		this.Obj_propItem_go = base.mTransform.Find("Obj_propItem_go").gameObject;
		// Found directly under the root next to Obj_propItem_go, so the two item objects are
		// siblings.
		this.Obj_robedPropItem_go = base.mTransform.Find("Obj_robedPropItem_go").gameObject;
		this.Panel_props_pn = base.mTransform.Find("Panel_props_pn").GetComponent<UIPanel>();
		// Unlike the my-info panel, the props grid sits under an extra Sprite_tile_up node. These
		// paths cannot be copied between the two classes without that step.
		this.Grid_props_grd = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd").GetComponent<UIGrid>();
		// The left group keeps a UIGrid with three slots, the same as in the my-info panel. The
		// right side differs below.
		this.Obj_armsBooksProp_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go").gameObject;
		this.Grid_LeftProp_grd = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd").GetComponent<UIGrid>();
		this.Obj_LeftProp1_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp1_go").gameObject;
		this.Label_LeftNum01_txt = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp1_go/Label_LeftNum01_txt").GetComponent<UILabel>();
		this.Obj_LeftProp2_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp2_go").gameObject;
		this.Label_LeftNum02_txt = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp2_go/Label_LeftNum02_txt").GetComponent<UILabel>();
		this.Obj_LeftProp3_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp3_go").gameObject;
		this.Label_LeftNum03_txt = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Grid_LeftProp_grd/Obj_LeftProp3_go/Label_LeftNum03_txt").GetComponent<UILabel>();
		// The right side has a single slot placed directly under Obj_armsBooksProp_go with no
		// right grid between them. Only one right count label is bound.
		this.Obj_RightProp1_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Obj_RightProp1_go").gameObject;
		this.Label_RightNum01_txt = base.mTransform.Find("Panel_props_pn/Sprite_tile_up/Grid_props_grd/Obj_armsBooksProp_go/Obj_RightProp1_go/Label_RightNum01_txt").GetComponent<UILabel>();
		// The lower tile sits beside Sprite_tile_up under Panel_props_pn. Its grid is kept apart
		// from Grid_props_grd, so the two sets of items are laid out independently.
		this.Sprite_tile_down_go = base.mTransform.Find("Panel_props_pn/Sprite_tile_down_go").gameObject;
		this.Grid_LoseProps_grd = base.mTransform.Find("Panel_props_pn/Sprite_tile_down_go/Grid_LoseProps_grd").GetComponent<UIGrid>();
		// Both action buttons are direct children of the root, outside the scrolled props panel.
		this.Button_buzhen_go = base.mTransform.Find("Button_buzhen_go").gameObject;
		this.Button_rob_go = base.mTransform.Find("Button_rob_go").gameObject;
    }

    /// <summary>
    /// Runs the base teardown, then drops every reference set in OnAwake, including the lower tile
    /// and both action buttons.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		this.Button_close_go= null;
		this.Sprite_biaoche_sp= null;
		this.Sprite_cart_sp= null;
		this.Sprite_state_sp= null;
		this.Button_look_go= null;
		this.Label_player_txt= null;
		this.Label_quatily_txt= null;
		this.Label_jiebiao_txt= null;
		this.Label_time_txt= null;
		this.Obj_propItem_go= null;
		this.Obj_robedPropItem_go= null;
		this.Panel_props_pn= null;
		this.Grid_props_grd= null;
		this.Obj_armsBooksProp_go= null;
		this.Grid_LeftProp_grd= null;
		this.Obj_LeftProp1_go= null;
		this.Label_LeftNum01_txt= null;
		this.Obj_LeftProp2_go= null;
		this.Label_LeftNum02_txt= null;
		this.Obj_LeftProp3_go= null;
		this.Label_LeftNum03_txt= null;
		this.Obj_RightProp1_go= null;
		this.Label_RightNum01_txt= null;
		this.Sprite_tile_down_go= null;
		this.Grid_LoseProps_grd= null;
		this.Button_buzhen_go= null;
		this.Button_rob_go= null;
    }
}
