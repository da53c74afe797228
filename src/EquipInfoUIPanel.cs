/*
 * Binds a UI.PanelBase subclass to its view hierarchy. OnAwake resolves each named child under
 * mTransform by a fixed slash-separated path and caches the button, label, particle, panel, grid
 * or GameObject reference in a public field. OnDestroy clears all of these fields again. The
 * fields carry no behaviour of their own, so OnAwake must run before any field is read, and after
 * OnDestroy every field is null. The right side holds two parallel blocks, Panel_info_pn and
 * Panel_baowuinfo_pn, each with its own key/value labels, while the close, left and right buttons
 * sit under Panel_bjkuang_pn.
 */
using UnityEngine;

public class EquipInfoUIPanel:UI.PanelBase
{
	/// <summary>
	/// Each field is public and marked HideInInspector, which keeps it out of the Unity Inspector;
	/// none is assigned in the editor, because OnAwake fills them all at runtime.
	/// </summary>
	[HideInInspector]
	public UIButton Button_exchange_btn;
	
	/// <summary>
	/// NotifyP component found as a child of Button_exchange_btn, so it lives and moves with that
	/// button.
	/// </summary>
	[HideInInspector]
	public NotifyP exchange_red_ny;
	
	[HideInInspector]
	public UIButton Button_unload_btn;
	
	[HideInInspector]
	public UIButton Button_streng_btn;
	
	/// <summary>
	/// Same arrangement as exchange_red_ny, placed under Button_streng_btn instead.
	/// </summary>
	[HideInInspector]
	public NotifyP streng_red_ny;
	
	[HideInInspector]
	public UILabel Label_name_txt;
	
	[HideInInspector]
	public UILabel Label_strengLevel_txt;
	
	[HideInInspector]
	public UILabel Label_refine_txt;
	
	[HideInInspector]
	public GameObject Ins_icon_go;
	
	/// <summary>
	/// Particle system nested under Ins_icon_go inside ui_zhuangbeisuipian_hecheng; that
	/// intermediate node is not cached, so only this component is reachable from the panel.
	/// </summary>
	[HideInInspector]
	public ParticleSystem zhuangbeisuipian_ps;
	
	[HideInInspector]
	public GameObject Label_HechengEffect01_go;
	
	/// <summary>
	/// Root UIPanel of the first right-side block; the Obj_jichu_go, Obj_refine_go,
	/// Obj_taozhuang_go, Obj_Awaken_go, Obj_UpStars_go and Obj_Gemstone_go groups that follow are
	/// all its children.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_info_pn;
	
	[HideInInspector]
	public GameObject Obj_jichu_go;
	
	/// <summary>
	/// Labels come in key/value pairs numbered 01 and 02 inside Obj_jichu_go; each key label sits
	/// beside its value label as a sibling, not inside it.
	/// </summary>
	[HideInInspector]
	public UILabel Label_jichu01_key_txt;
	
	[HideInInspector]
	public UILabel Label_jichu01_value_txt;
	
	[HideInInspector]
	public UILabel Label_jichu02_key_txt;
	
	[HideInInspector]
	public UILabel Label_jichu02_value_txt;
	
	[HideInInspector]
	public GameObject Sprite_jichu01_go;
	
	[HideInInspector]
	public GameObject Obj_refine_go;
	
	/// <summary>
	/// Three key/value pairs, all one level deeper under an uncached Sprite node inside
	/// Obj_refine_go, unlike the jichu pairs.
	/// </summary>
	[HideInInspector]
	public UILabel Label_refine01_key_txt;
	
	[HideInInspector]
	public UILabel Label_refine01_value_txt;
	
	[HideInInspector]
	public UILabel Label_refine02_key_txt;
	
	[HideInInspector]
	public UILabel Label_refine02_value_txt;
	
	[HideInInspector]
	public UILabel Label_refine03_key_txt;
	
	[HideInInspector]
	public UILabel Label_refine03_value_txt;
	
	[HideInInspector]
	public GameObject Obj_taozhuang_go;
	
	[HideInInspector]
	public UIGrid Grid_taozhuang_grd;
	
	/// <summary>
	/// Four fixed slot objects, children of Grid_taozhuang_grd; the count is set by the hierarchy,
	/// and a fifth slot would need a new node plus a field, a lookup and a clearing line here.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_equip01_go;
	
	[HideInInspector]
	public GameObject Obj_equip02_go;
	
	[HideInInspector]
	public GameObject Obj_equip03_go;
	
