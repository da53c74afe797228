/*
 * Binds a large view hierarchy to typed fields when the panel wakes and clears them when it is
 * destroyed. OnAwake walks slash-separated paths from the inherited mTransform and keeps either
 * the node's GameObject or one of its UISprite, UILabel, UIPanel or MUIWrapContent components. The
 * paths split into a Left_go branch, a Right_go branch and several root-level groups. Intermediate
 * nodes such as LeftGo, Right01Go and ProgressBarGo are walked through but never stored. OnDestroy
 * nulls every field that OnAwake assigned, so the fields are usable only between those two calls.
 */
using UnityEngine;

public class SecretTreasureUIPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector; they are filled by the Find
	/// calls in OnAwake rather than in the editor.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject BG_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject UI_baozang_choujiang_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Left_go;
	/// <summary>
	/// Every field from LeftBG_sp to RankNotes_txt is looked up under Left_go/LeftGo, so renaming
	/// LeftGo in the prefab breaks all of those lookups at once.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite LeftBG_sp;
	[UnityEngine.HideInInspector]
	public UILabel AwardInfo_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject AwardInfoPos_go;
	[UnityEngine.HideInInspector]
	public UIPanel RankAward_pn;
	/// <summary>
	/// Each of the three wrap-content fields is fetched one level below the UIPanel with the same
	/// prefix, for example RankAward_pn/RankAward_warp.
	/// </summary>
	[UnityEngine.HideInInspector]
	public MUIWrapContent RankAward_warp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject ExtraAward_go;
	/// <summary>
	/// ExtraAward_pn is a sibling of ExtraAward_go under LeftGo rather than its child, so
	/// deactivating ExtraAward_go does not deactivate this panel.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UIPanel ExtraAward_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent ExtraAward_warp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject UpdateRank_go;
	[UnityEngine.HideInInspector]
	public UILabel AllRankAward_txt;
	[UnityEngine.HideInInspector]
	public UIPanel RankInfo_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent RankInfo_warp;
	/// <summary>
	/// MyCore_txt, MyRank_txt and RankNotes_txt are separate labels directly under LeftGo, outside
	/// the RankInfo_pn panel and its wrap content.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel MyCore_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRank_txt;
	[UnityEngine.HideInInspector]
	public UILabel RankNotes_txt;
	/// <summary>
	/// Right_go is stored as a whole, and its children are also fetched one by one through
	/// Right01Go, Right02Go and CurPropNumGo.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Right_go;
	[UnityEngine.HideInInspector]
	public UISprite RightBG01_sp;
	/// <summary>
	/// The twelve StageIcon fields form three groups of four. The first digit names the parent
	/// StageIcon0N and the second the slot, so StageIcon23_go is found under
	/// Right_go/Right01Go/StageIcon02.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon11_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon12_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon13_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon14_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon21_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon22_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon23_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon24_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon31_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon32_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon33_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StageIcon34_go;
	/// <summary>
	/// RightBG02_sp and the three labels after it are fetched from Right_go/Right02Go, a sibling of
	/// the Right01Go node that holds the stage icons.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite RightBG02_sp;
	[UnityEngine.HideInInspector]
	public UILabel RechargeWelfareInfo_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRechargeNum_txt;
	[UnityEngine.HideInInspector]
	public UILabel MyRechargeReward_txt;
	/// <summary>
	/// These three fields come from Right_go/CurPropNumGo, a group separate from both Right01Go and
	/// Right02Go.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite CurPropIcon_sp;
	[UnityEngine.HideInInspector]
	public UILabel CurPropNum_txt;
	[UnityEngine.HideInInspector]
	public UISprite PropAdd_sp;
	/// <summary>
	/// CountDown_txt and StageInfo_sp sit directly under Right_go, outside its three sub-groups.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel CountDown_txt;
	[UnityEngine.HideInInspector]
	public UISprite StageInfo_sp;
	/// <summary>
	/// CurLuckyNum_txt is fetched from the root rather than from Right_go, so deactivating Left_go
	/// or Right_go leaves it untouched.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel CurLuckyNum_txt;
	/// <summary>
	/// Under ProgressBarGo, the first two stages each have a GameObject with its label as a child.
	/// StateProgress03_txt has no GameObject field and hangs directly off ProgressBarGo.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StateProgress01_go;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress01_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject StateProgress02_go;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress02_txt;
	[UnityEngine.HideInInspector]
	public UILabel StateProgress03_txt;
	[UnityEngine.HideInInspector]
	public UISprite ProgressBar_sp;
	/// <summary>
	/// OneClickGo and TenClickGo share a layout of a click sprite, a cost label and a cost sprite.
	/// Only OneClickGo also carries OneFree_txt.
	/// </summary>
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
	/// <summary>
	/// ClickBox_go and Notes_go are root-level nodes, outside both the Left_go and Right_go
	/// branches.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject ClickBox_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Notes_go;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// base.OnAwake runs before the first Find, so anything it prepares on the inherited
		// members is in place when the lookups start.
		base.OnAwake(viewGO);
		// If any path does not match the prefab, Find returns null and the gameObject or
		// GetComponent after it throws, leaving every field below the failing line unassigned.
		this.BG_go = mTransform.Find("BG_go").gameObject;
		this.UI_baozang_choujiang_go = mTransform.Find("UI_baozang_choujiang_go").gameObject;
		this.Left_go = mTransform.Find("Left_go").gameObject;
		// GetComponent on a node that lacks the requested component yields null instead of
		// throwing, so a wrong component type only shows up later, when the field is used.
		this.LeftBG_sp = mTransform.Find("Left_go/LeftGo/LeftBG_sp").GetComponent<UISprite>();
		this.AwardInfo_txt = mTransform.Find("Left_go/LeftGo/AwardInfo_txt").GetComponent<UILabel>();
		this.AwardInfoPos_go = mTransform.Find("Left_go/LeftGo/AwardInfoPos_go").gameObject;
		this.RankAward_pn = mTransform.Find("Left_go/LeftGo/RankAward_pn").GetComponent<UIPanel>();
		this.RankAward_warp = mTransform.Find("Left_go/LeftGo/RankAward_pn/RankAward_warp").GetComponent<MUIWrapContent>();
		this.ExtraAward_go = mTransform.Find("Left_go/LeftGo/ExtraAward_go").gameObject;
		this.ExtraAward_pn = mTransform.Find("Left_go/LeftGo/ExtraAward_pn").GetComponent<UIPanel>();
		this.ExtraAward_warp = mTransform.Find("Left_go/LeftGo/ExtraAward_pn/ExtraAward_warp").GetComponent<MUIWrapContent>();
		this.UpdateRank_go = mTransform.Find("Left_go/LeftGo/UpdateRank_go").gameObject;
		this.AllRankAward_txt = mTransform.Find("Left_go/LeftGo/AllRankAward_txt").GetComponent<UILabel>();
		this.RankInfo_pn = mTransform.Find("Left_go/LeftGo/RankInfo_pn").GetComponent<UIPanel>();
		this.RankInfo_warp = mTransform.Find("Left_go/LeftGo/RankInfo_pn/RankInfo_warp").GetComponent<MUIWrapContent>();
		this.MyCore_txt = mTransform.Find("Left_go/LeftGo/MyCore_txt").GetComponent<UILabel>();
		this.MyRank_txt = mTransform.Find("Left_go/LeftGo/MyRank_txt").GetComponent<UILabel>();
		this.RankNotes_txt = mTransform.Find("Left_go/LeftGo/RankNotes_txt").GetComponent<UILabel>();
		this.Right_go = mTransform.Find("Right_go").gameObject;
		this.RightBG01_sp = mTransform.Find("Right_go/Right01Go/RightBG01_sp").GetComponent<UISprite>();
		this.StageIcon11_go = mTransform.Find("Right_go/Right01Go/StageIcon01/StageIcon11_go").gameObject;
		this.StageIcon12_go = mTransform.Find("Right_go/Right01Go/StageIcon01/StageIcon12_go").gameObject;
		this.StageIcon13_go = mTransform.Find("Right_go/Right01Go/StageIcon01/StageIcon13_go").gameObject;
		this.StageIcon14_go = mTransform.Find("Right_go/Right01Go/StageIcon01/StageIcon14_go").gameObject;
		this.StageIcon21_go = mTransform.Find("Right_go/Right01Go/StageIcon02/StageIcon21_go").gameObject;
		this.StageIcon22_go = mTransform.Find("Right_go/Right01Go/StageIcon02/StageIcon22_go").gameObject;
		this.StageIcon23_go = mTransform.Find("Right_go/Right01Go/StageIcon02/StageIcon23_go").gameObject;
		this.StageIcon24_go = mTransform.Find("Right_go/Right01Go/StageIcon02/StageIcon24_go").gameObject;
		this.StageIcon31_go = mTransform.Find("Right_go/Right01Go/StageIcon03/StageIcon31_go").gameObject;
		this.StageIcon32_go = mTransform.Find("Right_go/Right01Go/StageIcon03/StageIcon32_go").gameObject;
		this.StageIcon33_go = mTransform.Find("Right_go/Right01Go/StageIcon03/StageIcon33_go").gameObject;
		this.StageIcon34_go = mTransform.Find("Right_go/Right01Go/StageIcon03/StageIcon34_go").gameObject;
		this.RightBG02_sp = mTransform.Find("Right_go/Right02Go/RightBG02_sp").GetComponent<UISprite>();
		this.RechargeWelfareInfo_txt = mTransform.Find("Right_go/Right02Go/RechargeWelfareInfo_txt").GetComponent<UILabel>();
		this.MyRechargeNum_txt = mTransform.Find("Right_go/Right02Go/MyRechargeNum_txt").GetComponent<UILabel>();
		this.MyRechargeReward_txt = mTransform.Find("Right_go/Right02Go/MyRechargeReward_txt").GetComponent<UILabel>();
		this.CurPropIcon_sp = mTransform.Find("Right_go/CurPropNumGo/CurPropIcon_sp").GetComponent<UISprite>();
		this.CurPropNum_txt = mTransform.Find("Right_go/CurPropNumGo/CurPropNum_txt").GetComponent<UILabel>();
		this.PropAdd_sp = mTransform.Find("Right_go/CurPropNumGo/PropAdd_sp").GetComponent<UISprite>();
		this.CountDown_txt = mTransform.Find("Right_go/CountDown_txt").GetComponent<UILabel>();
		this.StageInfo_sp = mTransform.Find("Right_go/StageInfo_sp").GetComponent<UISprite>();
		this.CurLuckyNum_txt = mTransform.Find("CurLuckyNum_txt").GetComponent<UILabel>();
		this.StateProgress01_go = mTransform.Find("ProgressBarGo/StateProgress01_go").gameObject;
		this.StateProgress01_txt = mTransform.Find("ProgressBarGo/StateProgress01_go/StateProgress01_txt").GetComponent<UILabel>();
		this.StateProgress02_go = mTransform.Find("ProgressBarGo/StateProgress02_go").gameObject;
		this.StateProgress02_txt = mTransform.Find("ProgressBarGo/StateProgress02_go/StateProgress02_txt").GetComponent<UILabel>();
		// StateProgress03 has only a label, so its path stops one level higher than the two
		// StateProgress label lookups above.
		this.StateProgress03_txt = mTransform.Find("ProgressBarGo/StateProgress03_txt").GetComponent<UILabel>();
		this.ProgressBar_sp = mTransform.Find("ProgressBarGo/ProgressBar_sp").GetComponent<UISprite>();
		this.OneClick_sp = mTransform.Find("OneClickGo/OneClick_sp").GetComponent<UISprite>();
		this.OneCost_txt = mTransform.Find("OneClickGo/OneCost_txt").GetComponent<UILabel>();
		this.OneCost_sp = mTransform.Find("OneClickGo/OneCost_sp").GetComponent<UISprite>();
		this.OneFree_txt = mTransform.Find("OneClickGo/OneFree_txt").GetComponent<UILabel>();
		this.TenClick_sp = mTransform.Find("TenClickGo/TenClick_sp").GetComponent<UISprite>();
		this.TenCost_txt = mTransform.Find("TenClickGo/TenCost_txt").GetComponent<UILabel>();
		this.TenCost_sp = mTransform.Find("TenClickGo/TenCost_sp").GetComponent<UISprite>();
		this.ClickBox_go = mTransform.Find("ClickBox_go").gameObject;
		this.Notes_go = mTransform.Find("Notes_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		// Nulling after the base teardown drops the panel's references to the view objects, so
		// none of them stays reachable through this panel.
		base.OnDestroy();
		this.BG_go = null;
		this.UI_baozang_choujiang_go = null;
		this.Left_go = null;
		this.LeftBG_sp = null;
		this.AwardInfo_txt = null;
		this.AwardInfoPos_go = null;
		this.RankAward_pn = null;
		this.RankAward_warp = null;
		this.ExtraAward_go = null;
		this.ExtraAward_pn = null;
		this.ExtraAward_warp = null;
		this.UpdateRank_go = null;
		this.AllRankAward_txt = null;
		this.RankInfo_pn = null;
		this.RankInfo_warp = null;
		this.MyCore_txt = null;
		this.MyRank_txt = null;
		this.RankNotes_txt = null;
		this.Right_go = null;
		this.RightBG01_sp = null;
		this.StageIcon11_go = null;
		this.StageIcon12_go = null;
		this.StageIcon13_go = null;
		this.StageIcon14_go = null;
		this.StageIcon21_go = null;
		this.StageIcon22_go = null;
		this.StageIcon23_go = null;
		this.StageIcon24_go = null;
		this.StageIcon31_go = null;
		this.StageIcon32_go = null;
		this.StageIcon33_go = null;
		this.StageIcon34_go = null;
		this.RightBG02_sp = null;
		this.RechargeWelfareInfo_txt = null;
		this.MyRechargeNum_txt = null;
		this.MyRechargeReward_txt = null;
		this.CurPropIcon_sp = null;
		this.CurPropNum_txt = null;
		this.PropAdd_sp = null;
		this.CountDown_txt = null;
		this.StageInfo_sp = null;
		this.CurLuckyNum_txt = null;
		this.StateProgress01_go = null;
		this.StateProgress01_txt = null;
		this.StateProgress02_go = null;
		this.StateProgress02_txt = null;
		this.StateProgress03_txt = null;
		this.ProgressBar_sp = null;
		this.OneClick_sp = null;
		this.OneCost_txt = null;
		this.OneCost_sp = null;
		this.OneFree_txt = null;
		this.TenClick_sp = null;
		this.TenCost_txt = null;
		this.TenCost_sp = null;
		this.ClickBox_go = null;
		this.Notes_go = null;
	}
}
