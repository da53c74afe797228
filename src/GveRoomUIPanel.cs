/*
 * Resolves the widgets of a room panel from fixed hierarchy paths into public fields for other
 * code to read and update. OnAwake runs the base setup and then looks up each node under
 * mTransform region by region. The regions are the ZuoCeInfo toggle list, the BG header, the
 * FBTypeInfo list, the invitation radio group, several top-level buttons, and TeamList_go with its
 * info area, operation popup and player item. OnDestroy runs the base teardown and clears every
 * reference. Beyond this binding there is no logic, so the panel works only while the prefab
 * matches these paths exactly.
 */
using UnityEngine;

public class GveRoomUIPanel : UI.PanelBase
{
	/// <summary>
	/// The three toggle state nodes are siblings under TogItem_go, each with its own label, and all
	/// three must exist for OnAwake to get past them.
	/// </summary>
	[HideInInspector]
	public GameObject TogItem_go;
	[HideInInspector]
	public GameObject TogDisEnable_go;
	[HideInInspector]
	public UILabel DisEnableDes_txt;
	[HideInInspector]
	public GameObject TogDisActive_go;
	[HideInInspector]
	public UILabel DisActiveDes_txt;
	[HideInInspector]
	public GameObject TogActive_go;
	[HideInInspector]
	public UILabel ActiveDes_txt;
	[HideInInspector]
	public UIPanel PanelZuoCeInfo_pn;
	/// <summary>
	/// Tog_warp is looked up under PanelZuoCeInfo_pn, a sibling of TogItem_go rather than a child
	/// of it.
	/// </summary>
	[HideInInspector]
	public MUIWrapContent Tog_warp;
	[HideInInspector]
	public GameObject Close_go;
	[HideInInspector]
	public UISprite FBBg_sp;
	[HideInInspector]
	public UISprite FBPersonBg_sp;
	/// <summary>
	/// Tile_txt is declared once but bound twice in OnAwake; the later lookup decides which label
	/// it ends up on.
	/// </summary>
	[HideInInspector]
	public UILabel Tile_txt;
	[HideInInspector]
	public UILabel ChapterName_txt;
	[HideInInspector]
	public UILabel chapterTime_txt;
	[HideInInspector]
	public UIPanel PanelFBTypeInfo_pn;
	[HideInInspector]
	public GameObject FBTypeItem_go;
	[HideInInspector]
	public GameObject FBType_go;
	[HideInInspector]
	public UILabel FBNameDes_txt;
	[HideInInspector]
	public UIGrid FBTypeList_grd;
	[HideInInspector]
	public GameObject TeamInvitaion_go;
	[HideInInspector]
	public UILabel TeamInvitaionDes_txt;
	/// <summary>
	/// Union_go, World_go and CrossWorld_go each sit under their own list00, list01 or list02 node
	/// inside Radio_go. Those list nodes get no fields and appear only as steps in the paths.
	/// </summary>
	[HideInInspector]
	public GameObject Radio_go;
	[HideInInspector]
	public GameObject Union_go;
	[HideInInspector]
	public UILabel UnionDes_txt;
	[HideInInspector]
	public GameObject World_go;
	[HideInInspector]
	public UILabel WorldDes_txt;
	[HideInInspector]
	public GameObject CrossWorld_go;
	[HideInInspector]
	public UILabel CrossWorldDes_txt;
	[HideInInspector]
	public GameObject selectFB_go;
	[HideInInspector]
	public UILabel selectFBDes_txt;
	[HideInInspector]
	public GameObject Chat_go;
	[HideInInspector]
	public GameObject ChatPoint_go;
	[HideInInspector]
	public GameObject HelpInfo_go;
	[HideInInspector]
	public GameObject BeginFighting_go;
	[HideInInspector]
	public UILabel BeginFightingDes_txt;
	[HideInInspector]
	public GameObject Audit_go;
	[HideInInspector]
	public UILabel AuditDes_txt;
	[HideInInspector]
	public GameObject AuditRedPoint_go;
	[HideInInspector]
	public UISprite ReadyBtn_sp;
	[HideInInspector]
	public UILabel ReadyDes_txt;
	[HideInInspector]
	public GameObject TeamList_go;
	[HideInInspector]
	public GameObject Button_out_go;
	[HideInInspector]
	public UILabel outName_txt;
	/// <summary>
	/// zhezhao_go and zhezhao_pn are siblings under TeamList_go. Info_go, with its lines, wrap
	/// content and drag node, hangs under zhezhao_pn, not under zhezhao_go.
	/// </summary>
	[HideInInspector]
	public GameObject zhezhao_go;
	[HideInInspector]
	public UIPanel zhezhao_pn;
	[HideInInspector]
	public GameObject Info_go;
	[HideInInspector]
	public GameObject Button_into_go;
	[HideInInspector]
	public GameObject TeamBg_go;
	[HideInInspector]
	public GameObject topLine_go;
	[HideInInspector]
	public GameObject downLine_go;
	[HideInInspector]
	public MUIWrapContent InfoWarp_warp;
	[HideInInspector]
	public GameObject InfoPanelDragScroll_go;
	/// <summary>
	/// Operation popup group: the panel operationMax_pn holds operation_go, and its head, name,
	/// level and a grid of three action buttons are bound beneath it.
	/// </summary>
	[HideInInspector]
	public UIPanel operationMax_pn;
	[HideInInspector]
	public GameObject operation_go;
	[HideInInspector]
	public GameObject operationPlayerHead_go;
	[HideInInspector]
	public GameObject operationPlayer_go;
	[HideInInspector]
	public UISprite operationVip_sp;
	[HideInInspector]
	public UILabel operationname_txt;
	[HideInInspector]
	public UILabel operationLV_txt;
	[HideInInspector]
	public UIGrid operation_grd;
	[HideInInspector]
	public GameObject LookOther_go;
	[HideInInspector]
	public GameObject GiveLeader_go;
	[HideInInspector]
	public GameObject QuitTeam_go;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;
	[HideInInspector]
	public GameObject operationZhezhao_go;
	/// <summary>
	/// Player item group: GvePlayerItem_go, plus the head, icon, state, name and power widgets
	/// nested under HeadUIIcon_go.
	/// </summary>
	[HideInInspector]
	public GameObject GvePlayerItem_go;
	[HideInInspector]
	public GameObject InvationFriend_go;
	[HideInInspector]
	public GameObject Line_go;
	[HideInInspector]
	public GameObject HeadUIIcon_go;
	[HideInInspector]
	public GameObject PlayerIcon_go;
	[HideInInspector]
	public UISprite VIP_sp;
	[HideInInspector]
	public UISprite PlayerState_sp;
	/// <summary>
	/// Name_txt is a child of NameMark_txt, and PowerNum_txt is a child of PowerDes_txt, so
	/// deactivating the parent object also hides the child.
	/// </summary>
	[HideInInspector]
	public UILabel NameMark_txt;
	[HideInInspector]
	public UILabel Name_txt;
	[HideInInspector]
	public UILabel noLeaderName_txt;
	[HideInInspector]
	public UILabel PowerDes_txt;
	[HideInInspector]
	public UILabel PowerNum_txt;
	[HideInInspector]
	public GameObject BoxCollider_go;
	[HideInInspector]
	public GameObject BoxZhenRong_go;

