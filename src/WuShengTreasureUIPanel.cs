/*
 * Binds a large two-sided panel to typed fields on wake and clears them on destroy. The left side
 * holds award text, three lists and rank labels; each list pairs a UIPanel with an MUIWrapContent
 * inside it. The right side holds score and recharge text, a prop counter, a countdown and a stage
 * sprite. Other nodes, found from the panel root, cover one-click and ten-click cost controls, a
 * three-stage progress bar, two toggles with a label and prop sprite each, and notes, click-box
 * and reward nodes. OnDestroy nulls the fields in the order OnAwake fills them.
 */
using UnityEngine;
public class WuShengTreasureUIPanel : UI.PanelBase
{
	/// <summary>
	/// These fields are hidden in the Unity Inspector and assigned by path lookup in OnAwake, so
	/// the prefab's node names, not editor links, decide what they hold.
	/// </summary>
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject Left_go;
	[UnityEngine.HideInInspector]
	public UILabel AwardInfo_txt;
	[UnityEngine.HideInInspector]
	public UIPanel RankAward_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent RankAward_warp;
	[UnityEngine.HideInInspector]
	public UIPanel ExtraAward_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent ExtraAward_warp;
	[UnityEngine.HideInInspector]
	public GameObject UpdateRank_go;
	[UnityEngine.HideInInspector]
	public UILabel AllRankAward_txt;
	[UnityEngine.HideInInspector]
	public UIPanel RankInfo_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent RankInfo_warp;
	[UnityEngine.HideInInspector]
	public UILabel MyCore_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRank_txt;
	[UnityEngine.HideInInspector]
	public UILabel RankNotes_txt;
	[UnityEngine.HideInInspector]
	public GameObject Right_go;
	[UnityEngine.HideInInspector]
	public UISprite RightBG02_sp;
	[UnityEngine.HideInInspector]
	public UILabel NormalScordInfo_txt;
	[UnityEngine.HideInInspector]
	public UILabel SuperScordInfo_txt;
	[UnityEngine.HideInInspector]
	public UILabel RechargeWelfare_txt;
	[UnityEngine.HideInInspector]
	public UILabel RechargeWelfareInfo_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRechargeNum_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRechargeReward_txt;
	[UnityEngine.HideInInspector]
	public UISprite CurPropIcon_sp;
	[UnityEngine.HideInInspector]
	public UILabel CurPropNum_txt;
	[UnityEngine.HideInInspector]
	public UISprite PropAdd_sp;
	[UnityEngine.HideInInspector]
	public UILabel CountDown_txt;
	[UnityEngine.HideInInspector]
	public UISprite StageInfo_sp;
	[UnityEngine.HideInInspector]
	public UISprite OneClick_sp;
	[UnityEngine.HideInInspector]
	public UILabel OneCost_txt;
	[UnityEngine.HideInInspector]
	public UISprite OneCost_sp;
	[UnityEngine.HideInInspector]
	public UILabel OneFree_txt;
	[UnityEngine.HideInInspector]
	public UISprite TenClick_sp;
	[UnityEngine.HideInInspector]
	public UILabel TenCost_txt;
	[UnityEngine.HideInInspector]
	public UISprite TenCost_sp;
	[UnityEngine.HideInInspector]
	public UISprite StateProgress01_sp;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress01_txt;
	[UnityEngine.HideInInspector]
	public UISprite StateProgress02_sp;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress02_txt;
	[UnityEngine.HideInInspector]
	public UISprite StateProgress03_sp;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress03_txt;
	[UnityEngine.HideInInspector]
	public UISprite ProgressBar_sp;
	[UnityEngine.HideInInspector]
	public GameObject Notes_go;
	[UnityEngine.HideInInspector]
	public GameObject ClickBox_go;
	[UnityEngine.HideInInspector]
	public UILabel CurLuckyNum_txt;
	[UnityEngine.HideInInspector]
	public UIToggle NormalToggle_tog;
	[UnityEngine.HideInInspector]
	public UILabel NormalToggle_txt;
	[UnityEngine.HideInInspector]
	public UISprite NormalToggleProp_sp;
	[UnityEngine.HideInInspector]
	public UIToggle SuperToggle_tog;
	[UnityEngine.HideInInspector]
	public UILabel SuperToggle_txt;
	[UnityEngine.HideInInspector]
	public UISprite SuperToggleProp_sp;
	[UnityEngine.HideInInspector]
	public GameObject TreasureReward_go;
	[UnityEngine.HideInInspector]
	public GameObject PropIconTips_go;

	/// <summary>
	/// Paths are resolved one at a time against the inherited mTransform. The first missing node
	/// throws at its .gameObject or GetComponent call and leaves every later field unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