	[HideInInspector]
	public GameObject Obj_equip04_go;
	
	[HideInInspector]
	public UILabel Label_tz_tile_txt;
	
	[HideInInspector]
	public UILabel Label_taozhuang_txt;
	
	[HideInInspector]
	public GameObject Obj_Awaken_go;
	
	[HideInInspector]
	public UILabel Label_AwakenLevel_txt;
	
	[HideInInspector]
	public UILabel Label_Awaken_txt;
	
	[HideInInspector]
	public GameObject Obj_UpStars_go;
	
	[HideInInspector]
	public UILabel Label_UpStars_value_txt;
	
	[HideInInspector]
	public UILabel Label_UpStars_key_txt;
	
	[HideInInspector]
	public GameObject Obj_Gemstone_go;
	
	[HideInInspector]
	public UILabel Label_Gemstone_value_txt;
	
	[HideInInspector]
	public UILabel Label_Gemstone_key_txt;
	
	/// <summary>
	/// Root UIPanel of the second right-side block, a sibling of Panel_info_pn under Obj_rightInfo,
	/// with its own three bwjichu pairs, three bwrefine pairs, tz title and Awaken labels.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_baowuinfo_pn;
	
	[HideInInspector]
	public GameObject Obj_bwjichu_go;
	
	[HideInInspector]
	public UILabel Label_bwjichu01_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwjichu01_value_txt;
	
	[HideInInspector]
	public UILabel Label_bwjichu02_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwjichu02_value_txt;
	
	[HideInInspector]
	public UILabel Label_bwjichu03_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwjichu03_value_txt;
	
	[HideInInspector]
	public GameObject Obj_bwrefine_go;
	
	[HideInInspector]
	public UILabel Label_bwrefine01_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwrefine01_value_txt;
	
	[HideInInspector]
	public UILabel Label_bwrefine02_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwrefine02_value_txt;
	
	[HideInInspector]
	public UILabel Label_bwrefine03_key_txt;
	
	[HideInInspector]
	public UILabel Label_bwrefine03_value_txt;
	
	[HideInInspector]
	public GameObject Obj_bwtaozhuang_go;
	
	/// <summary>
	/// The child this field points to is named Label_tz_tile_txt, the same name as in the first
	/// block; the path in OnAwake, not the field name, decides which node is bound.
	/// </summary>
	[HideInInspector]
	public UILabel Label_bwtz_tile_txt;
	
	[HideInInspector]
	public GameObject Obj_baowuAwaken_go;
	
	[HideInInspector]
	public UILabel Label_baowuAwakenLevel_txt;
	
	[HideInInspector]
	public UILabel Label_baowuAwaken_txt;
	
	/// <summary>
	/// Holds the close, left and right buttons, which sit outside both right-side blocks.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_bjkuang_pn;
	
	[HideInInspector]
	public UIButton Button_close_btn;
	
	[HideInInspector]
	public UIButton Button_Left_btn;
	
	[HideInInspector]
	public UIButton Button_Right_btn;
	
