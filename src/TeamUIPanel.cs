/// <summary>
/// Binds named nodes under the panel's transform to typed public fields, so other code can reach
/// the labels, sprites, grids, panels and NotifyP markers of the team screen without searching the
/// hierarchy itself. OnAwake runs the base setup first and then resolves each field from a
/// slash-separated path relative to mTransform, storing either the node's GameObject or one
/// component taken from it. OnDestroy runs the base teardown and then sets every one of these
/// fields back to null. The fields therefore hold usable values only between those two calls, and
/// each path string must match the prefab's node names exactly.
/// </summary>
public class TeamUIPanel : UI.PanelBase
{
	/// <summary>
	/// The attribute only hides this field in the Inspector; a value set there would not survive,
	/// because OnAwake overwrites this field and every later one from the hierarchy.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UIPanel Panle_AttIntroduceWindow_pn;

	/// <summary>
	/// Resolved from a path that starts at Panle_AttIntroduceWindow_pn, so that parent's node name
	/// must stay exactly as written in OnAwake.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_offset_go;

	[UnityEngine.HideInInspector]
	public UIPanel Panel_Info_pn;

	/// <summary>
	/// Shared parent of the basic and detailed stat views: 37 lookups in OnAwake pass through this
	/// node, so renaming or moving it breaks all of them at once.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_att_offset_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject BasicInfo_go;

	[UnityEngine.HideInInspector]
	public UISprite Button_Details_sp;

	[UnityEngine.HideInInspector]
	public UILabel zhanli_txt;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_zizhi1_sp;

	/// <summary>
	/// This sprite is a child of Sprite_zizhi1_sp rather than a sibling, so hiding or moving the
	/// first sprite carries this one with it.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite Sprite_zizhi2_sp;

	[UnityEngine.HideInInspector]
	public UILabel ATK_txt;

	[UnityEngine.HideInInspector]
	public UILabel HP_txt;

	[UnityEngine.HideInInspector]
	public UILabel DEF_txt;

	[UnityEngine.HideInInspector]
	public UILabel RES_txt;

	[UnityEngine.HideInInspector]
	public UISprite yuanfenBG_sp;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject YuanFen_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject DetailsInfo_go;

	[UnityEngine.HideInInspector]
	public UISprite Button_close_sp;

	[UnityEngine.HideInInspector]
	public UIPanel Panel_att_pn;

	/// <summary>
	/// The growth labels for DEF and RES sit in nodes named PHYDEF_growUp and MAGDEF_growUp, so the
	/// field name alone does not give the node OnAwake looks for.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel ATK_growUp_txt;

	[UnityEngine.HideInInspector]
	public UILabel HP_growUp_txt;

	[UnityEngine.HideInInspector]
	public UILabel DEF_growUp_txt;

	[UnityEngine.HideInInspector]
	public UILabel RES_growUp_txt;

	/// <summary>
	/// These four labels repeat ATK, HP, DEF and RES under a second grid node whose name contains a
	/// space and parentheses, which must match in the path string.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel ATK_de_txt;

	[UnityEngine.HideInInspector]
	public UILabel HP_de_txt;

	[UnityEngine.HideInInspector]
	public UILabel DEF_de_txt;

	[UnityEngine.HideInInspector]
	public UILabel RES_de_txt;

	/// <summary>
	/// This label and the nine after it, through DamagesReal_txt, are read from one grid node, Grid
	/// (2), inside Panel_att_pn.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel HitRate_txt;

	[UnityEngine.HideInInspector]
	public UILabel CRI_txt;

	[UnityEngine.HideInInspector]
	public UILabel Wreck_txt;

	[UnityEngine.HideInInspector]
	public UILabel Eva_txt;

	[UnityEngine.HideInInspector]
	public UILabel Toughness_txt;

	[UnityEngine.HideInInspector]
	public UILabel Parry_txt;

	[UnityEngine.HideInInspector]
	public UILabel crit_hurt_txt;