 		BG_go = mTransform.Find("BG_go").gameObject;
 		Left_go = mTransform.Find("Left_go").gameObject;
 		// The left-side widgets are reached through an intermediate LeftGo node that has no field
 		// of its own. Left_go itself is kept as a GameObject; for example, the rank label is found
 		// at "Left_go/LeftGo/MyRank_txt".
 		AwardInfo_txt = mTransform.Find("Left_go/LeftGo/AwardInfo_txt").GetComponent<UILabel>();
 		RankAward_pn = mTransform.Find("Left_go/LeftGo/RankAward_pn").GetComponent<UIPanel>();
 		// Each MUIWrapContent is looked up under its own UIPanel node. If the list is moved out
 		// from under that panel in the prefab, this Find returns null and the GetComponent call
 		// throws.
 		RankAward_warp = mTransform.Find("Left_go/LeftGo/RankAward_pn/RankAward_warp").GetComponent<MUIWrapContent>();
 		ExtraAward_pn = mTransform.Find("Left_go/LeftGo/ExtraAward_pn").GetComponent<UIPanel>();
 		ExtraAward_warp = mTransform.Find("Left_go/LeftGo/ExtraAward_pn/ExtraAward_warp").GetComponent<MUIWrapContent>();
 		UpdateRank_go = mTransform.Find("Left_go/LeftGo/UpdateRank_go").gameObject;
 		AllRankAward_txt = mTransform.Find("Left_go/LeftGo/AllRankAward_txt").GetComponent<UILabel>();
 		RankInfo_pn = mTransform.Find("Left_go/LeftGo/RankInfo_pn").GetComponent<UIPanel>();
 		RankInfo_warp = mTransform.Find("Left_go/LeftGo/RankInfo_pn/RankInfo_warp").GetComponent<MUIWrapContent>();
 		MyCore_txt = mTransform.Find("Left_go/LeftGo/MyCore_txt").GetComponent<UILabel>();
 		MyRank_txt = mTransform.Find("Left_go/LeftGo/MyRank_txt").GetComponent<UILabel>();
 		RankNotes_txt = mTransform.Find("Left_go/LeftGo/RankNotes_txt").GetComponent<UILabel>();
 		Right_go = mTransform.Find("Right_go").gameObject;
 		RightBG02_sp = mTransform.Find("Right_go/Right01Go/RightBG02_sp").GetComponent<UISprite>();
 		// Right_go's content is split across Right01Go for score text, Right02Go for recharge text
 		// and CurPropNumGo for the prop counter. None of these three nodes gets a field, but each
 		// appears in the paths.
 		NormalScordInfo_txt = mTransform.Find("Right_go/Right01Go/NormalScordInfo_txt").GetComponent<UILabel>();
 		SuperScordInfo_txt = mTransform.Find("Right_go/Right01Go/SuperScordInfo_txt").GetComponent<UILabel>();
 		RightBG02_sp = mTransform.Find("Right_go/Right02Go/RightBG02_sp").GetComponent<UISprite>();
 		RechargeWelfare_txt = mTransform.Find("Right_go/Right02Go/RechargeWelfare_txt").GetComponent<UILabel>();
 		RechargeWelfareInfo_txt = mTransform.Find("Right_go/Right02Go/RechargeWelfareInfo_txt").GetComponent<UILabel>();
 		MyRechargeNum_txt = mTransform.Find("Right_go/Right02Go/MyRechargeNum_txt").GetComponent<UILabel>();
 		MyRechargeReward_txt = mTransform.Find("Right_go/Right02Go/MyRechargeReward_txt").GetComponent<UILabel>();
 		CurPropIcon_sp = mTransform.Find("Right_go/CurPropNumGo/CurPropIcon_sp").GetComponent<UISprite>();
 		CurPropNum_txt = mTransform.Find("Right_go/CurPropNumGo/CurPropNum_txt").GetComponent<UILabel>();
 		PropAdd_sp = mTransform.Find("Right_go/CurPropNumGo/PropAdd_sp").GetComponent<UISprite>();
 		// The countdown label and the stage sprite are direct children of Right_go, outside the
 		// three sub-groups above.
 		CountDown_txt = mTransform.Find("Right_go/CountDown_txt").GetComponent<UILabel>();
 		StageInfo_sp = mTransform.Find("Right_go/StageInfo_sp").GetComponent<UISprite>();
 		// The one-click and ten-click groups are found from the panel root, not under Right_go,
 		// and OneClickGo and TenClickGo are only path segments. Each group yields a click sprite,
 		// a cost label and a cost sprite. Only the one-click group adds OneFree_txt.
 		OneClick_sp = mTransform.Find("OneClickGo/OneClick_sp").GetComponent<UISprite>();
 		OneCost_txt = mTransform.Find("OneClickGo/OneCost_txt").GetComponent<UILabel>();
 		OneCost_sp = mTransform.Find("OneClickGo/OneCost_sp").GetComponent<UISprite>();
 		OneFree_txt = mTransform.Find("OneClickGo/OneFree_txt").GetComponent<UILabel>();
 		TenClick_sp = mTransform.Find("TenClickGo/TenClick_sp").GetComponent<UISprite>();
 		TenCost_txt = mTransform.Find("TenClickGo/TenCost_txt").GetComponent<UILabel>();
 		TenCost_sp = mTransform.Find("TenClickGo/TenCost_sp").GetComponent<UISprite>();
 		// Each stage sprite carries its own label as a child, so the three StateProgress pairs
 		// differ only in their 01, 02 or 03 suffix. ProgressBar_sp is a sibling of the stage
 		// sprites inside ProgressBarGo.
 		StateProgress01_sp = mTransform.Find("ProgressBarGo/StateProgress01_sp").GetComponent<UISprite>();
 		StateProgress01_txt = mTransform.Find("ProgressBarGo/StateProgress01_sp/StateProgress01_txt").GetComponent<UILabel>();
 		StateProgress02_sp = mTransform.Find("ProgressBarGo/StateProgress02_sp").GetComponent<UISprite>();
 		StateProgress02_txt = mTransform.Find("ProgressBarGo/StateProgress02_sp/StateProgress02_txt").GetComponent<UILabel>();
 		StateProgress03_sp = mTransform.Find("ProgressBarGo/StateProgress03_sp").GetComponent<UISprite>();
 		StateProgress03_txt = mTransform.Find("ProgressBarGo/StateProgress03_sp/StateProgress03_txt").GetComponent<UILabel>();
 		ProgressBar_sp = mTransform.Find("ProgressBarGo/ProgressBar_sp").GetComponent<UISprite>();
 		// Notes_go, ClickBox_go and CurLuckyNum_txt are direct children of the panel root, with no
 		// grouping node in their paths.
 		Notes_go = mTransform.Find("Notes_go").gameObject;
 		ClickBox_go = mTransform.Find("ClickBox_go").gameObject;
 		CurLuckyNum_txt = mTransform.Find("CurLuckyNum_txt").GetComponent<UILabel>();
 		// Both toggles live under ToggleGo. The UIToggle component is read from each toggle node,
 		// and that toggle's label and prop sprite are found as its children.
 		NormalToggle_tog = mTransform.Find("ToggleGo/NormalToggle_tog").GetComponent<UIToggle>();
 		NormalToggle_txt = mTransform.Find("ToggleGo/NormalToggle_tog/NormalToggle_txt").GetComponent<UILabel>();
 		NormalToggleProp_sp = mTransform.Find("ToggleGo/NormalToggle_tog/NormalToggleProp_sp").GetComponent<UISprite>();
 		SuperToggle_tog = mTransform.Find("ToggleGo/SuperToggle_tog").GetComponent<UIToggle>();
 		SuperToggle_txt = mTransform.Find("ToggleGo/SuperToggle_tog/SuperToggle_txt").GetComponent<UILabel>();
 		SuperToggleProp_sp = mTransform.Find("ToggleGo/SuperToggle_tog/SuperToggleProp_sp").GetComponent<UISprite>();
 		TreasureReward_go = mTransform.Find("TreasureReward_go").gameObject;
 		PropIconTips_go = mTransform.Find("TreasureRewardGo/PropIconTips_go").gameObject;
	}

	/// <summary>
	/// Runs the base teardown first, then nulls each cached widget reference so this panel object
	/// stops holding scene objects. Any read of these fields after this call returns null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();

		BG_go =null;
		Left_go =null;
		AwardInfo_txt =null;
		RankAward_pn =null;
		RankAward_warp =null;
		ExtraAward_pn =null;
		ExtraAward_warp =null;
		UpdateRank_go =null;
		AllRankAward_txt =null;
		RankInfo_pn =null;
		RankInfo_warp =null;
		MyCore_txt =null;
		MyRank_txt =null;
		RankNotes_txt =null;
		Right_go =null;
		RightBG02_sp =null;
		NormalScordInfo_txt =null;
		SuperScordInfo_txt =null;
		RightBG02_sp =null;
		RechargeWelfare_txt =null;
		RechargeWelfareInfo_txt =null;
		MyRechargeNum_txt =null;
		MyRechargeReward_txt =null;
		CurPropIcon_sp =null;
		CurPropNum_txt =null;
		PropAdd_sp =null;
		CountDown_txt =null;
		StageInfo_sp =null;
		OneClick_sp =null;
		OneCost_txt =null;
		OneCost_sp =null;
		OneFree_txt =null;
		TenClick_sp =null;
		TenCost_txt =null;
		TenCost_sp =null;
		StateProgress01_sp =null;
		StateProgress01_txt =null;
		StateProgress02_sp =null;
		StateProgress02_txt =null;
		StateProgress03_sp =null;
		StateProgress03_txt =null;
		ProgressBar_sp =null;
		Notes_go =null;
		ClickBox_go =null;
		CurLuckyNum_txt =null;
		NormalToggle_tog =null;
		NormalToggle_txt =null;
		NormalToggleProp_sp =null;
		SuperToggle_tog =null;
		SuperToggle_txt =null;
		SuperToggleProp_sp =null;
		TreasureReward_go =null;
		PropIconTips_go =null;
	}
}
