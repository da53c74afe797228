/*
 * Binds a panel's widgets by hierarchy path so that other code can drive them through public
 * fields. OnAwake runs the base setup and then resolves every field from a fixed path under
 * mTransform. The paths cover the BG header, the chat button, the Info area, JoinItem_go with four
 * player slots, left and right buttons with their sprites, and tips_go. OnDestroy runs the base
 * teardown and sets each of these fields back to null. The fields are only filled between those
 * two calls, so reading one before OnAwake yields null.
 */
using UnityEngine;

public class GveReqJionTeamUIPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector, though Unity can still
	/// serialize them; their values come from the lookups in OnAwake rather than from editor
	/// assignment.
	/// </summary>
	[HideInInspector]
	public GameObject Close_go;
	[HideInInspector]
	public UILabel ChapterName_txt;
	[HideInInspector]
	public UILabel Tile_txt;
	[HideInInspector]
	public GameObject Chat_go;
	[HideInInspector]
	public GameObject ChatPoint_go;
	[HideInInspector]
	public UIPanel InfoPanel_pn;
	[HideInInspector]
	public GameObject Obj_move_go;
	[HideInInspector]
	public GameObject Move0_go;
	[HideInInspector]
	public GameObject Move1_go;
	[HideInInspector]
	public GameObject Move2_go;
	[HideInInspector]
	public GameObject Button_mscroll_go;
	[HideInInspector]
	public GameObject JoinItem_go;
	[HideInInspector]
	public UISprite different_sp;
	[HideInInspector]
	public UILabel differentDes_txt;
	[HideInInspector]
	public GameObject JoinBtn_go;
	[HideInInspector]
	public UILabel JoinDes_txt;
	[HideInInspector]
	public GameObject ReqState_go;
	[HideInInspector]
	public UILabel ChaperNameDes_txt;
	[HideInInspector]
	public UILabel leaderName_txt;
	[HideInInspector]
	public UILabel leaderNameDes_txt;
	[HideInInspector]
	public UILabel selectNeedDes_txt;
	[HideInInspector]
	public UILabel selectNeedPower_txt;
	[HideInInspector]
	public UIGrid teamPlayerList_grd;
	/// <summary>
	/// The four player slots are children of teamPlayerList_grd and are found by fixed names, so a
	/// different slot count needs new fields plus matching lookups here and clears in OnDestroy.
	/// </summary>
	[HideInInspector]
	public GameObject player00_go;
	[HideInInspector]
	public GameObject player01_go;
	[HideInInspector]
	public GameObject player02_go;
	[HideInInspector]
	public GameObject player03_go;
	[HideInInspector]
	public GameObject Button_left_go;
	[HideInInspector]
	public UISprite Sprite_leftNotify_sp;
	[HideInInspector]
	public GameObject Button_right_go;
	[HideInInspector]
	public UISprite Sprite_rightNotify_sp;
	[HideInInspector]
	public GameObject tips_go;
	[HideInInspector]
	public UILabel rewardCount_txt;
	[HideInInspector]
	public UILabel helpCount_txt;

	/// <summary>
	/// Calls the base first, because every lookup below goes through mTransform, which this class
	/// never assigns. Each path is slash-separated and relative to that transform; for example,
	/// JoinItem_go/teamPlayerList_grd/player02_go walks three levels down. If a path is missing,
	/// Find returns null and the chained .gameObject or GetComponent throws, which stops the
	/// remaining lookups. If the node exists but lacks the requested component, that field is left
	/// null.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Close_go = mTransform.Find("BG/Close_go").gameObject;
		ChapterName_txt = mTransform.Find("BG/ChapterName_txt").GetComponent<UILabel>();
		Tile_txt = mTransform.Find("BG/Tile_txt").GetComponent<UILabel>();
		Chat_go = mTransform.Find("Chat_go").gameObject;
		ChatPoint_go = mTransform.Find("Chat_go/ChatPoint_go").gameObject;
		InfoPanel_pn = mTransform.Find("Info/InfoPanel_pn").GetComponent<UIPanel>();
		Obj_move_go = mTransform.Find("Info/InfoPanel_pn/Obj_move_go").gameObject;
		Move0_go = mTransform.Find("Info/InfoPanel_pn/Obj_move_go/Move0_go").gameObject;
		Move1_go = mTransform.Find("Info/InfoPanel_pn/Obj_move_go/Move1_go").gameObject;
		Move2_go = mTransform.Find("Info/InfoPanel_pn/Obj_move_go/Move2_go").gameObject;
		Button_mscroll_go = mTransform.Find("Info/InfoPanel_pn/Button_mscroll_go").gameObject;
		JoinItem_go = mTransform.Find("JoinItem_go").gameObject;
		different_sp = mTransform.Find("JoinItem_go/different_sp").GetComponent<UISprite>();
		differentDes_txt = mTransform.Find("JoinItem_go/different_sp/differentDes_txt").GetComponent<UILabel>();
		JoinBtn_go = mTransform.Find("JoinItem_go/JoinBtn_go").gameObject;
		JoinDes_txt = mTransform.Find("JoinItem_go/JoinBtn_go/JoinDes_txt").GetComponent<UILabel>();
		ReqState_go = mTransform.Find("JoinItem_go/ReqState_go").gameObject;
		ChaperNameDes_txt = mTransform.Find("JoinItem_go/ChaperNameDes_txt").GetComponent<UILabel>();
		leaderName_txt = mTransform.Find("JoinItem_go/leaderName_txt").GetComponent<UILabel>();
		leaderNameDes_txt = mTransform.Find("JoinItem_go/leaderNameDes_txt").GetComponent<UILabel>();
		selectNeedDes_txt = mTransform.Find("JoinItem_go/selectNeedDes_txt").GetComponent<UILabel>();
		selectNeedPower_txt = mTransform.Find("JoinItem_go/selectNeedDes_txt/selectNeedPower_txt").GetComponent<UILabel>();
		teamPlayerList_grd = mTransform.Find("JoinItem_go/teamPlayerList_grd").GetComponent<UIGrid>();
		player00_go = mTransform.Find("JoinItem_go/teamPlayerList_grd/player00_go").gameObject;
		player01_go = mTransform.Find("JoinItem_go/teamPlayerList_grd/player01_go").gameObject;
		player02_go = mTransform.Find("JoinItem_go/teamPlayerList_grd/player02_go").gameObject;
		player03_go = mTransform.Find("JoinItem_go/teamPlayerList_grd/player03_go").gameObject;
		Button_left_go = mTransform.Find("Button_left_go").gameObject;
		Sprite_leftNotify_sp = mTransform.Find("Button_left_go/Sprite_leftNotify_sp").GetComponent<UISprite>();
		Button_right_go = mTransform.Find("Button_right_go").gameObject;
		Sprite_rightNotify_sp = mTransform.Find("Button_right_go/Sprite_rightNotify_sp").GetComponent<UISprite>();
		tips_go = mTransform.Find("tips_go").gameObject;
		rewardCount_txt = mTransform.Find("tips_go/rewardCount_txt").GetComponent<UILabel>();
		helpCount_txt = mTransform.Find("tips_go/helpCount_txt").GetComponent<UILabel>();
	}
	/// <summary>
	/// Base teardown runs first, then each reference is cleared. Clearing only drops this panel's
	/// hold on the objects and does not destroy them. Any field added to OnAwake should also be
	/// cleared here.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Close_go = null;
		ChapterName_txt = null;
		Tile_txt = null;
		Chat_go = null;
		ChatPoint_go = null;
		InfoPanel_pn = null;
		Obj_move_go = null;
		Move0_go = null;
		Move1_go = null;
		Move2_go = null;
		Button_mscroll_go = null;
		JoinItem_go = null;
		different_sp = null;
		differentDes_txt = null;
		JoinBtn_go = null;
		JoinDes_txt = null;
		ReqState_go = null;
		ChaperNameDes_txt = null;
		leaderName_txt = null;
		leaderNameDes_txt = null;
		selectNeedDes_txt = null;
		selectNeedPower_txt = null;
		teamPlayerList_grd = null;
		player00_go = null;
		player01_go = null;
		player02_go = null;
		player03_go = null;
		Button_left_go = null;
		Sprite_leftNotify_sp = null;
		Button_right_go = null;
		Sprite_rightNotify_sp = null;
		tips_go = null;
		rewardCount_txt = null;
		helpCount_txt = null;
	}
}