	/// <summary>
	/// Calls the base first, since each lookup below reads mTransform, which this class never sets.
	/// Paths are relative and slash-separated. A missing node makes Find return null, and the
	/// chained .gameObject or GetComponent then throws, aborting the rest of the binding and
	/// leaving later fields null. The lookups do not depend on one another, so their order matters
	/// only for the one field that is bound twice.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Side region under ZuoCeInfo: first the toggle item with its three state children, then
		// the panel holding Tog_warp.
		TogItem_go = mTransform.Find("ZuoCeInfo/TogItem_go").gameObject;
		TogDisEnable_go = mTransform.Find("ZuoCeInfo/TogItem_go/TogDisEnable_go").gameObject;
		DisEnableDes_txt = mTransform.Find("ZuoCeInfo/TogItem_go/TogDisEnable_go/DisEnableDes_txt").GetComponent<UILabel>();
		TogDisActive_go = mTransform.Find("ZuoCeInfo/TogItem_go/TogDisActive_go").gameObject;
		DisActiveDes_txt = mTransform.Find("ZuoCeInfo/TogItem_go/TogDisActive_go/DisActiveDes_txt").GetComponent<UILabel>();
		TogActive_go = mTransform.Find("ZuoCeInfo/TogItem_go/TogActive_go").gameObject;
		ActiveDes_txt = mTransform.Find("ZuoCeInfo/TogItem_go/TogActive_go/ActiveDes_txt").GetComponent<UILabel>();
		PanelZuoCeInfo_pn = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn").GetComponent<UIPanel>();
		Tog_warp = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/Tog_warp").GetComponent<MUIWrapContent>();
		// Background header under BG; this Tile_txt binding is replaced by the second Tile_txt
		// lookup further down.
		Close_go = mTransform.Find("BG/Close_go").gameObject;
		FBBg_sp = mTransform.Find("BG/FBBg_sp").GetComponent<UISprite>();
		FBPersonBg_sp = mTransform.Find("BG/FBPersonBg_sp").GetComponent<UISprite>();
		Tile_txt = mTransform.Find("BG/Tile_txt").GetComponent<UILabel>();
		ChapterName_txt = mTransform.Find("BG/ChapterName_txt").GetComponent<UILabel>();
		chapterTime_txt = mTransform.Find("BG/chapterTime_txt").GetComponent<UILabel>();
		// Type list region: FBTypeItem_go, with its nested FBType_go and label, sits inside
		// PanelFBTypeInfo_pn next to FBTypeList_grd.
		PanelFBTypeInfo_pn = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn").GetComponent<UIPanel>();
		FBTypeItem_go = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go").gameObject;
		FBType_go = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go/FBType_go").gameObject;
		FBNameDes_txt = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go/FBType_go/FBNameDes_txt").GetComponent<UILabel>();
		FBTypeList_grd = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeList_grd").GetComponent<UIGrid>();
		// Invitation block: a description label, plus Radio_go holding the three channel options.
		TeamInvitaion_go = mTransform.Find("TeamInvitaion_go").gameObject;
		TeamInvitaionDes_txt = mTransform.Find("TeamInvitaion_go/TeamInvitaionDes_txt").GetComponent<UILabel>();
		Radio_go = mTransform.Find("TeamInvitaion_go/Radio_go").gameObject;
		Union_go = mTransform.Find("TeamInvitaion_go/Radio_go/list00/Union_go").gameObject;
		UnionDes_txt = mTransform.Find("TeamInvitaion_go/Radio_go/list00/Union_go/UnionDes_txt").GetComponent<UILabel>();
		World_go = mTransform.Find("TeamInvitaion_go/Radio_go/list01/World_go").gameObject;
		WorldDes_txt = mTransform.Find("TeamInvitaion_go/Radio_go/list01/World_go/WorldDes_txt").GetComponent<UILabel>();
		CrossWorld_go = mTransform.Find("TeamInvitaion_go/Radio_go/list02/CrossWorld_go").gameObject;
		CrossWorldDes_txt = mTransform.Find("TeamInvitaion_go/Radio_go/list02/CrossWorld_go/CrossWorldDes_txt").GetComponent<UILabel>();
		// These nodes sit directly under the panel root, so each path starts at the top level.
		selectFB_go = mTransform.Find("selectFB_go").gameObject;
		selectFBDes_txt = mTransform.Find("selectFB_go/selectFBDes_txt").GetComponent<UILabel>();
		Chat_go = mTransform.Find("Chat_go").gameObject;
		ChatPoint_go = mTransform.Find("Chat_go/ChatPoint_go").gameObject;
		HelpInfo_go = mTransform.Find("HelpInfo_go").gameObject;
		BeginFighting_go = mTransform.Find("BeginFighting_go").gameObject;
		BeginFightingDes_txt = mTransform.Find("BeginFighting_go/BeginFightingDes_txt").GetComponent<UILabel>();
		Audit_go = mTransform.Find("Audit_go").gameObject;
		AuditDes_txt = mTransform.Find("Audit_go/AuditDes_txt").GetComponent<UILabel>();
		AuditRedPoint_go = mTransform.Find("Audit_go/AuditRedPoint_go").gameObject;
		ReadyBtn_sp = mTransform.Find("ReadyBtn_sp").GetComponent<UISprite>();
		ReadyDes_txt = mTransform.Find("ReadyBtn_sp/ReadyDes_txt").GetComponent<UILabel>();
		// Team list region: everything from here to the end of the method lives under TeamList_go.
		TeamList_go = mTransform.Find("TeamList_go").gameObject;
		Button_out_go = mTransform.Find("TeamList_go/Button_out_go").gameObject;
		outName_txt = mTransform.Find("TeamList_go/Button_out_go/outName_txt").GetComponent<UILabel>();
		zhezhao_go = mTransform.Find("TeamList_go/zhezhao_go").gameObject;
		zhezhao_pn = mTransform.Find("TeamList_go/zhezhao_pn").GetComponent<UIPanel>();
		Info_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go").gameObject;
		Button_into_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/Button_into_go").gameObject;
		TeamBg_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/TeamBg_go").gameObject;
		// Second binding of Tile_txt: it overwrites the BG/Tile_txt result. After OnAwake the
		// field refers to the label under Info_go, and no field points at the BG label. For
		// example, setting Tile_txt.text afterwards changes only the Info_go label.
		Tile_txt = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/Tile_txt").GetComponent<UILabel>();
		topLine_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/topLine_go").gameObject;
		downLine_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/downLine_go").gameObject;
		InfoWarp_warp = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/InfoWarp_warp").GetComponent<MUIWrapContent>();
		InfoPanelDragScroll_go = mTransform.Find("TeamList_go/zhezhao_pn/Info_go/InfoPanelDragScroll_go").gameObject;
		// Operation popup: LookOther_go, GiveLeader_go and QuitTeam_go are children of
		// operation_grd, while Btn_guanBi_sp and operationZhezhao_go are direct children of
		// operation_go.
		operationMax_pn = mTransform.Find("TeamList_go/operationMax_pn").GetComponent<UIPanel>();
		operation_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go").gameObject;
		operationPlayerHead_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go").gameObject;
		operationPlayer_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go/operationPlayer_go").gameObject;
		operationVip_sp = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go/operationVip_sp").GetComponent<UISprite>();
		operationname_txt = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationname_txt").GetComponent<UILabel>();
		operationLV_txt = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationLV_txt").GetComponent<UILabel>();
		operation_grd = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd").GetComponent<UIGrid>();
		LookOther_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/LookOther_go").gameObject;
		GiveLeader_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/GiveLeader_go").gameObject;
		QuitTeam_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/QuitTeam_go").gameObject;
		Btn_guanBi_sp = mTransform.Find("TeamList_go/operationMax_pn/operation_go/Btn_guanBi_sp").GetComponent<UISprite>();
		operationZhezhao_go = mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationZhezhao_go").gameObject;
		// Player item: InvationFriend_go and Line_go hang directly on GvePlayerItem_go, and the
		// remaining widgets are under HeadUIIcon_go.
		GvePlayerItem_go = mTransform.Find("TeamList_go/GvePlayerItem_go").gameObject;
		InvationFriend_go = mTransform.Find("TeamList_go/GvePlayerItem_go/InvationFriend_go").gameObject;
		Line_go = mTransform.Find("TeamList_go/GvePlayerItem_go/Line_go").gameObject;
		HeadUIIcon_go = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go").gameObject;
		PlayerIcon_go = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PlayerIcon_go").gameObject;
		VIP_sp = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/VIP_sp").GetComponent<UISprite>();
		PlayerState_sp = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PlayerState_sp").GetComponent<UISprite>();
		NameMark_txt = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/NameMark_txt").GetComponent<UILabel>();
		Name_txt = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/NameMark_txt/Name_txt").GetComponent<UILabel>();
		noLeaderName_txt = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/noLeaderName_txt").GetComponent<UILabel>();
		PowerDes_txt = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PowerDes_txt").GetComponent<UILabel>();
		PowerNum_txt = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PowerDes_txt/PowerNum_txt").GetComponent<UILabel>();
		BoxCollider_go = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/BoxCollider_go").gameObject;
		BoxZhenRong_go = mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/BoxZhenRong_go").gameObject;
	}
	/// <summary>
	/// Base teardown runs first, then every field is cleared; this only drops references and
	/// destroys nothing. Tile_txt is cleared twice, matching its two bindings, and the second clear
	/// has no further effect. A field added to OnAwake should be cleared here too.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		TogItem_go = null;
		TogDisEnable_go = null;
		DisEnableDes_txt = null;
		TogDisActive_go = null;
		DisActiveDes_txt = null;
		TogActive_go = null;
		ActiveDes_txt = null;
		PanelZuoCeInfo_pn = null;
		Tog_warp = null;
		Close_go = null;
		FBBg_sp = null;
		FBPersonBg_sp = null;
		Tile_txt = null;
		ChapterName_txt = null;
		chapterTime_txt = null;
		PanelFBTypeInfo_pn = null;
		FBTypeItem_go = null;
		FBType_go = null;
		FBNameDes_txt = null;
		FBTypeList_grd = null;
		TeamInvitaion_go = null;
		TeamInvitaionDes_txt = null;
		Radio_go = null;
		Union_go = null;
		UnionDes_txt = null;
		World_go = null;
		WorldDes_txt = null;
		CrossWorld_go = null;
		CrossWorldDes_txt = null;
		selectFB_go = null;
		selectFBDes_txt = null;
		Chat_go = null;
		ChatPoint_go = null;
		HelpInfo_go = null;
		BeginFighting_go = null;
		BeginFightingDes_txt = null;
		Audit_go = null;
		AuditDes_txt = null;
		AuditRedPoint_go = null;
		ReadyBtn_sp = null;
		ReadyDes_txt = null;
		TeamList_go = null;
		Button_out_go = null;
		outName_txt = null;
		zhezhao_go = null;
		zhezhao_pn = null;
		Info_go = null;
		Button_into_go = null;
		TeamBg_go = null;
		Tile_txt = null;
		topLine_go = null;
		downLine_go = null;
		InfoWarp_warp = null;
		InfoPanelDragScroll_go = null;
		operationMax_pn = null;
		operation_go = null;
		operationPlayerHead_go = null;
		operationPlayer_go = null;
		operationVip_sp = null;
		operationname_txt = null;
		operationLV_txt = null;
		operation_grd = null;
		LookOther_go = null;
		GiveLeader_go = null;
		QuitTeam_go = null;
		Btn_guanBi_sp = null;
		operationZhezhao_go = null;
		GvePlayerItem_go = null;
		InvationFriend_go = null;
		Line_go = null;
		HeadUIIcon_go = null;
		PlayerIcon_go = null;
		VIP_sp = null;
		PlayerState_sp = null;
		NameMark_txt = null;
		Name_txt = null;
		noLeaderName_txt = null;
		PowerDes_txt = null;
		PowerNum_txt = null;
		BoxCollider_go = null;
		BoxZhenRong_go = null;
	}
}
