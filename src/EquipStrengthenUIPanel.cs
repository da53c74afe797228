/*
 * Looks up a fixed set of child objects and components under a UI panel's transform and holds them
 * in public fields. OnAwake calls the base first and then resolves every field by a hard-coded
 * path under mTransform, keeping either the GameObject or one component from it. OnDestroy calls
 * the base and then sets the same fields back to null. The fields cover a left info area, a right
 * info area with one subtree per function, a row of toggles with labels and NotifyP hints, and
 * three root-level buttons. Nothing here sets text, visibility or listeners, so the references are
 * only valid between OnAwake and OnDestroy.
 */
using UnityEngine;

/// <summary>
/// Derives from UI.PanelBase and overrides only OnAwake and OnDestroy. The fields are public but
/// marked HideInInspector, so they do not show in the Inspector. Any value Unity serializes into
/// them is overwritten by the lookups in OnAwake, so wiring them by hand in a prefab has no effect.
/// </summary>
public class EquipStrengthenUIPanel : UI.PanelBase
{
	/// <summary>
	/// Each trailing comment gives the path, relative to mTransform, that OnAwake passes to Find
	/// for that field, with an added trailing slash; the Find call uses the same string without it.
	/// Renaming or moving a node in the prefab means changing the string in OnAwake, and keeping
	/// this comment in step so it still matches.
	/// </summary>
	[HideInInspector]	public GameObject		OthersBG_go             ; // BG/OthersBG_go/
	[HideInInspector]	public GameObject		GemstoneBG_go           ; // BG/GemstoneBG_go/
	[HideInInspector]	public GameObject		Gemstone_go             ; // BG/GemstoneBG_go/Gemstone_go/
	/// <summary>
	/// OthersLeftInfo_go and GemstoneLeftInfo_go are siblings under Obj_leftInfo and are stored as
	/// plain GameObjects, not components. The labels and icon below are looked up inside
	/// OthersLeftInfo_go by their own full paths, so each one stays reachable even if the parent
	/// field is never used.
	/// </summary>
	[HideInInspector]	public GameObject		OthersLeftInfo_go       ; // Obj_leftInfo/OthersLeftInfo_go/
	[HideInInspector]	public UILabel			Label_streng_txt        ; // Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_streng_txt/
	[HideInInspector]	public UILabel			Label_strengLevel_txt   ; // Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_strengLevel_txt/
	[HideInInspector]	public UILabel			Label_refine_txt        ; // Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_refine_txt/
	[HideInInspector]	public UILabel			Label_name_txt          ; // Obj_leftInfo/OthersLeftInfo_go/Label_name_txt/
	/// <summary>
	/// Only the GameObject is kept for the icon holder; no component is taken from it. Its child
	/// ui_qianghua gets no field of its own, although the four particle systems below are found
	/// through it.
	/// </summary>
	[HideInInspector]	public GameObject		Ins_icon_go             ; // Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/
	/// <summary>
	/// These four ParticleSystem fields all sit under ui_qianghua. ui_jinglian_xiao_ps and
	/// ui_jinglian_ps are one level deeper than the other two, each under its own parent node, and
	/// those parent nodes are not stored either. If a node exists but has no ParticleSystem,
	/// GetComponent gives a null field with no error until the field is used.
	/// </summary>
	[HideInInspector]	public ParticleSystem			ui_qianghua_ps          ; // Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_qianghua_ps/
	[HideInInspector]	public ParticleSystem			ui_jinglian_xiao_ps     ; // Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_jinglian_xiao/ui_jinglian_xiao_ps/
	[HideInInspector]	public ParticleSystem			ui_jinglian_ps          ; // Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_jinglian/ui_jinglian_ps/
	[HideInInspector]	public ParticleSystem			ui_zhuangbeishengxing_ps; // Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_zhuangbeishengxing_ps/
	/// <summary>
	/// The gemstone left area mirrors the other left area: the group is stored as a GameObject and
	/// its icon, labels, sprite and button are looked up by full path beneath it.
	/// Gemstone_equipname_txt is nested inside Gemstone_icon_go, so moving the icon node also
	/// breaks the label's path.
	/// </summary>
	[HideInInspector]	public GameObject		GemstoneLeftInfo_go     ; // Obj_leftInfo/GemstoneLeftInfo_go/
	[HideInInspector]	public GameObject		Gemstone_icon_go        ; // Obj_leftInfo/GemstoneLeftInfo_go/Gemstone_icon_go/
	[HideInInspector]	public UILabel			Gemstone_equipname_txt  ; // Obj_leftInfo/GemstoneLeftInfo_go/Gemstone_icon_go/Gemstone_equipname_txt/
	/// <summary>
	/// GemstonePos_go and GemstoneInfoFace_go are kept only as GameObjects. Any component on them
	/// has to be fetched from the object by whoever uses it.
	/// </summary>
	[HideInInspector]	public GameObject		GemstonePos_go          ; // Obj_leftInfo/GemstoneLeftInfo_go/GemstonePos_go/
	[HideInInspector]	public GameObject		GemstoneInfoFace_go     ; // Obj_leftInfo/GemstoneLeftInfo_go/GemstoneInfoFace_go/
	[HideInInspector]	public UILabel			GemMasterLv_txt         ; // Obj_leftInfo/GemstoneLeftInfo_go/GemMasterLv_txt/
	[HideInInspector]	public UILabel			GemMasterInfo_txt       ; // Obj_leftInfo/GemstoneLeftInfo_go/GemMasterInfo_txt/
	[HideInInspector]	public UISprite			MasterBG_sp             ; // Obj_leftInfo/GemstoneLeftInfo_go/MasterBG_sp/
	/// <summary>
	/// Only the UIButton component is stored. This class attaches no handler to it or to any other
	/// button field.
	/// </summary>
	[HideInInspector]	public UIButton			OneClickUninstall_btn   ; // Obj_leftInfo/GemstoneLeftInfo_go/OneClickUninstall_btn/
	/// <summary>
	/// Obj_strengthen_go is the first of six subtrees directly under Obj_rightInfo: strengthen,
	/// refine, upstars, baowuStreng, baowuRefine and Gemstone. Each root is stored as a GameObject,
	/// and the fields of that subtree follow it in declaration order.
	/// </summary>
	[HideInInspector]	public GameObject		Obj_strengthen_go       ; // Obj_rightInfo/Obj_strengthen_go/
	[HideInInspector]	public UILabel			Label_strengfront_txt   ; // Obj_rightInfo/Obj_strengthen_go/Label_strengfront_txt/
	[HideInInspector]	public UILabel			Label_strengback_txt    ; // Obj_rightInfo/Obj_strengthen_go/Label_strengback_txt/
	[HideInInspector]	public UILabel			Label_streng01_txt      ; // Obj_rightInfo/Obj_strengthen_go/Label_streng01_txt/
	[HideInInspector]	public UILabel			Label_streng02_txt      ; // Obj_rightInfo/Obj_strengthen_go/Label_streng02_txt/
	[HideInInspector]	public UILabel			Label_streng03_txt      ; // Obj_rightInfo/Obj_strengthen_go/Label_streng03_txt/
	[HideInInspector]	public UIButton			Button_one_btn          ; // Obj_rightInfo/Obj_strengthen_go/Button_one_btn/
	[HideInInspector]	public UIButton			Button_max_btn          ; // Obj_rightInfo/Obj_strengthen_go/Button_max_btn/
	/// <summary>
	/// Sprite_tip_go is stored as a GameObject, and its child label is also stored separately. The
	/// group and its text can therefore be reached without walking the hierarchy.
	/// </summary>
	[HideInInspector]	public GameObject		Sprite_tip_go           ; // Obj_rightInfo/Obj_strengthen_go/Sprite_tip_go/
	[HideInInspector]	public UILabel			Label_Strengcost_txt    ; // Obj_rightInfo/Obj_strengthen_go/Sprite_tip_go/Label_Strengcost_txt/
	/// <summary>
	/// Label_EquipAwaken_go and its inner Label_EquipAwaken_txt follow the same parent-and-child
	/// pattern as Sprite_tip_go. Label_baowuAwaken_go in the baowuStreng subtree repeats it.
	/// </summary>
	[HideInInspector]	public GameObject		Label_EquipAwaken_go    ; // Obj_rightInfo/Obj_strengthen_go/Label_EquipAwaken_go/
	[HideInInspector]	public UILabel			Label_EquipAwaken_txt   ; // Obj_rightInfo/Obj_strengthen_go/Label_EquipAwaken_go/Label_EquipAwaken_txt/
	[HideInInspector]	public GameObject		Obj_refine_go           ; // Obj_rightInfo/Obj_refine_go/
	[HideInInspector]	public UILabel			Label_refinelevel01_txt ; // Obj_rightInfo/Obj_refine_go/Label_refinelevel01_txt/
	[HideInInspector]	public UILabel			Label_refinelevel02_txt ; // Obj_rightInfo/Obj_refine_go/Label_refinelevel02_txt/
	[HideInInspector]	public UILabel			Label_refine01_txt      ; // Obj_rightInfo/Obj_refine_go/Label_refine01_txt/
	[HideInInspector]	public UILabel			Label_refine02_txt      ; // Obj_rightInfo/Obj_refine_go/Label_refine02_txt/
	[HideInInspector]	public UILabel			Label_refine03_txt      ; // Obj_rightInfo/Obj_refine_go/Label_refine03_txt/
	/// <summary>
	/// Grid_sjFangshi_go and its four EquipRefineItem children are all kept as plain GameObjects.
	/// No grid component is taken here, unlike Grid_bw_streng_mat_grd, which is fetched as a
	/// UIGrid.
	/// </summary>
	[HideInInspector]	public GameObject		Grid_sjFangshi_go       ; // Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/
	[HideInInspector]	public GameObject		EquipRefineItem01_go    ; // Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem01_go/
	[HideInInspector]	public GameObject		EquipRefineItem02_go    ; // Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem02_go/
	[HideInInspector]	public GameObject		EquipRefineItem03_go    ; // Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem03_go/
	[HideInInspector]	public GameObject		EquipRefineItem04_go    ; // Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem04_go/
	/// <summary>
	/// The slider is stored as a UISlider, and its thumb, foreground sprite and label are looked up
	/// again by their own paths. Each one is a separate reference rather than being read back
	/// through the slider component.
	/// </summary>
	[HideInInspector]	public UISlider			Slider_refineExp_sdr    ; // Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/
	[HideInInspector]	public GameObject		Obj_thumb_go            ; // Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/Obj_thumb_go/
	[HideInInspector]	public UISprite			foreGround_sp           ; // Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/foreGround_sp/
	[HideInInspector]	public UILabel			Label_refineExp_txt     ; // Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/Label_refineExp_txt/
	[HideInInspector]	public UIButton			Button_refinemax_btn    ; // Obj_rightInfo/Obj_refine_go/Button_refinemax_btn/
	[HideInInspector]	public UIButton			Button_refineone_btn    ; // Obj_rightInfo/Obj_refine_go/Button_refineone_btn/
	/// <summary>
	/// The upstars subtree holds its labels, button and two cost sprites directly under
	/// Obj_upstars_go, with no intermediate group nodes. Each path here is therefore exactly two
	/// levels below Obj_rightInfo.
	/// </summary>
	[HideInInspector]	public GameObject		Obj_upstars_go          ; // Obj_rightInfo/Obj_upstars_go/
	[HideInInspector]	public UILabel			Label_upstars_txt       ; // Obj_rightInfo/Obj_upstars_go/Label_upstars_txt/
	[HideInInspector]	public UILabel			Label_upstarsnext_txt   ; // Obj_rightInfo/Obj_upstars_go/Label_upstarsnext_txt/
	[HideInInspector]	public UILabel			Label_upstarskey_txt    ; // Obj_rightInfo/Obj_upstars_go/Label_upstarskey_txt/
	[HideInInspector]	public UILabel			Label_upstarsvalue_txt  ; // Obj_rightInfo/Obj_upstars_go/Label_upstarsvalue_txt/
	[HideInInspector]	public UILabel			Label_upstarsvaluenext_txt; // Obj_rightInfo/Obj_upstars_go/Label_upstarsvaluenext_txt/
	[HideInInspector]	public UIButton			Button_upstars_btn      ; // Obj_rightInfo/Obj_upstars_go/Button_upstars_btn/
	[HideInInspector]	public UILabel			Label_upstarscost_txt   ; // Obj_rightInfo/Obj_upstars_go/Label_upstarscost_txt/
	/// <summary>
	/// Sprite_copper_sp and Sprite_upstarsequip_sp are stored as UISprite components. Each one sits
	/// beside a cost label rather than containing it.
	/// </summary>
	[HideInInspector]	public UISprite			Sprite_copper_sp        ; // Obj_rightInfo/Obj_upstars_go/Sprite_copper_sp/
	[HideInInspector]	public UISprite			Sprite_upstarsequip_sp  ; // Obj_rightInfo/Obj_upstars_go/Sprite_upstarsequip_sp/
	[HideInInspector]	public UILabel			Label_upstarsequipcost_txt; // Obj_rightInfo/Obj_upstars_go/Label_upstarsequipcost_txt/
	/// <summary>
	/// The baowuStreng subtree is the largest on the right side: labels, a level sprite group, two
	/// buttons, a cost label, a material grid with four items, and an awaken label group.
	/// </summary>
	[HideInInspector]	public GameObject		Obj_baowuStreng_go      ; // Obj_rightInfo/Obj_baowuStreng_go/
	[HideInInspector]	public UILabel			Label_bwStreng_txt      ; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng_txt/
	[HideInInspector]	public UILabel			Label_bwAddStrengExp_txt; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwAddStrengExp_txt/
	/// <summary>
	/// Sprite_bw_level_go is kept as a GameObject. Its two children are kept as UISprite
	/// components, so the group and each sprite inside it can be handled separately.
	/// </summary>
	[HideInInspector]	public GameObject		Sprite_bw_level_go      ; // Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go/
	[HideInInspector]	public UISprite			Sprite_bw_level_sp      ; // Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go/Sprite_bw_level_sp/
	[HideInInspector]	public UISprite			Sprite_bw_addlevel_sp   ; // Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go/Sprite_bw_addlevel_sp/
	[HideInInspector]	public UILabel			Label_bwStreng01_txt    ; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng01_txt/
	[HideInInspector]	public UILabel			Label_bwStreng02_txt    ; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng02_txt/
	[HideInInspector]	public UILabel			Label_bwStreng03_txt    ; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng03_txt/
	[HideInInspector]	public UIButton			Button_bw_add_btn       ; // Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn/
	/// <summary>
	/// This NotifyP is nested under Button_bw_add_btn, so its path runs through the button node.
	/// Renaming or moving that button breaks both lookups.
	/// </summary>
	[HideInInspector]	public NotifyP			AutoAdd_redHint_ny      ; // Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn/AutoAdd_redHint_ny/
	[HideInInspector]	public UIButton			Button_bw_streng_btn    ; // Obj_rightInfo/Obj_baowuStreng_go/Button_bw_streng_btn/
	/// <summary>
	/// The path passes through a node named Sprite_tip that has no field. It is not the
	/// Sprite_tip_go of the strengthen subtree; the two nodes have different names and different
	/// parents.
	/// </summary>
	[HideInInspector]	public UILabel			Label_bwStrengcost_txt  ; // Obj_rightInfo/Obj_baowuStreng_go/Sprite_tip/Label_bwStrengcost_txt/
	/// <summary>
	/// This grid is stored as a UIGrid component rather than a GameObject. Its four
	/// OrnamentCostItem children are still stored individually as GameObjects.
	/// </summary>
	[HideInInspector]	public UIGrid			Grid_bw_streng_mat_grd  ; // Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/
	[HideInInspector]	public GameObject		OrnamentCostItem01_go   ; // Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem01_go/
	[HideInInspector]	public GameObject		OrnamentCostItem02_go   ; // Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem02_go/
	[HideInInspector]	public GameObject		OrnamentCostItem03_go   ; // Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem03_go/
	[HideInInspector]	public GameObject		OrnamentCostItem04_go   ; // Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem04_go/
	[HideInInspector]	public UILabel			Label_bwStrengAddLv_txt ; // Obj_rightInfo/Obj_baowuStreng_go/Label_bwStrengAddLv_txt/
	[HideInInspector]	public GameObject		Label_baowuAwaken_go    ; // Obj_rightInfo/Obj_baowuStreng_go/Label_baowuAwaken_go/
	[HideInInspector]	public UILabel			Label_baowuAwaken_txt   ; // Obj_rightInfo/Obj_baowuStreng_go/Label_baowuAwaken_go/Label_baowuAwaken_txt/
	/// <summary>
	/// The baowuRefine subtree holds level and value labels, two icon groups with labels inside, a
	/// button and a cost label.
	/// </summary>
	[HideInInspector]	public GameObject		Obj_baowuRefine_go      ; // Obj_rightInfo/Obj_baowuRefine_go/
	[HideInInspector]	public UILabel			Label_bwRefinelevel01_txt; // Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefinelevel01_txt/
	[HideInInspector]	public UILabel			Label_bwRefinelevel02_txt; // Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefinelevel02_txt/
	[HideInInspector]	public UILabel			Label_bwRefine01_txt    ; // Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine01_txt/
	[HideInInspector]	public UILabel			Label_bwRefine02_txt    ; // Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine02_txt/
	[HideInInspector]	public UILabel			Label_bwRefine03_txt    ; // Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine03_txt/
	/// <summary>
	/// Each icon group is stored as a GameObject, followed by the labels found inside it. The
	/// second group has one more label, Label_bwRefineName02_txt, which has no counterpart under
	/// the first group.
	/// </summary>
	[HideInInspector]	public GameObject		Ins_bwRefine_icon01_go  ; // Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon01_go/
	[HideInInspector]	public UILabel			Label_bw_refine01_txt   ; // Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon01_go/Label_bw_refine01_txt/
	[HideInInspector]	public GameObject		Ins_bwRefine_icon02_go  ; // Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go/
	[HideInInspector]	public UILabel			Label_bwRefineName02_txt; // Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go/Label_bwRefineName02_txt/
	[HideInInspector]	public UILabel			Label_bw_refine02_txt   ; // Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go/Label_bw_refine02_txt/
	[HideInInspector]	public UIButton			Button_bw_refine_btn    ; // Obj_rightInfo/Obj_baowuRefine_go/Button_bw_refine_btn/
	/// <summary>
	/// The path runs through a node named just Sprite that has no field of its own. Renaming that
	/// node breaks this lookup only.
	/// </summary>
	[HideInInspector]	public UILabel			Label_bw_refine_cost_txt; // Obj_rightInfo/Obj_baowuRefine_go/Sprite/Label_bw_refine_cost_txt/
	/// <summary>
	/// The gemstone right subtree has two buttons and a UIPanel holding Wrap_Gemstone_go. The panel
	/// is stored as a component, and its child only as a GameObject.
	/// </summary>
	[HideInInspector]	public GameObject		Obj_Gemstone_go         ; // Obj_rightInfo/Obj_Gemstone_go/
	[HideInInspector]	public UIButton			OnekeyGemstone_btn      ; // Obj_rightInfo/Obj_Gemstone_go/OnekeyGemstone_btn/
	[HideInInspector]	public UIButton			ComposeGemstone_btn     ; // Obj_rightInfo/Obj_Gemstone_go/ComposeGemstone_btn/
	/// <summary>
	/// GemstoneBag_pn is taken as a UIPanel component, and Wrap_Gemstone_go inside it is taken as a
	/// plain GameObject. Any component on the wrap node must be fetched from that object.
	/// </summary>
	[HideInInspector]	public UIPanel			GemstoneBag_pn          ; // Obj_rightInfo/Obj_Gemstone_go/GemstoneBag_pn/
	[HideInInspector]	public GameObject		Wrap_Gemstone_go        ; // Obj_rightInfo/Obj_Gemstone_go/GemstoneBag_pn/Wrap_Gemstone_go/
	/// <summary>
	/// The four toggles sit at the root of the panel, not under Obj_rightInfo. Each one is followed
	/// by a UILabel and a NotifyP found among its children, in the same order for all four.
	/// </summary>
	[HideInInspector]	public UIToggle			Toggle_strengthen_tog   ; // Toggle_strengthen_tog/
	[HideInInspector]	public UILabel			SpriteStrengFont_txt    ; // Toggle_strengthen_tog/SpriteStrengFont_txt/
	/// <summary>
	/// Each NotifyP is a child of its toggle, so moving a toggle node also breaks its hint's path.
	/// </summary>
	[HideInInspector]	public NotifyP			Streng_redHint_ny       ; // Toggle_strengthen_tog/Streng_redHint_ny/
	[HideInInspector]	public UIToggle			Toggle_refine_tog       ; // Toggle_refine_tog/
	[HideInInspector]	public UILabel			SpriteRefineFont_txt    ; // Toggle_refine_tog/SpriteRefineFont_txt/
	[HideInInspector]	public NotifyP			Refine_redHint_ny       ; // Toggle_refine_tog/Refine_redHint_ny/
	[HideInInspector]	public UIToggle			Toggle_upstars_tog      ; // Toggle_upstars_tog/
	[HideInInspector]	public UILabel			SpriteUpstarsFont_txt   ; // Toggle_upstars_tog/SpriteUpstarsFont_txt/
	[HideInInspector]	public NotifyP			Upstars_redHint_ny      ; // Toggle_upstars_tog/Upstars_redHint_ny/
	[HideInInspector]	public UIToggle			Toggle_gemstone_tog     ; // Toggle_gemstone_tog/
	[HideInInspector]	public UILabel			SpriteGemstoneFont_txt  ; // Toggle_gemstone_tog/SpriteGemstoneFont_txt/
	[HideInInspector]	public NotifyP			Gemstone_redHint_ny     ; // Toggle_gemstone_tog/Gemstone_redHint_ny/
	/// <summary>
	/// The close, left and right buttons sit at the root of the panel and have single-name paths.
	/// They are the last fields declared, assigned and cleared.
	/// </summary>
	[HideInInspector]	public UIButton			Button_Close_btn        ; // Button_Close_btn/
	[HideInInspector]	public UIButton			Button_Left_btn         ; // Button_Left_btn/
	[HideInInspector]	public UIButton			Button_Right_btn        ; // Button_Right_btn/