    /// <summary>
    /// Runs base.OnAwake first, then does one Transform.Find per field with a path relative to the
    /// inherited mTransform. Transform.Find returns null for a path that does not match, so
    /// renaming or moving any node in the prefab throws a NullReferenceException on the following
    /// GetComponent or gameObject access, and the fields after it stay unassigned. GetComponent
    /// returns null rather than throwing when the node exists but lacks the component.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		
		// Paths are walked from mTransform down through each named child, for example Button and
		// then Button_exchange_btn; every segment must match the hierarchy name exactly.
		Button_exchange_btn = mTransform.Find("Button/Button_exchange_btn").GetComponent<UIButton>();
		exchange_red_ny = mTransform.Find("Button/Button_exchange_btn/exchange_red_ny").GetComponent<NotifyP>();
		Button_unload_btn = mTransform.Find("Button/Button_unload_btn").GetComponent<UIButton>();
		Button_streng_btn = mTransform.Find("Button/Button_streng_btn").GetComponent<UIButton>();
		streng_red_ny = mTransform.Find("Button/Button_streng_btn/streng_red_ny").GetComponent<NotifyP>();
		// Obj_leftInfo holds the name, streng level and refine labels, the icon node and the
		// effect object; the particle system is the only entry nested deeper than one level below
		// it.
		Label_name_txt = mTransform.Find("Obj_leftInfo/Label_name_txt").GetComponent<UILabel>();
		Label_strengLevel_txt = mTransform.Find("Obj_leftInfo/Label_strengLevel_txt").GetComponent<UILabel>();
		Label_refine_txt = mTransform.Find("Obj_leftInfo/Label_refine_txt").GetComponent<UILabel>();
		// Plain nodes are stored as GameObject through .gameObject, which needs no particular
		// component on the node.
		Ins_icon_go = mTransform.Find("Obj_leftInfo/Ins_icon_go").gameObject;
		zhuangbeisuipian_ps = mTransform.Find("Obj_leftInfo/Ins_icon_go/ui_zhuangbeisuipian_hecheng/zhuangbeisuipian_ps").GetComponent<ParticleSystem>();
		Label_HechengEffect01_go = mTransform.Find("Obj_leftInfo/Label_HechengEffect01_go").gameObject;
		Panel_info_pn = mTransform.Find("Obj_rightInfo/Panel_info_pn").GetComponent<UIPanel>();
		Obj_jichu_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go").gameObject;
		Label_jichu01_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu01_key_txt").GetComponent<UILabel>();
		Label_jichu01_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu01_value_txt").GetComponent<UILabel>();
		Label_jichu02_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu02_key_txt").GetComponent<UILabel>();
		Label_jichu02_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu02_value_txt").GetComponent<UILabel>();
		Sprite_jichu01_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Sprite_jichu01_go").gameObject;
		// This Obj_refine_go is the right-side group; Label_refine_txt above is a separate label
		// on the left side.
		Obj_refine_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go").gameObject;
		Label_refine01_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine01_key_txt").GetComponent<UILabel>();
		Label_refine01_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine01_value_txt").GetComponent<UILabel>();
		Label_refine02_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine02_key_txt").GetComponent<UILabel>();
		Label_refine02_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine02_value_txt").GetComponent<UILabel>();
		Label_refine03_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine03_key_txt").GetComponent<UILabel>();
		Label_refine03_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Sprite/Label_refine03_value_txt").GetComponent<UILabel>();
		Obj_taozhuang_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go").gameObject;
		Grid_taozhuang_grd = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd").GetComponent<UIGrid>();
		Obj_equip01_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip01_go").gameObject;
		Obj_equip02_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip02_go").gameObject;
		Obj_equip03_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip03_go").gameObject;
		Obj_equip04_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip04_go").gameObject;
		Label_tz_tile_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Label_tz_tile_txt").GetComponent<UILabel>();
		Label_taozhuang_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Label_taozhuang_txt").GetComponent<UILabel>();
		Obj_Awaken_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Awaken_go").gameObject;
		Label_AwakenLevel_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Awaken_go/Label_AwakenLevel_txt").GetComponent<UILabel>();
		Label_Awaken_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Awaken_go/Label_Awaken_txt").GetComponent<UILabel>();
		Obj_UpStars_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_UpStars_go").gameObject;
		Label_UpStars_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_UpStars_go/Label_UpStars_value_txt").GetComponent<UILabel>();
		Label_UpStars_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_UpStars_go/Label_UpStars_key_txt").GetComponent<UILabel>();
		Obj_Gemstone_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Gemstone_go").gameObject;
		Label_Gemstone_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Gemstone_go/Label_Gemstone_value_txt").GetComponent<UILabel>();
		Label_Gemstone_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_Gemstone_go/Label_Gemstone_key_txt").GetComponent<UILabel>();
		Panel_baowuinfo_pn = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn").GetComponent<UIPanel>();
		Obj_bwjichu_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go").gameObject;
		Label_bwjichu01_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu01_key_txt").GetComponent<UILabel>();
		Label_bwjichu01_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu01_value_txt").GetComponent<UILabel>();
		Label_bwjichu02_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu02_key_txt").GetComponent<UILabel>();
		Label_bwjichu02_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu02_value_txt").GetComponent<UILabel>();
		Label_bwjichu03_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu03_key_txt").GetComponent<UILabel>();
		Label_bwjichu03_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu03_value_txt").GetComponent<UILabel>();
		Obj_bwrefine_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go").gameObject;
		Label_bwrefine01_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine01_key_txt").GetComponent<UILabel>();
		Label_bwrefine01_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine01_value_txt").GetComponent<UILabel>();
		Label_bwrefine02_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine02_key_txt").GetComponent<UILabel>();
		Label_bwrefine02_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine02_value_txt").GetComponent<UILabel>();
		Label_bwrefine03_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine03_key_txt").GetComponent<UILabel>();
		Label_bwrefine03_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine03_value_txt").GetComponent<UILabel>();
		Obj_bwtaozhuang_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwtaozhuang_go").gameObject;
		// The lookup path ends in Label_tz_tile_txt although the field is Label_bwtz_tile_txt;
		// both blocks use the same child name, and only the differing parent path keeps the two
		// labels apart.
		Label_bwtz_tile_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwtaozhuang_go/Label_tz_tile_txt").GetComponent<UILabel>();
		Obj_baowuAwaken_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_baowuAwaken_go").gameObject;
		Label_baowuAwakenLevel_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_baowuAwaken_go/Label_baowuAwakenLevel_txt").GetComponent<UILabel>();
		Label_baowuAwaken_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_baowuAwaken_go/Label_baowuAwaken_txt").GetComponent<UILabel>();
		// Panel_bjkuang_pn is a direct child of the root, so its path has no Obj_rightInfo or
		// Obj_leftInfo prefix.
		Panel_bjkuang_pn = mTransform.Find("Panel_bjkuang_pn").GetComponent<UIPanel>();
		Button_close_btn = mTransform.Find("Panel_bjkuang_pn/Button_close_btn").GetComponent<UIButton>();
		Button_Left_btn = mTransform.Find("Panel_bjkuang_pn/Button_Left_btn").GetComponent<UIButton>();
		Button_Right_btn = mTransform.Find("Panel_bjkuang_pn/Button_Right_btn").GetComponent<UIButton>();
    }

    /// <summary>
    /// Calls base.OnDestroy and then sets each cached field to null, dropping the panel's
    /// references to scene objects; any code that reads a field after this point gets null, so
    /// callbacks must not outlive the panel.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		
		// The list mirrors the assignments in OnAwake one for one; a field added there and not
		// here keeps its reference after destruction.
		Button_exchange_btn = null;
		exchange_red_ny = null;
		Button_unload_btn = null;
		Button_streng_btn = null;
		streng_red_ny = null;
		Label_name_txt = null;
		Label_strengLevel_txt = null;
		Label_refine_txt = null;
		Ins_icon_go = null;
		zhuangbeisuipian_ps = null;
		Label_HechengEffect01_go = null;
		Panel_info_pn = null;
		Obj_jichu_go = null;
		Label_jichu01_key_txt = null;
		Label_jichu01_value_txt = null;
		Label_jichu02_key_txt = null;
		Label_jichu02_value_txt = null;
		Sprite_jichu01_go = null;
		Obj_refine_go = null;
		Label_refine01_key_txt = null;
		Label_refine01_value_txt = null;
		Label_refine02_key_txt = null;
		Label_refine02_value_txt = null;
		Label_refine03_key_txt = null;
		Label_refine03_value_txt = null;
		Obj_taozhuang_go = null;
		Grid_taozhuang_grd = null;
		Obj_equip01_go = null;
		Obj_equip02_go = null;
		Obj_equip03_go = null;
		Obj_equip04_go = null;
		Label_tz_tile_txt = null;
		Label_taozhuang_txt = null;
		Obj_Awaken_go = null;
		Label_AwakenLevel_txt = null;
		Label_Awaken_txt = null;
		Obj_UpStars_go = null;
		Label_UpStars_value_txt = null;
		Label_UpStars_key_txt = null;
		Obj_Gemstone_go = null;
		Label_Gemstone_value_txt = null;
		Label_Gemstone_key_txt = null;
		Panel_baowuinfo_pn = null;
		Obj_bwjichu_go = null;
		Label_bwjichu01_key_txt = null;
		Label_bwjichu01_value_txt = null;
		Label_bwjichu02_key_txt = null;
		Label_bwjichu02_value_txt = null;
		Label_bwjichu03_key_txt = null;
		Label_bwjichu03_value_txt = null;
		Obj_bwrefine_go = null;
		Label_bwrefine01_key_txt = null;
		Label_bwrefine01_value_txt = null;
		Label_bwrefine02_key_txt = null;
		Label_bwrefine02_value_txt = null;
		Label_bwrefine03_key_txt = null;
		Label_bwrefine03_value_txt = null;
		Obj_bwtaozhuang_go = null;
		Label_bwtz_tile_txt = null;
		Obj_baowuAwaken_go = null;
		Label_baowuAwakenLevel_txt = null;
		Label_baowuAwaken_txt = null;
		Panel_bjkuang_pn = null;
		Button_close_btn = null;
		Button_Left_btn = null;
		Button_Right_btn = null;
    }
}
