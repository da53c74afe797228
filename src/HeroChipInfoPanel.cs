/*
 * Binds the widgets of one panel view to public fields, so other code can fill and switch them
 * without searching the hierarchy itself. OnAwake runs the base setup first. It then resolves each
 * field by a slash-separated path below mTransform: a left info column, a get-way grid, a
 * scrolling info area with attribute, skill, fate and resume sections, a framed area with a close
 * button and a texture object, and two toggles. OnDestroy runs the base teardown and then clears
 * the same fields, so they hold references only between these two calls.
 */
using UnityEngine;
using UI;

/// <summary>
/// Holds no behaviour beyond binding and clearing references; any logic that fills these widgets
/// lives in other code.
/// </summary>
public class HeroChipInfoPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector, because OnAwake assigns them
	/// at runtime; each one is null until OnAwake has run.
	/// </summary>
	[HideInInspector] public UILabel Label_HeroLv_txt;
	[HideInInspector] public UILabel Label_strengLevel_txt;
	[HideInInspector] public UILabel Label_Quality_txt;
	/// <summary>
	/// Kept as a GameObject rather than as a component, so only GameObject members such as
	/// SetActive are available without a further GetComponent call.
	/// </summary>
	[HideInInspector] public GameObject Obj_ChipBar_go;
	[HideInInspector] public UISprite Sprite_ChipBar_sp;
	[HideInInspector] public UILabel Label_ChipNum_txt;
	[HideInInspector] public UISprite Sprite_attribut_sp;
	[HideInInspector] public UISprite Sprite_attack_sp;
	[HideInInspector] public UILabel Label_name_txt;
	[HideInInspector] public UISprite Sprite_Quality_sp;
	[HideInInspector] public UISprite Sprite_Quality02_sp;
	[HideInInspector] public GameObject Obj_GetWay_go;
	[HideInInspector] public UIPanel Panel_GetWay_pn;
	[HideInInspector] public UIGrid GetWay_grd;
	[HideInInspector] public GameObject Obj_chipInfo_go;
	[HideInInspector] public UIPanel Panel_info_pn;
	[HideInInspector] public GameObject Obj_HeroAtt_go;
	[HideInInspector] public UILabel Label_HeroAttKey01_txt;
	[HideInInspector] public UILabel Label_HeroAttKey02_txt;
	[HideInInspector] public UILabel Label_HeroAttValue01_txt;
	[HideInInspector] public UILabel Label_HeroAttValue02_txt;
	[HideInInspector] public GameObject Obj_HeroSkills_go;
	[HideInInspector] public UILabel Label_HeroCaptainSkill_txt;
	[HideInInspector] public UIGrid Grid_HeroSkills_grd;
	/// <summary>
	/// Ten skill slots, one fixed field each. Adding an eleventh slot needs a new field, a new
	/// lookup in OnAwake and a new clear in OnDestroy.
	/// </summary>
	[HideInInspector] public GameObject Obj_HeroSkill01_go;
	[HideInInspector] public GameObject Obj_HeroSkill02_go;
	[HideInInspector] public GameObject Obj_HeroSkill03_go;
	[HideInInspector] public GameObject Obj_HeroSkill04_go;
	[HideInInspector] public GameObject Obj_HeroSkill05_go;
	[HideInInspector] public GameObject Obj_HeroSkill06_go;
	[HideInInspector] public GameObject Obj_HeroSkill07_go;
	[HideInInspector] public GameObject Obj_HeroSkill08_go;
	[HideInInspector] public GameObject Obj_HeroSkill09_go;
	[HideInInspector] public GameObject Obj_HeroSkill10_go;
	[HideInInspector] public GameObject Obj_HeroFate_go;
	[HideInInspector] public UIGrid Grid_heroFate_grd;
	[HideInInspector] public GameObject Obj_HeroResume_go;
	[HideInInspector] public UILabel Label_HeroResume_txt;
	[HideInInspector] public UIPanel Panel_bjkuang_pn;
	[HideInInspector] public UIButton Button_close_btn;
	[HideInInspector] public GameObject Texture_hero_go;
	[HideInInspector] public UIToggle Toggle_GetWay_tog;
	[HideInInspector] public UILabel Label_GetWay_txt;
	[HideInInspector] public UIToggle Toggle_ChipInfo_tog;
	[HideInInspector] public UILabel Label_ChipInfo_txt;
	  /// <summary>
	  /// Transform.Find walks the path one child name at a time and returns null when a name does
	  /// not match. The chained GetComponent or gameObject call then throws, which stops OnAwake
	  /// and leaves every later field null. A node that exists but lacks the requested component
	  /// gives a null field with no exception.
	  /// </summary>
	  public override void OnAwake(GameObject viewGO)
	   { 
		// Comes before the lookups because each of them reads mTransform.
		base.OnAwake(viewGO);
		 // Paths are relative to mTransform and must match child names exactly, so renaming or
		 // reparenting a node in the view breaks the line that names it.
		 Label_HeroLv_txt = mTransform.Find( "Obj_leftInfo/Label_HeroLv_txt").GetComponent<UILabel>();
		 Label_strengLevel_txt = mTransform.Find( "Obj_leftInfo/Label_strengLevel_txt").GetComponent<UILabel>();
		 Label_Quality_txt = mTransform.Find( "Obj_leftInfo/Label_Quality_txt").GetComponent<UILabel>();
		 Obj_ChipBar_go = mTransform.Find( "Obj_leftInfo/Obj_ChipBar_go").gameObject;
		 // Passes through the node Sprit_ChipBatBG without storing it; the path must keep that
		 // spelling to match the view.
		 Sprite_ChipBar_sp = mTransform.Find( "Obj_leftInfo/Obj_ChipBar_go/Sprit_ChipBatBG/Sprite_ChipBar_sp").GetComponent<UISprite>();
		 Label_ChipNum_txt = mTransform.Find( "Obj_leftInfo/Obj_ChipBar_go/Label_ChipNum_txt").GetComponent<UILabel>();
		 Sprite_attribut_sp = mTransform.Find( "Obj_leftInfo/Sprite_attribut_sp").GetComponent<UISprite>();
		 Sprite_attack_sp = mTransform.Find( "Obj_leftInfo/Sprite_attack_sp").GetComponent<UISprite>();
		 Label_name_txt = mTransform.Find( "Obj_leftInfo/Label_name_txt").GetComponent<UILabel>();
		 Sprite_Quality_sp = mTransform.Find( "Obj_leftInfo/Sprite_Quality_sp").GetComponent<UISprite>();
		 // Sits under Sprite_Quality_sp, so hiding or moving that parent also affects this sprite.
		 Sprite_Quality02_sp = mTransform.Find( "Obj_leftInfo/Sprite_Quality_sp/Sprite_Quality02_sp").GetComponent<UISprite>();
		 Obj_GetWay_go = mTransform.Find( "Obj_GetWay_go").gameObject;
		 Panel_GetWay_pn = mTransform.Find( "Obj_GetWay_go/Panel_GetWay_pn").GetComponent<UIPanel>();
		 GetWay_grd = mTransform.Find( "Obj_GetWay_go/Panel_GetWay_pn/GetWay_grd").GetComponent<UIGrid>();
		 Obj_chipInfo_go = mTransform.Find( "Obj_chipInfo_go").gameObject;
		 Panel_info_pn = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn").GetComponent<UIPanel>();
		 Obj_HeroAtt_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroAtt_go").gameObject;
		 Label_HeroAttKey01_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroAtt_go/Label_HeroAttKey01_txt").GetComponent<UILabel>();
		 Label_HeroAttKey02_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroAtt_go/Label_HeroAttKey02_txt").GetComponent<UILabel>();
		 Label_HeroAttValue01_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroAtt_go/Label_HeroAttValue01_txt").GetComponent<UILabel>();
		 Label_HeroAttValue02_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroAtt_go/Label_HeroAttValue02_txt").GetComponent<UILabel>();
		 Obj_HeroSkills_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go").gameObject;
		 // Passes through Label_HeroCaptainSkill without storing it; only the nested label is
		 // kept.
		 Label_HeroCaptainSkill_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Label_HeroCaptainSkill/Label_HeroCaptainSkill_txt").GetComponent<UILabel>();
		 Grid_HeroSkills_grd = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd").GetComponent<UIGrid>();
		 // All ten slots are direct children of Grid_HeroSkills_grd, looked up by name rather than
		 // by index.
		 Obj_HeroSkill01_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill01_go").gameObject;
		 Obj_HeroSkill02_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill02_go").gameObject;
		 Obj_HeroSkill03_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill03_go").gameObject;
		 Obj_HeroSkill04_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill04_go").gameObject;
		 Obj_HeroSkill05_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill05_go").gameObject;
		 Obj_HeroSkill06_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill06_go").gameObject;
		 Obj_HeroSkill07_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill07_go").gameObject;
		 Obj_HeroSkill08_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill08_go").gameObject;
		 Obj_HeroSkill09_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill09_go").gameObject;
		 Obj_HeroSkill10_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroSkills_go/Grid_HeroSkills_grd/Obj_HeroSkill10_go").gameObject;
		 Obj_HeroFate_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroFate_go").gameObject;
		 Grid_heroFate_grd = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroFate_go/Grid_heroFate_grd").GetComponent<UIGrid>();
		 Obj_HeroResume_go = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroResume_go").gameObject;
		 Label_HeroResume_txt = mTransform.Find( "Obj_chipInfo_go/Panel_info_pn/Obj_HeroResume_go/Label_HeroResume_txt").GetComponent<UILabel>();
		 // Panel_bjkuang_pn is the parent of the close button and the texture object looked up
		 // next.
		 Panel_bjkuang_pn = mTransform.Find( "Panel_bjkuang_pn").GetComponent<UIPanel>();
		 Button_close_btn = mTransform.Find( "Panel_bjkuang_pn/Button_close_btn").GetComponent<UIButton>();
		 Texture_hero_go = mTransform.Find( "Panel_bjkuang_pn/Texture_hero_go").gameObject;
		 // Both toggles sit directly under the root, and each has its label as a child.
		 Toggle_GetWay_tog = mTransform.Find( "Toggle_GetWay_tog").GetComponent<UIToggle>();
		 Label_GetWay_txt = mTransform.Find( "Toggle_GetWay_tog/Label_GetWay_txt").GetComponent<UILabel>();
		 Toggle_ChipInfo_tog = mTransform.Find( "Toggle_ChipInfo_tog").GetComponent<UIToggle>();
		 Label_ChipInfo_txt = mTransform.Find( "Toggle_ChipInfo_tog/Label_ChipInfo_txt").GetComponent<UILabel>();
	  } 
	/// <summary>
	/// Runs the base teardown first and then clears every field OnAwake assigned, so later reads
	/// get null instead of references into the torn-down view.
	/// </summary>
	public override void OnDestroy()
	  {
		 base.OnDestroy();
		 // This list must mirror the field declarations; a field added above but left out here
		 // stays referenced after destruction.
		 Label_HeroLv_txt = null;
		 Label_strengLevel_txt = null;
		 Label_Quality_txt = null;
		 Obj_ChipBar_go = null;
		 Sprite_ChipBar_sp = null;
		 Label_ChipNum_txt = null;
		 Sprite_attribut_sp = null;
		 Sprite_attack_sp = null;
		 Label_name_txt = null;
		 Sprite_Quality_sp = null;
		 Sprite_Quality02_sp = null;
		 Obj_GetWay_go = null;
		 Panel_GetWay_pn = null;
		 GetWay_grd = null;
		 Obj_chipInfo_go = null;
		 Panel_info_pn = null;
		 Obj_HeroAtt_go = null;
		 Label_HeroAttKey01_txt = null;
		 Label_HeroAttKey02_txt = null;
		 Label_HeroAttValue01_txt = null;
		 Label_HeroAttValue02_txt = null;
		 Obj_HeroSkills_go = null;
		 Label_HeroCaptainSkill_txt = null;
		 Grid_HeroSkills_grd = null;
		 Obj_HeroSkill01_go = null;
		 Obj_HeroSkill02_go = null;
		 Obj_HeroSkill03_go = null;
		 Obj_HeroSkill04_go = null;
		 Obj_HeroSkill05_go = null;
		 Obj_HeroSkill06_go = null;
		 Obj_HeroSkill07_go = null;
		 Obj_HeroSkill08_go = null;
		 Obj_HeroSkill09_go = null;
		 Obj_HeroSkill10_go = null;
		 Obj_HeroFate_go = null;
		 Grid_heroFate_grd = null;
		 Obj_HeroResume_go = null;
		 Label_HeroResume_txt = null;
		 Panel_bjkuang_pn = null;
		 Button_close_btn = null;
		 Texture_hero_go = null;
		 Toggle_GetWay_tog = null;
		 Label_GetWay_txt = null;
		 Toggle_ChipInfo_tog = null;
		 Label_ChipInfo_txt = null;
	  }
}