	/// <summary>
	/// Until this runs, every field holds null. Each lookup is a Transform.Find on a
	/// slash-separated path relative to mTransform. Transform.Find also matches inactive children,
	/// so subtrees that start hidden in the prefab are still bound.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes before any lookup, and every lookup reads mTransform. Any setup the
		// base class does on mTransform is therefore finished before the first Find.
		base.OnAwake(viewGO);

		// If a path matches no node, Find returns null and reading .gameObject throws a
		// NullReferenceException. That aborts OnAwake and leaves every field after the failing
		// line still null.
		OthersBG_go              = mTransform.Find("BG/OthersBG_go").gameObject;
		GemstoneBG_go            = mTransform.Find("BG/GemstoneBG_go").gameObject;
		Gemstone_go              = mTransform.Find("BG/GemstoneBG_go/Gemstone_go").gameObject;
		OthersLeftInfo_go        = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go").gameObject;
		// GetComponent lookups behave differently when the node exists but lacks the component:
		// nothing throws here, the field compares equal to null, and the fault shows up only when
		// the field is first used.
		Label_streng_txt         = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_streng_txt").GetComponent<UILabel>();
		Label_strengLevel_txt    = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_strengLevel_txt").GetComponent<UILabel>();
		Label_refine_txt         = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_refine_txt").GetComponent<UILabel>();
		Label_name_txt           = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Label_name_txt").GetComponent<UILabel>();
		Ins_icon_go              = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go").gameObject;
		// These paths run through ui_qianghua and, for the two jinglian entries, through one more
		// unstored node each. Those nodes must keep their names for the lookups to succeed.
		ui_qianghua_ps           = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_qianghua_ps").GetComponent<ParticleSystem>();
		ui_jinglian_xiao_ps      = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_jinglian_xiao/ui_jinglian_xiao_ps").GetComponent<ParticleSystem>();
		ui_jinglian_ps           = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_jinglian/ui_jinglian_ps").GetComponent<ParticleSystem>();
		ui_zhuangbeishengxing_ps = mTransform.Find("Obj_leftInfo/OthersLeftInfo_go/Ins_icon_go/ui_qianghua/ui_zhuangbeishengxing_ps").GetComponent<ParticleSystem>();
		// The assignments follow the field declarations one for one, which makes a missing or
		// extra line easy to spot when the lists are compared.
		GemstoneLeftInfo_go      = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go").gameObject;
		Gemstone_icon_go         = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/Gemstone_icon_go").gameObject;
		Gemstone_equipname_txt   = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/Gemstone_icon_go/Gemstone_equipname_txt").GetComponent<UILabel>();
		GemstonePos_go           = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/GemstonePos_go").gameObject;
		GemstoneInfoFace_go      = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/GemstoneInfoFace_go").gameObject;
		GemMasterLv_txt          = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/GemMasterLv_txt").GetComponent<UILabel>();
		GemMasterInfo_txt        = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/GemMasterInfo_txt").GetComponent<UILabel>();
		MasterBG_sp              = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/MasterBG_sp").GetComponent<UISprite>();
		OneClickUninstall_btn    = mTransform.Find("Obj_leftInfo/GemstoneLeftInfo_go/OneClickUninstall_btn").GetComponent<UIButton>();
		// The right-side lookups start here, with each subtree root fetched before its children.
		// Order does not matter to Find, though: every call resolves its full path from mTransform
		// on its own.
		Obj_strengthen_go        = mTransform.Find("Obj_rightInfo/Obj_strengthen_go").gameObject;
		Label_strengfront_txt    = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_strengfront_txt").GetComponent<UILabel>();
		Label_strengback_txt     = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_strengback_txt").GetComponent<UILabel>();
		Label_streng01_txt       = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_streng01_txt").GetComponent<UILabel>();
		Label_streng02_txt       = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_streng02_txt").GetComponent<UILabel>();
		Label_streng03_txt       = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_streng03_txt").GetComponent<UILabel>();
		Button_one_btn           = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Button_one_btn").GetComponent<UIButton>();
		Button_max_btn           = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Button_max_btn").GetComponent<UIButton>();
		Sprite_tip_go            = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Sprite_tip_go").gameObject;
		Label_Strengcost_txt     = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Sprite_tip_go/Label_Strengcost_txt").GetComponent<UILabel>();
		Label_EquipAwaken_go     = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_EquipAwaken_go").gameObject;
		Label_EquipAwaken_txt    = mTransform.Find("Obj_rightInfo/Obj_strengthen_go/Label_EquipAwaken_go/Label_EquipAwaken_txt").GetComponent<UILabel>();
		Obj_refine_go            = mTransform.Find("Obj_rightInfo/Obj_refine_go").gameObject;
		Label_refinelevel01_txt  = mTransform.Find("Obj_rightInfo/Obj_refine_go/Label_refinelevel01_txt").GetComponent<UILabel>();
		Label_refinelevel02_txt  = mTransform.Find("Obj_rightInfo/Obj_refine_go/Label_refinelevel02_txt").GetComponent<UILabel>();
		Label_refine01_txt       = mTransform.Find("Obj_rightInfo/Obj_refine_go/Label_refine01_txt").GetComponent<UILabel>();
		Label_refine02_txt       = mTransform.Find("Obj_rightInfo/Obj_refine_go/Label_refine02_txt").GetComponent<UILabel>();
		Label_refine03_txt       = mTransform.Find("Obj_rightInfo/Obj_refine_go/Label_refine03_txt").GetComponent<UILabel>();
		Grid_sjFangshi_go        = mTransform.Find("Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go").gameObject;
		// The four refine items are found by names that differ only in their numeric suffix.
		// Adding a fifth item to the prefab binds nothing until a matching field and lookup are
		// added.
		EquipRefineItem01_go     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem01_go").gameObject;
		EquipRefineItem02_go     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem02_go").gameObject;
		EquipRefineItem03_go     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem03_go").gameObject;
		EquipRefineItem04_go     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Grid_sjFangshi_go/EquipRefineItem04_go").gameObject;
		// The slider and its three children are separate Find calls. A renamed child fails on its
		// own line, even when the slider itself resolves.
		Slider_refineExp_sdr     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr").GetComponent<UISlider>();
		Obj_thumb_go             = mTransform.Find("Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/Obj_thumb_go").gameObject;
		foreGround_sp            = mTransform.Find("Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/foreGround_sp").GetComponent<UISprite>();
		Label_refineExp_txt      = mTransform.Find("Obj_rightInfo/Obj_refine_go/Slider_refineExp_sdr/Label_refineExp_txt").GetComponent<UILabel>();
		Button_refinemax_btn     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Button_refinemax_btn").GetComponent<UIButton>();
		Button_refineone_btn     = mTransform.Find("Obj_rightInfo/Obj_refine_go/Button_refineone_btn").GetComponent<UIButton>();
		Obj_upstars_go           = mTransform.Find("Obj_rightInfo/Obj_upstars_go").gameObject;
		Label_upstars_txt        = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstars_txt").GetComponent<UILabel>();
		Label_upstarsnext_txt    = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarsnext_txt").GetComponent<UILabel>();
		Label_upstarskey_txt     = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarskey_txt").GetComponent<UILabel>();
		Label_upstarsvalue_txt   = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarsvalue_txt").GetComponent<UILabel>();
		Label_upstarsvaluenext_txt = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarsvaluenext_txt").GetComponent<UILabel>();
		Button_upstars_btn       = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Button_upstars_btn").GetComponent<UIButton>();
		Label_upstarscost_txt    = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarscost_txt").GetComponent<UILabel>();
		Sprite_copper_sp         = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Sprite_copper_sp").GetComponent<UISprite>();
		Sprite_upstarsequip_sp   = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Sprite_upstarsequip_sp").GetComponent<UISprite>();
		Label_upstarsequipcost_txt = mTransform.Find("Obj_rightInfo/Obj_upstars_go/Label_upstarsequipcost_txt").GetComponent<UILabel>();
		// The baowuStreng lookups begin here and run in declaration order down to
		// Label_baowuAwaken_txt.
		Obj_baowuStreng_go       = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go").gameObject;
		Label_bwStreng_txt       = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng_txt").GetComponent<UILabel>();
		Label_bwAddStrengExp_txt = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwAddStrengExp_txt").GetComponent<UILabel>();
		Sprite_bw_level_go       = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go").gameObject;
		Sprite_bw_level_sp       = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go/Sprite_bw_level_sp").GetComponent<UISprite>();
		Sprite_bw_addlevel_sp    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Sprite_bw_level_go/Sprite_bw_addlevel_sp").GetComponent<UISprite>();
		Label_bwStreng01_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng01_txt").GetComponent<UILabel>();
		Label_bwStreng02_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng02_txt").GetComponent<UILabel>();
		Label_bwStreng03_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng03_txt").GetComponent<UILabel>();
		Button_bw_add_btn        = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn").GetComponent<UIButton>();
		// The hint is fetched through the full path under Button_bw_add_btn rather than from the
		// button field. That keeps it independent of the line above, apart from sharing the same
		// nodes.
		AutoAdd_redHint_ny       = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn/AutoAdd_redHint_ny").GetComponent<NotifyP>();
		Button_bw_streng_btn     = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Button_bw_streng_btn").GetComponent<UIButton>();
		// This is one of two lookups in the panel that go through a node with no field, here
		// Sprite_tip. The other is the refine cost label through Sprite.
		Label_bwStrengcost_txt   = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Sprite_tip/Label_bwStrengcost_txt").GetComponent<UILabel>();
		// This is the only UIGrid lookup in the panel. It fails silently to null if the grid node
		// carries no UIGrid.
		Grid_bw_streng_mat_grd   = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd").GetComponent<UIGrid>();
		OrnamentCostItem01_go    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem01_go").gameObject;
		OrnamentCostItem02_go    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem02_go").gameObject;
		OrnamentCostItem03_go    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem03_go").gameObject;
		OrnamentCostItem04_go    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Grid_bw_streng_mat_grd/OrnamentCostItem04_go").gameObject;
		Label_bwStrengAddLv_txt  = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_bwStrengAddLv_txt").GetComponent<UILabel>();
		Label_baowuAwaken_go     = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_baowuAwaken_go").gameObject;
		Label_baowuAwaken_txt    = mTransform.Find("Obj_rightInfo/Obj_baowuStreng_go/Label_baowuAwaken_go/Label_baowuAwaken_txt").GetComponent<UILabel>();
		Obj_baowuRefine_go       = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go").gameObject;
		Label_bwRefinelevel01_txt = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefinelevel01_txt").GetComponent<UILabel>();
		Label_bwRefinelevel02_txt = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefinelevel02_txt").GetComponent<UILabel>();
		Label_bwRefine01_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine01_txt").GetComponent<UILabel>();
		Label_bwRefine02_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine02_txt").GetComponent<UILabel>();
		Label_bwRefine03_txt     = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefine03_txt").GetComponent<UILabel>();
		Ins_bwRefine_icon01_go   = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon01_go").gameObject;
		Label_bw_refine01_txt    = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon01_go/Label_bw_refine01_txt").GetComponent<UILabel>();
		Ins_bwRefine_icon02_go   = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go").gameObject;
		Label_bwRefineName02_txt = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go/Label_bwRefineName02_txt").GetComponent<UILabel>();
		Label_bw_refine02_txt    = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Ins_bwRefine_icon02_go/Label_bw_refine02_txt").GetComponent<UILabel>();
		Button_bw_refine_btn     = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Button_bw_refine_btn").GetComponent<UIButton>();
		// The cost label's path goes through the unstored Sprite node. A rename there breaks this
		// line while the button lookup above still succeeds.
		Label_bw_refine_cost_txt = mTransform.Find("Obj_rightInfo/Obj_baowuRefine_go/Sprite/Label_bw_refine_cost_txt").GetComponent<UILabel>();
		Obj_Gemstone_go          = mTransform.Find("Obj_rightInfo/Obj_Gemstone_go").gameObject;
		OnekeyGemstone_btn       = mTransform.Find("Obj_rightInfo/Obj_Gemstone_go/OnekeyGemstone_btn").GetComponent<UIButton>();
		ComposeGemstone_btn      = mTransform.Find("Obj_rightInfo/Obj_Gemstone_go/ComposeGemstone_btn").GetComponent<UIButton>();
		// GemstoneBag_pn must carry a UIPanel. Wrap_Gemstone_go is found by a path that includes
		// the panel node, so the panel's name is part of both lookups.
		GemstoneBag_pn           = mTransform.Find("Obj_rightInfo/Obj_Gemstone_go/GemstoneBag_pn").GetComponent<UIPanel>();
		Wrap_Gemstone_go         = mTransform.Find("Obj_rightInfo/Obj_Gemstone_go/GemstoneBag_pn/Wrap_Gemstone_go").gameObject;
		// From here on, the paths start at the panel root, so these lookups depend on no
		// Obj_leftInfo or Obj_rightInfo node.
		Toggle_strengthen_tog    = mTransform.Find("Toggle_strengthen_tog").GetComponent<UIToggle>();
		SpriteStrengFont_txt     = mTransform.Find("Toggle_strengthen_tog/SpriteStrengFont_txt").GetComponent<UILabel>();
		Streng_redHint_ny        = mTransform.Find("Toggle_strengthen_tog/Streng_redHint_ny").GetComponent<NotifyP>();
		Toggle_refine_tog        = mTransform.Find("Toggle_refine_tog").GetComponent<UIToggle>();
		SpriteRefineFont_txt     = mTransform.Find("Toggle_refine_tog/SpriteRefineFont_txt").GetComponent<UILabel>();
		Refine_redHint_ny        = mTransform.Find("Toggle_refine_tog/Refine_redHint_ny").GetComponent<NotifyP>();
		Toggle_upstars_tog       = mTransform.Find("Toggle_upstars_tog").GetComponent<UIToggle>();
		SpriteUpstarsFont_txt    = mTransform.Find("Toggle_upstars_tog/SpriteUpstarsFont_txt").GetComponent<UILabel>();
		Upstars_redHint_ny       = mTransform.Find("Toggle_upstars_tog/Upstars_redHint_ny").GetComponent<NotifyP>();
		Toggle_gemstone_tog      = mTransform.Find("Toggle_gemstone_tog").GetComponent<UIToggle>();
		SpriteGemstoneFont_txt   = mTransform.Find("Toggle_gemstone_tog/SpriteGemstoneFont_txt").GetComponent<UILabel>();
		Gemstone_redHint_ny      = mTransform.Find("Toggle_gemstone_tog/Gemstone_redHint_ny").GetComponent<NotifyP>();
		// The three root buttons are resolved last. A failure anywhere above stops OnAwake before
		// they are assigned.
		Button_Close_btn         = mTransform.Find("Button_Close_btn").GetComponent<UIButton>();
		Button_Left_btn          = mTransform.Find("Button_Left_btn").GetComponent<UIButton>();
		Button_Right_btn         = mTransform.Find("Button_Right_btn").GetComponent<UIButton>();
	}

	/// <summary>
	/// Sets each field that OnAwake assigned back to null after the base cleanup. The three lists
	/// must stay in step: a field added to the declarations and OnAwake but not here keeps its
	/// reference after the panel is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		// The base cleanup runs while every field still holds its reference. Anything the base
		// class reaches through overridden members during OnDestroy therefore still sees the bound
		// objects.
		base.OnDestroy();

		// Clearing only drops this panel's references; none of the objects is destroyed here.
		// After this, any read of a field gives null, so code that touches the panel after
		// OnDestroy fails with a NullReferenceException rather than reaching a destroyed object.
		OthersBG_go              = null;
		GemstoneBG_go            = null;
		Gemstone_go              = null;
		OthersLeftInfo_go        = null;
		Label_streng_txt         = null;
		Label_strengLevel_txt    = null;
		Label_refine_txt         = null;
		Label_name_txt           = null;
		Ins_icon_go              = null;
		ui_qianghua_ps           = null;
		ui_jinglian_xiao_ps      = null;
		ui_jinglian_ps           = null;
		ui_zhuangbeishengxing_ps = null;
		GemstoneLeftInfo_go      = null;
		Gemstone_icon_go         = null;
		Gemstone_equipname_txt   = null;
		GemstonePos_go           = null;
		GemstoneInfoFace_go      = null;
		GemMasterLv_txt          = null;
		GemMasterInfo_txt        = null;
		MasterBG_sp              = null;
		OneClickUninstall_btn    = null;
		Obj_strengthen_go        = null;
		Label_strengfront_txt    = null;
		Label_strengback_txt     = null;
		Label_streng01_txt       = null;
		Label_streng02_txt       = null;
		Label_streng03_txt       = null;
		Button_one_btn           = null;
		Button_max_btn           = null;
		Sprite_tip_go            = null;
		Label_Strengcost_txt     = null;
		Label_EquipAwaken_go     = null;
		Label_EquipAwaken_txt    = null;
		Obj_refine_go            = null;
		Label_refinelevel01_txt  = null;
		Label_refinelevel02_txt  = null;
		Label_refine01_txt       = null;
		Label_refine02_txt       = null;
		Label_refine03_txt       = null;
		Grid_sjFangshi_go        = null;
		EquipRefineItem01_go     = null;
		EquipRefineItem02_go     = null;
		EquipRefineItem03_go     = null;
		EquipRefineItem04_go     = null;
		Slider_refineExp_sdr     = null;
		Obj_thumb_go             = null;
		foreGround_sp            = null;
		Label_refineExp_txt      = null;
		Button_refinemax_btn     = null;
		Button_refineone_btn     = null;
		Obj_upstars_go           = null;
		Label_upstars_txt        = null;
		Label_upstarsnext_txt    = null;
		Label_upstarskey_txt     = null;
		Label_upstarsvalue_txt   = null;
		// Like the other long names, this one breaks the column alignment. That is only spacing;
		// the assignment is the same as the rest.
		Label_upstarsvaluenext_txt = null;
		Button_upstars_btn       = null;
		Label_upstarscost_txt    = null;
		Sprite_copper_sp         = null;
		Sprite_upstarsequip_sp   = null;
		Label_upstarsequipcost_txt = null;
		Obj_baowuStreng_go       = null;
		Label_bwStreng_txt       = null;
		Label_bwAddStrengExp_txt = null;
		Sprite_bw_level_go       = null;
		Sprite_bw_level_sp       = null;
		Sprite_bw_addlevel_sp    = null;
		Label_bwStreng01_txt     = null;
		Label_bwStreng02_txt     = null;
		Label_bwStreng03_txt     = null;
		Button_bw_add_btn        = null;
		AutoAdd_redHint_ny       = null;
		Button_bw_streng_btn     = null;
		Label_bwStrengcost_txt   = null;
		Grid_bw_streng_mat_grd   = null;
		OrnamentCostItem01_go    = null;
		OrnamentCostItem02_go    = null;
		OrnamentCostItem03_go    = null;
		OrnamentCostItem04_go    = null;
		Label_bwStrengAddLv_txt  = null;
		Label_baowuAwaken_go     = null;
		Label_baowuAwaken_txt    = null;
		Obj_baowuRefine_go       = null;
		Label_bwRefinelevel01_txt = null;
		Label_bwRefinelevel02_txt = null;
		Label_bwRefine01_txt     = null;
		Label_bwRefine02_txt     = null;
		Label_bwRefine03_txt     = null;
		Ins_bwRefine_icon01_go   = null;
		Label_bw_refine01_txt    = null;
		Ins_bwRefine_icon02_go   = null;
		Label_bwRefineName02_txt = null;
		Label_bw_refine02_txt    = null;
		Button_bw_refine_btn     = null;
		Label_bw_refine_cost_txt = null;
		Obj_Gemstone_go          = null;
		OnekeyGemstone_btn       = null;
		ComposeGemstone_btn      = null;
		GemstoneBag_pn           = null;
		Wrap_Gemstone_go         = null;
		// The toggle, label and hint fields are cleared in the same triplets in which they were
		// declared and looked up.
		Toggle_strengthen_tog    = null;
		SpriteStrengFont_txt     = null;
		Streng_redHint_ny        = null;
		Toggle_refine_tog        = null;
		SpriteRefineFont_txt     = null;
		Refine_redHint_ny        = null;
		Toggle_upstars_tog       = null;
		SpriteUpstarsFont_txt    = null;
		Upstars_redHint_ny       = null;
		Toggle_gemstone_tog      = null;
		SpriteGemstoneFont_txt   = null;
		Gemstone_redHint_ny      = null;
		// The root buttons are cleared last, matching their position in the declarations and in
		// OnAwake.
		Button_Close_btn         = null;
		Button_Left_btn          = null;
		Button_Right_btn         = null;
	}
}