	[UnityEngine.HideInInspector]
	public UILabel DamagesAdd_txt;

	[UnityEngine.HideInInspector]
	public UILabel Damagesreduce_txt;

	[UnityEngine.HideInInspector]
	public UILabel DamagesReal_txt;

	/// <summary>
	/// Kept as a GameObject, so the block can be switched as a whole, while its three labels below
	/// are bound separately.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Grid_spe_att_go;

	[UnityEngine.HideInInspector]
	public UILabel firm_txt;

	[UnityEngine.HideInInspector]
	public UILabel pure_txt;

	[UnityEngine.HideInInspector]
	public UILabel stubborn_txt;

	/// <summary>
	/// The hero list holds three background sprites, and each one parents its own UIGrid; both the
	/// sprite and the grid are stored for every group.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UIPanel Panel_heroList_pn;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_fight_ditu_sp;

	[UnityEngine.HideInInspector]
	public UIGrid Grid_fight_grd;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_rescue_ditu_sp;

	[UnityEngine.HideInInspector]
	public UIGrid Grid_rescue_grd;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_unFight_ditu_sp;

	[UnityEngine.HideInInspector]
	public UIGrid Grid_unFight_grd;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject iconBGPit_go;

	/// <summary>
	/// Root node of the bottom button bar; the buttons and NotifyP markers below it are resolved
	/// through this node's name.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Sprite_Bg_bottom_go;

	[UnityEngine.HideInInspector]
	public UISprite Button_reloading_sp;

	/// <summary>
	/// Unlike the other NotifyP fields, this one sits under an extra node, targer, between the
	/// button and the marker, so its path has one more segment.
	/// </summary>
	[UnityEngine.HideInInspector]
	public NotifyP Notify_huanzhuang_ny;

	[UnityEngine.HideInInspector]
	public UISprite Button_strengthen_sp;

	[UnityEngine.HideInInspector]
	public NotifyP Notify_onceStrengthen_ny;

	[UnityEngine.HideInInspector]
	public UISprite Button_teamSelect_sp;

	[UnityEngine.HideInInspector]
	public UISprite Button_Intensify_sp;

	[UnityEngine.HideInInspector]
	public UISprite Button_HallowsForgingMaster_sp;

	[UnityEngine.HideInInspector]
	public UISprite Button_unReloading_sp;

	[UnityEngine.HideInInspector]
	public UISprite Button_LoyaltySoul_sp;

	[UnityEngine.HideInInspector]
	public NotifyP Notify_LoyaltySoul_ny;

	/// <summary>
	/// Parent of the hero display; the intermediate Obj_HeroShow and Star nodes used in later paths
	/// have no fields of their own.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_heroInfo_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_Equipment_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject starBGGrid_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Grid_go;

	[UnityEngine.HideInInspector]
	public UILabel HeroName_txt;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_county_sp;

	[UnityEngine.HideInInspector]
	public UISprite SpriteElement_sp;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_attackType_sp;

	/// <summary>
	/// Both display sprites are siblings under Obj_HeroShow and are fetched as UIFBXDisplaySprite
	/// components rather than as GameObjects.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UIFBXDisplaySprite Hero3D_fbx;

	[UnityEngine.HideInInspector]
	public UISprite Sprite_hero_tip_sp;

	[UnityEngine.HideInInspector]
	public UIFBXDisplaySprite Fbx_pet_fbx;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_wearPet_go;

	/// <summary>
	/// Child of the wear-pet button node, so deactivating that button also hides this red point.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_petSlot_redPoint_go;

	/// <summary>
	/// GodEquip_sp parents GodEquipBG_sp, which in turn holds the hint, the name label and, under
	/// PinzhiEffect, four effect objects; NoGodEquip_sp is a sibling of GodEquip_sp instead.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquip_go;

	[UnityEngine.HideInInspector]
	public UISprite GodEquip_sp;

	[UnityEngine.HideInInspector]
	public UISprite GodEquipBG_sp;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquipRedHint_go;

