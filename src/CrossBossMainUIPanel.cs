/*
 * Binds a fixed set of nodes in the panel's view hierarchy to typed public fields, so other code
 * can reach labels, sprites, grids, panels and objects by name instead of searching the tree.
 * OnAwake runs the base setup first. It then resolves each field from a slash-separated path under
 * mTransform and, for component fields, fetches the declared component type. OnDestroy runs the
 * base teardown and then sets every one of those fields back to null. Both methods touch the same
 * 107 fields in the declaration order, so the fields hold nodes only between a completed OnAwake
 * and OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 跨服boss主ui界面
/// </summary>
public class CrossBossMainUIPanel : UI.PanelBase
{
    /// <summary>
    /// Each field is public but hidden from the Inspector, and OnAwake overwrites whatever it holds
    /// with the result of a path lookup. The suffix follows the declared type: _go is GameObject,
    /// _txt is UILabel, _sp is UISprite, _grd is UIGrid, _pn is UIPanel, _ps is ParticleSystem and
    /// _fbx is UIFBXDisplaySprite.
    /// </summary>
    [HideInInspector]
    public UIFBXDisplaySprite Model_fbx = null;
    /// <summary>
    /// HelpInfo_go and FightInfo_go, with their labels, are looked up through TileList_grd, so they
    /// must stay children of that grid in the prefab or their paths no longer resolve.
    /// </summary>
    [HideInInspector]
    public UIGrid TileList_grd = null;
    [HideInInspector]
    public GameObject HelpInfo_go = null;
    [HideInInspector]
    public UILabel HelpDes_txt = null;
    [HideInInspector]
    public UILabel HelpTimes_txt = null;
    [HideInInspector]
    public GameObject FightInfo_go = null;
    [HideInInspector]
    public UILabel FightDes_txt = null;
    [HideInInspector]
    public UILabel FightNum_txt = null;
    [HideInInspector]
    public GameObject Button_chat_go = null;
    /// <summary>
    /// BattleInfo_go, BuffAdd_go and Gift_go are direct children of this grid. BuffAddNf_go sits
    /// one level below BuffAdd_go, and GiftNf_go one level below Gift_go.
    /// </summary>
    [HideInInspector]
    public UIGrid LeftButtonList_grd = null;
    [HideInInspector]
    public GameObject BattleInfo_go = null;
    [HideInInspector]
    public GameObject BuffAdd_go = null;
    [HideInInspector]
    public GameObject BuffAddNf_go = null;
    [HideInInspector]
    public GameObject Gift_go = null;
    [HideInInspector]
    public GameObject GiftNf_go = null;
    /// <summary>
    /// AttCD_txt and AttRedPoint_go are children of this button object, so moving the button in the
    /// hierarchy means changing all three paths together.
    /// </summary>
    [HideInInspector]
    public GameObject Button_Att_go = null;
    [HideInInspector]
    public UILabel AttCD_txt = null;
    [HideInInspector]
    public GameObject AttRedPoint_go = null;
    /// <summary>
    /// These two are found through an intermediate node named monsterGo that has no field of its
    /// own. Such unbound nodes still have to exist under exactly that name for the lookup to
    /// succeed.
    /// </summary>
    [HideInInspector]
    public UISprite monsterAttribut_sp = null;
    [HideInInspector]
    public UILabel monsterName_txt = null;
    [HideInInspector]
    public GameObject AttBossEff_go = null;
    /// <summary>
    /// This is the only ParticleSystem reference. Its path runs below AttBossEff_go through two
    /// nested nodes that share the name ui_Boss_zhengduo, and both levels are required.
    /// </summary>
    [HideInInspector]
    public ParticleSystem shandian_ps = null;
    [HideInInspector]
    public GameObject giftEff_go = null;
    [HideInInspector]
    public GameObject UI_shijie_bossdiaoluo_go = null;
    [HideInInspector]
    public GameObject Button_Share_go = null;
    [HideInInspector]
    public UILabel Share_txt = null;
    /// <summary>
    /// The fields from MainUI_go down to KillBg_go all belong to the MainUI_go root, the second of
    /// the four top-level roots searched in OnAwake.
    /// </summary>
    [HideInInspector]
    public GameObject MainUI_go = null;
    [HideInInspector]
    public GameObject MainTile_go = null;
    [HideInInspector]
    public GameObject Button_person_go = null;
    [HideInInspector]
    public UILabel Button_personDes_txt = null;
    [HideInInspector]
    public GameObject Button_sociaty_go = null;
    [HideInInspector]
    public UILabel Button_sociatyDes_txt = null;
    [HideInInspector]
    public GameObject shiliGuiShu_go = null;
    [HideInInspector]
    public GameObject playerTitle_go = null;
    [HideInInspector]
    public UILabel playerRankNum_txt = null;
    [HideInInspector]
    public UILabel playerIntgerNum_txt = null;
    [HideInInspector]
    public GameObject MainTileHpDown_go = null;
    /// <summary>
    /// mainSelfHP_sp and mainHelpHP_sp sit together under MainTileHpDown_go. They are separate
    /// nodes from selfHP_sp and helpHP_sp further down, which live under playerItem_go.
    /// </summary>
    [HideInInspector]
    public UISprite mainSelfHP_sp = null;
    [HideInInspector]
    public UISprite mainHelpHP_sp = null;
    [HideInInspector]
    public GameObject sociatyTitle_go = null;
    [HideInInspector]
    public UILabel sociatyRankNum_txt = null;
    [HideInInspector]
    public UILabel sociatyIntgerNum_txt = null;
    /// <summary>
    /// MainPlayer_pn and MainSociaty_pn are bound as UIPanel components, not as GameObjects. Each
    /// has one list object bound beneath it.
    /// </summary>
    [HideInInspector]
    public UIPanel MainPlayer_pn = null;
    [HideInInspector]
    public GameObject PlayerInfoList_go = null;
    [HideInInspector]
    public UIPanel MainSociaty_pn = null;
    [HideInInspector]
    public GameObject SociatyInfoList_go = null;
    [HideInInspector]
    public GameObject sociatyDragScroll_go = null;
    [HideInInspector]
    public GameObject playerDragScroll_go = null;
    [HideInInspector]
    public UIPanel JianBian_pn = null;
    /// <summary>
    /// BossHpTxt_pn holds WBhp_txt and WorldBossHP_go. Under WBBG_sp, flag1 and flag2 are built the
    /// same way, each with a sprite, an effect object, a tip sprite and a tip label nested inside
    /// the tip sprite.
    /// </summary>
    [HideInInspector]
    public UIPanel BossHpTxt_pn = null;
    [HideInInspector]
    public UILabel WBhp_txt = null;
    [HideInInspector]
    public GameObject WorldBossHP_go = null;
    [HideInInspector]
    public UISprite WBBG_sp = null;
    [HideInInspector]
    public UISprite flag1_sp = null;
    [HideInInspector]
    public GameObject flag1eff_go = null;
    [HideInInspector]
    public UISprite flag1Tis_sp = null;
    [HideInInspector]
    public UILabel flag1Tips_txt = null;
    [HideInInspector]
    public UISprite flag2_sp = null;
    [HideInInspector]
    public GameObject flag2eff_go = null;
    [HideInInspector]
    public UISprite flag2Tis_sp = null;
    [HideInInspector]
    public UILabel flag2Tips_txt = null;
    /// <summary>
    /// These five sprites are found through an unbound intermediate node named WBhp under
    /// WorldBossHP_go.
    /// </summary>
    [HideInInspector]
    public UISprite WBhp1_sp = null;
    [HideInInspector]
    public UISprite WBhp2_sp = null;
    [HideInInspector]
    public UISprite WBhpbarBG1_sp = null;
    [HideInInspector]
    public UISprite WBhpbarBG2_sp = null;
    [HideInInspector]
    public UISprite WBjiemian_sp = null;
    /// <summary>
    /// Each of these three labels sits in its own unbound child of an unbound downBuffTips node.
    /// </summary>
    [HideInInspector]
    public UILabel ZengYiTipsNum_txt = null;
    [HideInInspector]
    public UILabel GuiShuTipsNum_txt = null;
    [HideInInspector]
    public UILabel YuanHuTipsName_txt = null;
    [HideInInspector]
    public GameObject KillBg_go = null;
    /// <summary>
    /// playerItem_go is the third root. It holds one set of row widgets: rank and name labels, an
    /// icon group, and the two sibling groups GRTog_go and SLTog_go, which use parallel name,
    /// number and power labels.
    /// </summary>
    [HideInInspector]
    public GameObject playerItem_go = null;
    [HideInInspector]
    public GameObject Line_go = null;
    [HideInInspector]
    public GameObject topDoubleBg_go = null;
    [HideInInspector]
    public GameObject ItemBG_go = null;
    [HideInInspector]
    public GameObject Item_go = null;
    [HideInInspector]
    public GameObject GRTog_go = null;
    [HideInInspector]
    public UILabel GRInfoName_txt = null;
    [HideInInspector]
    public UILabel GRInfoNum_txt = null;
    [HideInInspector]
    public UILabel GRpowerDes_txt = null;
    [HideInInspector]
    public UILabel GRpowerNum_txt = null;
    /// <summary>
    /// BuffList_grd contains four button objects as direct children: Button_ZengYi_go,
    /// Button_GuiShu_go, Button_YuanHu_go and Button_Foe_go.
    /// </summary>
    [HideInInspector]
    public UIGrid BuffList_grd = null;
    [HideInInspector]
    public GameObject Button_ZengYi_go = null;
    [HideInInspector]
    public GameObject Button_GuiShu_go = null;
    [HideInInspector]
    public GameObject Button_YuanHu_go = null;
    [HideInInspector]
    public GameObject Button_Foe_go = null;
    [HideInInspector]
    public GameObject Button_Plunder_go = null;
    [HideInInspector]
    public UILabel PlunderDes_txt = null;
    [HideInInspector]
    public GameObject sliderDown_go = null;
    /// <summary>
    /// selfHP_sp and helpHP_sp sit under sliderDown_go inside GRTog_go. They resemble the main
    /// title HP sprites in name but are different nodes.
    /// </summary>
    [HideInInspector]
    public UISprite selfHP_sp = null;
    [HideInInspector]
    public UISprite helpHP_sp = null;
    [HideInInspector]
    public GameObject SLTog_go = null;
    [HideInInspector]
    public UILabel SLInfoName_txt = null;
    [HideInInspector]
    public UILabel SLInfoNum_txt = null;
    [HideInInspector]
    public UILabel SLpowerDes_txt = null;
    [HideInInspector]
    public UILabel SLpowerNum_txt = null;
    [HideInInspector]
    public GameObject Button_GRGuiShu_go = null;
    [HideInInspector]
    public GameObject UIIcon_go = null;
    [HideInInspector]
    public UISprite VIP_sp = null;
    [HideInInspector]
    public UISprite SLIcon_sp = null;
    [HideInInspector]
    public UILabel ItemRank_txt = null;
    [HideInInspector]
    public UILabel RoleName_txt = null;
    [HideInInspector]
    public UILabel SociatyName_txt = null;
    /// <summary>
    /// ContentTip_txt is reached through an unbound tipBg node inside tips_go.
    /// </summary>
    [HideInInspector]
    public GameObject tips_go = null;
    [HideInInspector]
    public UILabel ContentTip_txt = null;
    /// <summary>
    /// PaoMaDeng_go is the fourth root. Its label is nested inside a UIPanel.
    /// </summary>
    [HideInInspector]
    public GameObject PaoMaDeng_go = null;
    [HideInInspector]
    public UIPanel PaoMaDeng_pn = null;
    [HideInInspector]
    public UILabel PaoMaDeng_txt = null;

    /// <summary>
    /// Calls base.OnAwake before any lookup, because mTransform is not declared here and is read
    /// only afterwards; viewGO is passed on to the base and not used directly. Each line calls
    /// Transform.Find with a path relative to mTransform. If a node is missing or renamed, Find
    /// returns null and the following .gameObject or GetComponent access throws
    /// NullReferenceException. That ends the method and leaves every later field unassigned. If the
    /// node exists but lacks the requested component, GetComponent gives a value that compares
    /// equal to null, and no exception is raised.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);

		// The CommonUI bindings come first. Every Find starts again from mTransform rather than
		// from a field bound earlier, so the order of these lines does not affect their results.
		// For example, HelpDes_txt resolves CommonUI, then TileList_grd, then HelpInfo_go, then
		// HelpDes_txt, each a direct child of the one before.
		Model_fbx = mTransform.Find("CommonUI/Model_fbx").GetComponent<UIFBXDisplaySprite>();
		TileList_grd = mTransform.Find("CommonUI/TileList_grd").GetComponent<UIGrid>();
		HelpInfo_go = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go").gameObject;
		HelpDes_txt = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go/HelpDes_txt").GetComponent<UILabel>();
		HelpTimes_txt = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go/HelpTimes_txt").GetComponent<UILabel>();
		FightInfo_go = mTransform.Find("CommonUI/TileList_grd/FightInfo_go").gameObject;
		FightDes_txt = mTransform.Find("CommonUI/TileList_grd/FightInfo_go/FightDes_txt").GetComponent<UILabel>();
		FightNum_txt = mTransform.Find("CommonUI/TileList_grd/FightInfo_go/FightNum_txt").GetComponent<UILabel>();
		Button_chat_go = mTransform.Find("CommonUI/Button_chat_go").gameObject;
		LeftButtonList_grd = mTransform.Find("CommonUI/LeftButtonList_grd").GetComponent<UIGrid>();
		BattleInfo_go = mTransform.Find("CommonUI/LeftButtonList_grd/BattleInfo_go").gameObject;
		BuffAdd_go = mTransform.Find("CommonUI/LeftButtonList_grd/BuffAdd_go").gameObject;
		BuffAddNf_go = mTransform.Find("CommonUI/LeftButtonList_grd/BuffAdd_go/BuffAddNf_go").gameObject;
		Gift_go = mTransform.Find("CommonUI/LeftButtonList_grd/Gift_go").gameObject;
		GiftNf_go = mTransform.Find("CommonUI/LeftButtonList_grd/Gift_go/GiftNf_go").gameObject;
		Button_Att_go = mTransform.Find("CommonUI/Button_Att_go").gameObject;
		AttCD_txt = mTransform.Find("CommonUI/Button_Att_go/AttCD_txt").GetComponent<UILabel>();
		AttRedPoint_go = mTransform.Find("CommonUI/Button_Att_go/AttRedPoint_go").gameObject;
		monsterAttribut_sp = mTransform.Find("CommonUI/monsterGo/monsterAttribut_sp").GetComponent<UISprite>();
		monsterName_txt = mTransform.Find("CommonUI/monsterGo/monsterName_txt").GetComponent<UILabel>();
		AttBossEff_go = mTransform.Find("CommonUI/eff/AttBossEff_go").gameObject;
		// Both ui_Boss_zhengduo segments must match node names exactly. Find compares names
		// segment by segment and does not search deeper levels on its own.
		shandian_ps = mTransform.Find("CommonUI/eff/AttBossEff_go/ui_Boss_zhengduo/ui_Boss_zhengduo/shandian_ps").GetComponent<ParticleSystem>();
		giftEff_go = mTransform.Find("CommonUI/gifteff/giftEff_go").gameObject;
		UI_shijie_bossdiaoluo_go = mTransform.Find("CommonUI/gifteff/giftEff_go/UI_shijie_bossdiaoluo_go").gameObject;
		Button_Share_go = mTransform.Find("CommonUI/Button_Share_go").gameObject;
		Share_txt = mTransform.Find("CommonUI/Button_Share_go/Share_txt").GetComponent<UILabel>();
		// From here to KillBg_go, every path begins with MainUI_go. Renaming that root in the
		// prefab would break all of these lines at once, starting with the first.
		MainUI_go = mTransform.Find("MainUI_go").gameObject;
		MainTile_go = mTransform.Find("MainUI_go/MainTile_go").gameObject;
		Button_person_go = mTransform.Find("MainUI_go/MainTile_go/Button_person_go").gameObject;
		Button_personDes_txt = mTransform.Find("MainUI_go/MainTile_go/Button_person_go/Button_personDes_txt").GetComponent<UILabel>();
		Button_sociaty_go = mTransform.Find("MainUI_go/MainTile_go/Button_sociaty_go").gameObject;
		Button_sociatyDes_txt = mTransform.Find("MainUI_go/MainTile_go/Button_sociaty_go/Button_sociatyDes_txt").GetComponent<UILabel>();
		shiliGuiShu_go = mTransform.Find("MainUI_go/MainTile_go/Button_sociaty_go/shiliGuiShu_go").gameObject;
		playerTitle_go = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go").gameObject;
		playerRankNum_txt = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go/playerRankNum_txt").GetComponent<UILabel>();
		playerIntgerNum_txt = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go/playerIntgerNum_txt").GetComponent<UILabel>();
		MainTileHpDown_go = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go/MainTileHpDown_go").gameObject;
		mainSelfHP_sp = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go/MainTileHpDown_go/mainSelfHP_sp").GetComponent<UISprite>();
		mainHelpHP_sp = mTransform.Find("MainUI_go/MainTile_go/playerTitle_go/MainTileHpDown_go/mainHelpHP_sp").GetComponent<UISprite>();
		sociatyTitle_go = mTransform.Find("MainUI_go/MainTile_go/sociatyTitle_go").gameObject;
		sociatyRankNum_txt = mTransform.Find("MainUI_go/MainTile_go/sociatyTitle_go/sociatyRankNum_txt").GetComponent<UILabel>();
		sociatyIntgerNum_txt = mTransform.Find("MainUI_go/MainTile_go/sociatyTitle_go/sociatyIntgerNum_txt").GetComponent<UILabel>();
		MainPlayer_pn = mTransform.Find("MainUI_go/MainPlayer_pn").GetComponent<UIPanel>();
		PlayerInfoList_go = mTransform.Find("MainUI_go/MainPlayer_pn/PlayerInfoList_go").gameObject;
		MainSociaty_pn = mTransform.Find("MainUI_go/MainSociaty_pn").GetComponent<UIPanel>();
		SociatyInfoList_go = mTransform.Find("MainUI_go/MainSociaty_pn/SociatyInfoList_go").gameObject;
		sociatyDragScroll_go = mTransform.Find("MainUI_go/sociatyDragScroll_go").gameObject;
		playerDragScroll_go = mTransform.Find("MainUI_go/playerDragScroll_go").gameObject;
		JianBian_pn = mTransform.Find("MainUI_go/JianBian_pn").GetComponent<UIPanel>();
		BossHpTxt_pn = mTransform.Find("MainUI_go/BossHpTxt_pn").GetComponent<UIPanel>();
		WBhp_txt = mTransform.Find("MainUI_go/BossHpTxt_pn/WBhp_txt").GetComponent<UILabel>();
		WorldBossHP_go = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go").gameObject;
		WBBG_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp").GetComponent<UISprite>();
		// The flag1 and flag2 paths differ only in the flag segment. A tip label is found as a
		// child of its tip sprite, not as a sibling of it.
		flag1_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag1_sp").GetComponent<UISprite>();
		flag1eff_go = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag1_sp/flag1eff_go").gameObject;
		flag1Tis_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag1_sp/flag1Tis_sp").GetComponent<UISprite>();
		flag1Tips_txt = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag1_sp/flag1Tis_sp/flag1Tips_txt").GetComponent<UILabel>();
		flag2_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag2_sp").GetComponent<UISprite>();
		flag2eff_go = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag2_sp/flag2eff_go").gameObject;
		flag2Tis_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag2_sp/flag2Tis_sp").GetComponent<UISprite>();
		flag2Tips_txt = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBBG_sp/flag2_sp/flag2Tis_sp/flag2Tips_txt").GetComponent<UILabel>();
		WBhp1_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBhp/WBhp1_sp").GetComponent<UISprite>();
		WBhp2_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBhp/WBhp2_sp").GetComponent<UISprite>();
		WBhpbarBG1_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBhp/WBhpbarBG1_sp").GetComponent<UISprite>();
		WBhpbarBG2_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBhp/WBhpbarBG2_sp").GetComponent<UISprite>();
		WBjiemian_sp = mTransform.Find("MainUI_go/BossHpTxt_pn/WorldBossHP_go/WBhp/WBjiemian_sp").GetComponent<UISprite>();
		// The intermediate segments downBuffTips, ZengYi, GuiShu and YuanHu must exist even though
		// none of them is stored.
		ZengYiTipsNum_txt = mTransform.Find("MainUI_go/downBuffTips/ZengYi/ZengYiTipsNum_txt").GetComponent<UILabel>();
		GuiShuTipsNum_txt = mTransform.Find("MainUI_go/downBuffTips/GuiShu/GuiShuTipsNum_txt").GetComponent<UILabel>();
		YuanHuTipsName_txt = mTransform.Find("MainUI_go/downBuffTips/YuanHu/YuanHuTipsName_txt").GetComponent<UILabel>();
		KillBg_go = mTransform.Find("MainUI_go/KillBg_go").gameObject;
		// The playerItem_go bindings have the deepest paths. Several labels are children of other
		// labels; for example, GRInfoNum_txt, GRpowerDes_txt and GRpowerNum_txt are all found
		// under GRInfoName_txt, and SociatyName_txt under RoleName_txt.
		playerItem_go = mTransform.Find("playerItem_go").gameObject;
		Line_go = mTransform.Find("playerItem_go/Line_go").gameObject;
		topDoubleBg_go = mTransform.Find("playerItem_go/topDoubleBg_go").gameObject;
		ItemBG_go = mTransform.Find("playerItem_go/ItemBG_go").gameObject;
		Item_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go").gameObject;
		GRTog_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go").gameObject;
		GRInfoName_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/GRInfoName_txt").GetComponent<UILabel>();
		GRInfoNum_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRInfoNum_txt").GetComponent<UILabel>();
		GRpowerDes_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRpowerDes_txt").GetComponent<UILabel>();
		GRpowerNum_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRpowerNum_txt").GetComponent<UILabel>();
		BuffList_grd = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/BuffList_grd").GetComponent<UIGrid>();
		Button_ZengYi_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_ZengYi_go").gameObject;
		Button_GuiShu_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_GuiShu_go").gameObject;
		Button_YuanHu_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_YuanHu_go").gameObject;
		Button_Foe_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_Foe_go").gameObject;
		Button_Plunder_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/Button_Plunder_go").gameObject;
		PlunderDes_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/Button_Plunder_go/PlunderDes_txt").GetComponent<UILabel>();
		sliderDown_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/sliderDown_go").gameObject;
		selfHP_sp = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/sliderDown_go/selfHP_sp").GetComponent<UISprite>();
		helpHP_sp = mTransform.Find("playerItem_go/ItemBG_go/Item_go/GRTog_go/sliderDown_go/helpHP_sp").GetComponent<UISprite>();
		// The SLTog_go group mirrors GRTog_go with name, number and power labels, but it holds a
		// single button, Button_GRGuiShu_go, instead of a buff grid.
		SLTog_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go").gameObject;
		SLInfoName_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go/SLInfoName_txt").GetComponent<UILabel>();
		SLInfoNum_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLInfoNum_txt").GetComponent<UILabel>();
		SLpowerDes_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLpowerDes_txt").GetComponent<UILabel>();
		SLpowerNum_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLpowerNum_txt").GetComponent<UILabel>();
		Button_GRGuiShu_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/SLTog_go/Button_GRGuiShu_go").gameObject;
		UIIcon_go = mTransform.Find("playerItem_go/ItemBG_go/Item_go/UIIcon_go").gameObject;
		VIP_sp = mTransform.Find("playerItem_go/ItemBG_go/Item_go/UIIcon_go/VIP_sp").GetComponent<UISprite>();
		SLIcon_sp = mTransform.Find("playerItem_go/ItemBG_go/Item_go/UIIcon_go/SLIcon_sp").GetComponent<UISprite>();
		ItemRank_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/ItemRank_txt").GetComponent<UILabel>();
		RoleName_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/RoleName_txt").GetComponent<UILabel>();
		SociatyName_txt = mTransform.Find("playerItem_go/ItemBG_go/Item_go/RoleName_txt/SociatyName_txt").GetComponent<UILabel>();
		tips_go = mTransform.Find("playerItem_go/tips_go").gameObject;
		ContentTip_txt = mTransform.Find("playerItem_go/tips_go/tipBg/ContentTip_txt").GetComponent<UILabel>();
		// The PaoMaDeng lookups run last. A failure anywhere earlier in the method therefore
		// leaves these three fields null.
		PaoMaDeng_go = mTransform.Find("PaoMaDeng_go").gameObject;
		PaoMaDeng_pn = mTransform.Find("PaoMaDeng_go/PaoMaDeng_pn").GetComponent<UIPanel>();
		PaoMaDeng_txt = mTransform.Find("PaoMaDeng_go/PaoMaDeng_pn/PaoMaDeng_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Runs base.OnDestroy first, then sets every field assigned in OnAwake back to null. Clearing
	/// only drops this panel's references; it does not destroy the GameObjects or components
	/// themselves. Afterwards, any field read gives a plain null, so callers that keep a reference
	/// to the panel need a null check.
	/// </summary>
	public override void OnDestroy()
    {
		base.OnDestroy();

		// This list must stay in step with the field declarations and OnAwake. A field added there
		// but left out here would keep its reference after the panel is destroyed.
		Model_fbx = null;
		TileList_grd = null;
		HelpInfo_go = null;
		HelpDes_txt = null;
		HelpTimes_txt = null;
		FightInfo_go = null;
		FightDes_txt = null;
		FightNum_txt = null;
		Button_chat_go = null;
		LeftButtonList_grd = null;
		BattleInfo_go = null;
		BuffAdd_go = null;
		BuffAddNf_go = null;
		Gift_go = null;
		GiftNf_go = null;
		Button_Att_go = null;
		AttCD_txt = null;
		AttRedPoint_go = null;
		monsterAttribut_sp = null;
		monsterName_txt = null;
		AttBossEff_go = null;
		shandian_ps = null;
		giftEff_go = null;
		UI_shijie_bossdiaoluo_go = null;
		Button_Share_go = null;
		Share_txt = null;
		// The MainUI_go group is cleared next, in the same order as it was bound.
		MainUI_go = null;
		MainTile_go = null;
		Button_person_go = null;
		Button_personDes_txt = null;
		Button_sociaty_go = null;
		Button_sociatyDes_txt = null;
		shiliGuiShu_go = null;
		playerTitle_go = null;
		playerRankNum_txt = null;
		playerIntgerNum_txt = null;
		MainTileHpDown_go = null;
		mainSelfHP_sp = null;
		mainHelpHP_sp = null;
		sociatyTitle_go = null;
		sociatyRankNum_txt = null;
		sociatyIntgerNum_txt = null;
		MainPlayer_pn = null;
		PlayerInfoList_go = null;
		MainSociaty_pn = null;
		SociatyInfoList_go = null;
		sociatyDragScroll_go = null;
		playerDragScroll_go = null;
		JianBian_pn = null;
		BossHpTxt_pn = null;
		WBhp_txt = null;
		WorldBossHP_go = null;
		WBBG_sp = null;
		flag1_sp = null;
		flag1eff_go = null;
		flag1Tis_sp = null;
		flag1Tips_txt = null;
		flag2_sp = null;
		flag2eff_go = null;
		flag2Tis_sp = null;
		flag2Tips_txt = null;
		WBhp1_sp = null;
		WBhp2_sp = null;
		WBhpbarBG1_sp = null;
		WBhpbarBG2_sp = null;
		WBjiemian_sp = null;
		ZengYiTipsNum_txt = null;
		GuiShuTipsNum_txt = null;
		YuanHuTipsName_txt = null;
		KillBg_go = null;
		// The playerItem_go row references are cleared together, from the root object down to the
		// tip label.
		playerItem_go = null;
		Line_go = null;
		topDoubleBg_go = null;
		ItemBG_go = null;
		Item_go = null;
		GRTog_go = null;
		GRInfoName_txt = null;
		GRInfoNum_txt = null;
		GRpowerDes_txt = null;
		GRpowerNum_txt = null;
		BuffList_grd = null;
		Button_ZengYi_go = null;
		Button_GuiShu_go = null;
		Button_YuanHu_go = null;
		Button_Foe_go = null;
		Button_Plunder_go = null;
		PlunderDes_txt = null;
		sliderDown_go = null;
		selfHP_sp = null;
		helpHP_sp = null;
		SLTog_go = null;
		SLInfoName_txt = null;
		SLInfoNum_txt = null;
		SLpowerDes_txt = null;
		SLpowerNum_txt = null;
		Button_GRGuiShu_go = null;
		UIIcon_go = null;
		VIP_sp = null;
		SLIcon_sp = null;
		ItemRank_txt = null;
		RoleName_txt = null;
		SociatyName_txt = null;
		tips_go = null;
		ContentTip_txt = null;
		// The PaoMaDeng references are the last group cleared, matching the last group bound in
		// OnAwake.
		PaoMaDeng_go = null;
		PaoMaDeng_pn = null;
		PaoMaDeng_txt = null;
	}
}