	[UnityEngine.HideInInspector]
	public UILabel GodEquipName_txt;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquipCheng_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquipLan_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquipZi_go;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject GodEquipShancheng_go;

	[UnityEngine.HideInInspector]
	public UISprite NoGodEquip_sp;

	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject hallows_go;

	/// <summary>
	/// Unlike hallows_go, this node is a direct child of the panel root and not of Obj_heroInfo_go,
	/// so it can be shown or hidden independently of the hero display.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject hallowsOrEquipBtn_go;

	[UnityEngine.HideInInspector]
	public UISprite Button_Hallows_sp;

	[UnityEngine.HideInInspector]
	public NotifyP Notify_hallows_ny;

	[UnityEngine.HideInInspector]
	public UISprite Button_GoBackEquip_sp;

	/// <summary>
	/// Transform.Find returns null for a path that does not exist, and reading gameObject or
	/// calling GetComponent on that null throws a NullReferenceException, which leaves the
	/// remaining fields unassigned; a node that exists but lacks the requested component instead
	/// leaves its field null without throwing.
	/// </summary>
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// Runs before any lookup, because every lookup below reads mTransform.
		base.OnAwake(viewGO);
		// Each '/' segment names one direct child, so this path resolves a direct child of the
		// root, while deeper paths spell out every ancestor down to the target node.
		Panle_AttIntroduceWindow_pn = mTransform.Find("Panle_AttIntroduceWindow_pn").GetComponent<UIPanel>();
		Obj_offset_go = mTransform.Find("Panle_AttIntroduceWindow_pn/Obj_offset_go").gameObject;
		Panel_Info_pn = mTransform.Find("Panel_Info_pn").GetComponent<UIPanel>();
		Obj_att_offset_go = mTransform.Find("Panel_Info_pn/Obj_att_offset_go").gameObject;
		BasicInfo_go = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go").gameObject;
		Button_Details_sp = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Button_Details_sp").GetComponent<UISprite>();
		// Passes through Obj_GridMain and zhanli, two nodes with no fields; renaming either one
		// breaks this lookup and the four stat labels that follow it.
		zhanli_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/zhanli/zhanli_txt").GetComponent<UILabel>();
		Sprite_zizhi1_sp = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/zizhi/Sprite_zizhi1_sp").GetComponent<UISprite>();
		// The path goes through Sprite_zizhi1_sp itself, which reflects the nesting of the two
		// sprites in the hierarchy.
		Sprite_zizhi2_sp = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/zizhi/Sprite_zizhi1_sp/Sprite_zizhi2_sp").GetComponent<UISprite>();
		ATK_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/ATK/ATK_txt").GetComponent<UILabel>();
		HP_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/HP/HP_txt").GetComponent<UILabel>();
		DEF_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/DEF/DEF_txt").GetComponent<UILabel>();
		RES_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/Obj_GridMain/RES/RES_txt").GetComponent<UILabel>();
		yuanfenBG_sp = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/yuanfenBG_sp").GetComponent<UISprite>();
		YuanFen_go = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/BasicInfo_go/yuanfenBG_sp/YuanFen_go").gameObject;
		DetailsInfo_go = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go").gameObject;
		Button_close_sp = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Button_close_sp").GetComponent<UISprite>();
		Panel_att_pn = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn").GetComponent<UIPanel>();
		ATK_growUp_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid/ATK_growUp/ATK_growUp_txt").GetComponent<UILabel>();
		HP_growUp_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid/HP_growUp/HP_growUp_txt").GetComponent<UILabel>();
		DEF_growUp_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid/PHYDEF_growUp/DEF_growUp_txt").GetComponent<UILabel>();
		RES_growUp_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid/MAGDEF_growUp/RES_growUp_txt").GetComponent<UILabel>();
		// Grid (1) is a separate node from Grid above, so the ATK, HP, DEF and RES nodes here do
		// not clash with the growth nodes of the same stats.
		ATK_de_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (1)/ATK/ATK_de_txt").GetComponent<UILabel>();
		HP_de_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (1)/HP/HP_de_txt").GetComponent<UILabel>();
		DEF_de_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (1)/DEF/DEF_de_txt").GetComponent<UILabel>();
		RES_de_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (1)/RES/RES_de_txt").GetComponent<UILabel>();
		HitRate_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/HitRate/HitRate_txt").GetComponent<UILabel>();
		CRI_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/CRI/CRI_txt").GetComponent<UILabel>();
		Wreck_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/Wreck/Wreck_txt").GetComponent<UILabel>();
		Eva_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/Eva/Eva_txt").GetComponent<UILabel>();
		Toughness_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/Toughness/Toughness_txt").GetComponent<UILabel>();
		Parry_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/Parry/Parry_txt").GetComponent<UILabel>();
		crit_hurt_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/crit_hurt/crit_hurt_txt").GetComponent<UILabel>();
		DamagesAdd_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/DamagesAdd/DamagesAdd_txt").GetComponent<UILabel>();
		Damagesreduce_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/Damagesreduce/Damagesreduce_txt").GetComponent<UILabel>();
		DamagesReal_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid (2)/DamagesReal/DamagesReal_txt").GetComponent<UILabel>();
		// Stored as a GameObject, while the next three lines resolve labels through its name, so
		// renaming this node breaks four lookups.
		Grid_spe_att_go = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid_spe_att_go").gameObject;
		firm_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid_spe_att_go/firm/firm_txt").GetComponent<UILabel>();
		pure_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid_spe_att_go/pure/pure_txt").GetComponent<UILabel>();
		stubborn_txt = mTransform.Find("Panel_Info_pn/Obj_att_offset_go/DetailsInfo_go/Panel_att_pn/Grid_spe_att_go/stubborn/stubborn_txt").GetComponent<UILabel>();
		Panel_heroList_pn = mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
		Sprite_fight_ditu_sp = mTransform.Find("Panel_heroList_pn/Sprite_fight_ditu_sp").GetComponent<UISprite>();
		// Each UIGrid is looked up beneath its own background sprite, so the three grid paths
		// differ only in the parent sprite's name.
		Grid_fight_grd = mTransform.Find("Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd").GetComponent<UIGrid>();
		Sprite_rescue_ditu_sp = mTransform.Find("Panel_heroList_pn/Sprite_rescue_ditu_sp").GetComponent<UISprite>();
		Grid_rescue_grd = mTransform.Find("Panel_heroList_pn/Sprite_rescue_ditu_sp/Grid_rescue_grd").GetComponent<UIGrid>();
		Sprite_unFight_ditu_sp = mTransform.Find("Panel_heroList_pn/Sprite_unFight_ditu_sp").GetComponent<UISprite>();
		Grid_unFight_grd = mTransform.Find("Panel_heroList_pn/Sprite_unFight_ditu_sp/Grid_unFight_grd").GetComponent<UIGrid>();
		iconBGPit_go = mTransform.Find("Panel_heroList_pn/iconBGPit_go").gameObject;
		Sprite_Bg_bottom_go = mTransform.Find("Sprite_Bg_bottom_go").gameObject;
		Button_reloading_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_reloading_sp").GetComponent<UISprite>();
		// The extra segment targer must exist between the button and the NotifyP node, or Find
		// returns null and this line throws.
		Notify_huanzhuang_ny = mTransform.Find("Sprite_Bg_bottom_go/Button_reloading_sp/targer/Notify_huanzhuang_ny").GetComponent<NotifyP>();
		Button_strengthen_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_strengthen_sp").GetComponent<UISprite>();
		Notify_onceStrengthen_ny = mTransform.Find("Sprite_Bg_bottom_go/Button_strengthen_sp/Notify_onceStrengthen_ny").GetComponent<NotifyP>();
		Button_teamSelect_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_teamSelect_sp").GetComponent<UISprite>();
		Button_Intensify_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_Intensify_sp").GetComponent<UISprite>();
		Button_HallowsForgingMaster_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_HallowsForgingMaster_sp").GetComponent<UISprite>();
		Button_unReloading_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_unReloading_sp").GetComponent<UISprite>();
		Button_LoyaltySoul_sp = mTransform.Find("Sprite_Bg_bottom_go/Button_LoyaltySoul_sp").GetComponent<UISprite>();
		Notify_LoyaltySoul_ny = mTransform.Find("Sprite_Bg_bottom_go/Button_LoyaltySoul_sp/Notify_LoyaltySoul_ny").GetComponent<NotifyP>();
		Obj_heroInfo_go = mTransform.Find("Obj_heroInfo_go").gameObject;
		Obj_Equipment_go = mTransform.Find("Obj_heroInfo_go/Obj_Equipment_go").gameObject;
		// Both star objects come from under Obj_HeroShow/Star, and the name label below is reached
		// through NameBG inside the same Star node.
		starBGGrid_go = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Star/starBGGrid_go").gameObject;
		Grid_go = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Star/Grid_go").gameObject;
		HeroName_txt = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Star/NameBG/HeroName_txt").GetComponent<UILabel>();
		Sprite_county_sp = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Sprite_county_sp").GetComponent<UISprite>();
		SpriteElement_sp = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/SpriteElement_sp").GetComponent<UISprite>();
		Sprite_attackType_sp = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Sprite_attackType_sp").GetComponent<UISprite>();
		Hero3D_fbx = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Hero3D_fbx").GetComponent<UIFBXDisplaySprite>();
		Sprite_hero_tip_sp = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Sprite_hero_tip_sp").GetComponent<UISprite>();
		Fbx_pet_fbx = mTransform.Find("Obj_heroInfo_go/Obj_HeroShow/Fbx_pet_fbx").GetComponent<UIFBXDisplaySprite>();
		Button_wearPet_go = mTransform.Find("Obj_heroInfo_go/Button_wearPet_go").gameObject;
		Obj_petSlot_redPoint_go = mTransform.Find("Obj_heroInfo_go/Button_wearPet_go/Obj_petSlot_redPoint_go").gameObject;
		GodEquip_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go").gameObject;
		GodEquip_sp = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp").GetComponent<UISprite>();
		GodEquipBG_sp = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp").GetComponent<UISprite>();
		GodEquipRedHint_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/GodEquipRedHint_go").gameObject;
		GodEquipName_txt = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/GodEquipName_txt").GetComponent<UILabel>();
		// The four effect objects are siblings under PinzhiEffect, which has no field, and they
		// are stored as GameObjects.
		GodEquipCheng_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/PinzhiEffect/GodEquipCheng_go").gameObject;
		GodEquipLan_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/PinzhiEffect/GodEquipLan_go").gameObject;
		GodEquipZi_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/PinzhiEffect/GodEquipZi_go").gameObject;
		GodEquipShancheng_go = mTransform.Find("Obj_heroInfo_go/GodEquip_go/GodEquip_sp/GodEquipBG_sp/PinzhiEffect/GodEquipShancheng_go").gameObject;
		// NoGodEquip_sp is looked up directly under GodEquip_go, not under GodEquip_sp, so it
		// stays reachable when the equipped-sprite branch is moved.
		NoGodEquip_sp = mTransform.Find("Obj_heroInfo_go/GodEquip_go/NoGodEquip_sp").GetComponent<UISprite>();
		hallows_go = mTransform.Find("Obj_heroInfo_go/hallows_go").gameObject;
		// Looked up from the root, so this path is not affected by changes under Obj_heroInfo_go.
		hallowsOrEquipBtn_go = mTransform.Find("hallowsOrEquipBtn_go").gameObject;
		Button_Hallows_sp = mTransform.Find("hallowsOrEquipBtn_go/Button_Hallows_sp").GetComponent<UISprite>();
		Notify_hallows_ny = mTransform.Find("hallowsOrEquipBtn_go/Button_Hallows_sp/Notify_hallows_ny").GetComponent<NotifyP>();
		Button_GoBackEquip_sp = mTransform.Find("hallowsOrEquipBtn_go/Button_GoBackEquip_sp").GetComponent<UISprite>();
	}

	/// <summary>
	/// Clears, in the order OnAwake assigns them, every field that OnAwake set; a field added to
	/// OnAwake needs a matching line here, or it keeps its reference after teardown.
	/// </summary>
	public override void OnDestroy()
	{
		// The base teardown runs before any field is cleared, so the fields still hold their
		// references while it runs.
		base.OnDestroy();
		// Dropping the references means that later reads see a true null rather than a reference
		// to an object Unity has already destroyed.
		Panle_AttIntroduceWindow_pn = null;
		Obj_offset_go = null;
		Panel_Info_pn = null;
		Obj_att_offset_go = null;
		BasicInfo_go = null;
		Button_Details_sp = null;
		zhanli_txt = null;
		Sprite_zizhi1_sp = null;
		Sprite_zizhi2_sp = null;
		ATK_txt = null;
		HP_txt = null;
		DEF_txt = null;
		RES_txt = null;
		yuanfenBG_sp = null;
		YuanFen_go = null;
		DetailsInfo_go = null;
		Button_close_sp = null;
		Panel_att_pn = null;
		ATK_growUp_txt = null;
		HP_growUp_txt = null;
		DEF_growUp_txt = null;
		RES_growUp_txt = null;
		ATK_de_txt = null;
		HP_de_txt = null;
		DEF_de_txt = null;
		RES_de_txt = null;
		HitRate_txt = null;
		CRI_txt = null;
		Wreck_txt = null;
		Eva_txt = null;
		Toughness_txt = null;
		Parry_txt = null;
		crit_hurt_txt = null;
		DamagesAdd_txt = null;
		Damagesreduce_txt = null;
		DamagesReal_txt = null;
		Grid_spe_att_go = null;
		firm_txt = null;
		pure_txt = null;
		stubborn_txt = null;
		Panel_heroList_pn = null;
		Sprite_fight_ditu_sp = null;
		Grid_fight_grd = null;
		Sprite_rescue_ditu_sp = null;
		Grid_rescue_grd = null;
		Sprite_unFight_ditu_sp = null;
		Grid_unFight_grd = null;
		iconBGPit_go = null;
		Sprite_Bg_bottom_go = null;
		Button_reloading_sp = null;
		Notify_huanzhuang_ny = null;
		Button_strengthen_sp = null;
		Notify_onceStrengthen_ny = null;
		Button_teamSelect_sp = null;
		Button_Intensify_sp = null;
		Button_HallowsForgingMaster_sp = null;
		Button_unReloading_sp = null;
		Button_LoyaltySoul_sp = null;
		Notify_LoyaltySoul_ny = null;
		Obj_heroInfo_go = null;
		Obj_Equipment_go = null;
		starBGGrid_go = null;
		Grid_go = null;
		HeroName_txt = null;
		Sprite_county_sp = null;
		SpriteElement_sp = null;
		Sprite_attackType_sp = null;
		Hero3D_fbx = null;
		Sprite_hero_tip_sp = null;
		Fbx_pet_fbx = null;
		Button_wearPet_go = null;
		Obj_petSlot_redPoint_go = null;
		GodEquip_go = null;
		GodEquip_sp = null;
		GodEquipBG_sp = null;
		GodEquipRedHint_go = null;
		GodEquipName_txt = null;
		GodEquipCheng_go = null;
		GodEquipLan_go = null;
		GodEquipZi_go = null;
		GodEquipShancheng_go = null;
		NoGodEquip_sp = null;
		hallows_go = null;
		hallowsOrEquipBtn_go = null;
		Button_Hallows_sp = null;
		Notify_hallows_ny = null;
		// Once this line runs, every bound field is null until OnAwake assigns them again.
		Button_GoBackEquip_sp = null;
	}
}
