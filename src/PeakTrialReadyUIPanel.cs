/// <summary>
/// Caches the widgets of a two-sided screen built from several parts. It holds a left and a right
/// UIGrid, each with four numbered groups made of a container object, an inner object and a power
/// label. It also holds four TeamVS objects under background nodes, a NationalMap object, four
/// buttons each paired with a label, and two objects named for the lower-left and upper-right
/// corners. OnAwake resolves everything by path from mTransform, and OnDestroy clears the fields
/// after the base call, so the fields hold references only between those two calls.
/// </summary>
public class PeakTrialReadyUIPanel : UI.PanelBase
{
	/// <summary>
	/// Left-side fields come in sets of three per group, numbered 01 to 04. LeftGroupAllNN_go is
	/// the grid's child, while LeftGroupNN_go and LeftGroupNNPower_txt sit one level further down,
	/// under a FightingGroupItem node.
	/// </summary>
	[UnityEngine.HideInInspector] public UIGrid LeftGroup_grd;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroupAll01_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroup01_go;
	[UnityEngine.HideInInspector] public UILabel LeftGroup01Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroupAll02_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroup02_go;
	[UnityEngine.HideInInspector] public UILabel LeftGroup02Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroupAll03_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroup03_go;
	[UnityEngine.HideInInspector] public UILabel LeftGroup03Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroupAll04_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject LeftGroup04_go;
	[UnityEngine.HideInInspector] public UILabel LeftGroup04Power_txt;
	/// <summary>
	/// The right grid mirrors the left with four numbered sets. Its inner object and power label,
	/// however, are direct children of RightGroupAllNN_go, with no FightingGroupItem node between
	/// them.
	/// </summary>
	[UnityEngine.HideInInspector] public UIGrid RightGroup_grd;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroupAll01_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroup01_go;
	[UnityEngine.HideInInspector] public UILabel RightGroup01Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroupAll02_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroup02_go;
	[UnityEngine.HideInInspector] public UILabel RightGroup02Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroupAll03_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroup03_go;
	[UnityEngine.HideInInspector] public UILabel RightGroup03Power_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroupAll04_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject RightGroup04_go;
	[UnityEngine.HideInInspector] public UILabel RightGroup04Power_txt;
	/// <summary>
	/// Each TeamVS object has its own TeamBG parent under BG, numbered to match from 1 to 4.
	/// </summary>
	[UnityEngine.HideInInspector] public UnityEngine.GameObject TeamVS1_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject UI_dianfengshilian_yiwancheng_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject TeamVS2_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject TeamVS3_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject TeamVS4_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject NationalMap_go;
	/// <summary>
	/// Each button is held twice: the sprite on the button node, and the label that is that node's
	/// child.
	/// </summary>
	[UnityEngine.HideInInspector] public UISprite FightingBtn_sp;
	[UnityEngine.HideInInspector] public UILabel FightingBtn_txt;
	[UnityEngine.HideInInspector] public UISprite EmbattleBtn_sp;
	[UnityEngine.HideInInspector] public UILabel EmbattleBtn_txt;
	[UnityEngine.HideInInspector] public UISprite QuickEnbattleBtn_sp;
	[UnityEngine.HideInInspector] public UILabel QuickEnbattleBtn_txt;
	[UnityEngine.HideInInspector] public UISprite giveupBtn_sp;
	[UnityEngine.HideInInspector] public UILabel giveupBtn_txt;
	/// <summary>
	/// These two objects are direct children of the view root, beside the LeftGo, RightGo, BG and
	/// other nodes that the paths below go through.
	/// </summary>
	[UnityEngine.HideInInspector] public UnityEngine.GameObject DrapLimitDownLeft_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject DrapLimitTopRight_go;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		// Every path below is relative to mTransform. Transform.Find returns null for a missing
		// node, after which GetComponent or gameObject throws. The method then stops, leaving all
		// later fields unassigned, so one broken path leaves a half-filled panel.
		LeftGroup_grd = mTransform.Find("LeftGo/LeftGroup_grd").GetComponent<UIGrid>();
		LeftGroupAll01_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go").gameObject;
		// Example: for group 01 the inner object resolves through LeftGo, LeftGroup_grd,
		// LeftGroupAll01_go and FightingGroupItem, and the power label shares that whole prefix;
		// groups 02 to 04 differ only in the number.
		LeftGroup01_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go/FightingGroupItem/LeftGroup01_go").gameObject;
		LeftGroup01Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go/FightingGroupItem/LeftGroup01Power_txt").GetComponent<UILabel>();
		LeftGroupAll02_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go").gameObject;
		LeftGroup02_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go/FightingGroupItem/LeftGroup02_go").gameObject;
		LeftGroup02Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go/FightingGroupItem/LeftGroup02Power_txt").GetComponent<UILabel>();
		LeftGroupAll03_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go").gameObject;
		LeftGroup03_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go/FightingGroupItem/LeftGroup03_go").gameObject;
		LeftGroup03Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go/FightingGroupItem/LeftGroup03Power_txt").GetComponent<UILabel>();
		LeftGroupAll04_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll04_go").gameObject;
		LeftGroup04_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll04_go/FightingGroupItem/LeftGroup04_go").gameObject;
		LeftGroup04Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll04_go/FightingGroupItem/LeftGroup04Power_txt").GetComponent<UILabel>();
		// RightGroup_grd is found under RightGo, the counterpart of LeftGo; neither LeftGo nor
		// RightGo gets a field of its own.
		RightGroup_grd = mTransform.Find("RightGo/RightGroup_grd").GetComponent<UIGrid>();
		RightGroupAll01_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll01_go").gameObject;
		// Here the path is one segment shorter than on the left: RightGo, RightGroup_grd,
		// RightGroupAll01_go, then the object itself. The two sides' prefabs must keep this
		// different nesting, or these lookups fail.
		RightGroup01_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll01_go/RightGroup01_go").gameObject;
		RightGroup01Power_txt = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll01_go/RightGroup01Power_txt").GetComponent<UILabel>();
		RightGroupAll02_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll02_go").gameObject;
		RightGroup02_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll02_go/RightGroup02_go").gameObject;
		RightGroup02Power_txt = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll02_go/RightGroup02Power_txt").GetComponent<UILabel>();
		RightGroupAll03_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll03_go").gameObject;
		RightGroup03_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll03_go/RightGroup03_go").gameObject;
		RightGroup03Power_txt = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll03_go/RightGroup03Power_txt").GetComponent<UILabel>();
		RightGroupAll04_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll04_go").gameObject;
		RightGroup04_go = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll04_go/RightGroup04_go").gameObject;
		RightGroup04Power_txt = mTransform.Find("RightGo/RightGroup_grd/RightGroupAll04_go/RightGroup04Power_txt").GetComponent<UILabel>();
		// TeamVS1_go is reached through BG and TeamBG1, and neither of those is cached; the same
		// pattern repeats for 2, 3 and 4.
		TeamVS1_go = mTransform.Find("BG/TeamBG1/TeamVS1_go").gameObject;
		UI_dianfengshilian_yiwancheng_go = mTransform.Find("BG/TeamBG1/TeamVS1_go/ui_effect/UI_dianfengshilian_yiwancheng_go").gameObject;
		TeamVS2_go = mTransform.Find("BG/TeamBG2/TeamVS2_go").gameObject;
		UI_dianfengshilian_yiwancheng_go = mTransform.Find("BG/TeamBG2/TeamVS2_go/ui_effect/UI_dianfengshilian_yiwancheng_go").gameObject;
		TeamVS3_go = mTransform.Find("BG/TeamBG3/TeamVS3_go").gameObject;
		UI_dianfengshilian_yiwancheng_go = mTransform.Find("BG/TeamBG3/TeamVS3_go/ui_effect/UI_dianfengshilian_yiwancheng_go").gameObject;
		TeamVS4_go = mTransform.Find("BG/TeamBG4/TeamVS4_go").gameObject;
		UI_dianfengshilian_yiwancheng_go = mTransform.Find("BG/TeamBG4/TeamVS4_go/ui_effect/UI_dianfengshilian_yiwancheng_go").gameObject;
		// NationalMap_go is a direct child of BG, beside the TeamBG nodes.
		NationalMap_go = mTransform.Find("BG/NationalMap_go").gameObject;
		// The four buttons all live under the other node. Each label's path is its sprite's path
		// plus one segment, so renaming a sprite node means changing both lines.
		FightingBtn_sp = mTransform.Find("other/FightingBtn_sp").GetComponent<UISprite>();
		FightingBtn_txt = mTransform.Find("other/FightingBtn_sp/FightingBtn_txt").GetComponent<UILabel>();
		EmbattleBtn_sp = mTransform.Find("other/EmbattleBtn_sp").GetComponent<UISprite>();
		EmbattleBtn_txt = mTransform.Find("other/EmbattleBtn_sp/EmbattleBtn_txt").GetComponent<UILabel>();
		QuickEnbattleBtn_sp = mTransform.Find("other/QuickEnbattleBtn_sp").GetComponent<UISprite>();
		QuickEnbattleBtn_txt = mTransform.Find("other/QuickEnbattleBtn_sp/QuickEnbattleBtn_txt").GetComponent<UILabel>();
		giveupBtn_sp = mTransform.Find("other/giveupBtn_sp").GetComponent<UISprite>();
		giveupBtn_txt = mTransform.Find("other/giveupBtn_sp/giveupBtn_txt").GetComponent<UILabel>();
		DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
		DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
	}

	public override void OnDestroy() 
	{
		// To add a widget, add its field, its lookup in OnAwake and its null here, keeping all
		// three in the same order as the existing ones.
		base.OnDestroy();
		LeftGroup_grd = null;
		LeftGroupAll01_go = null;
		LeftGroup01_go = null;
		LeftGroup01Power_txt = null;
		LeftGroupAll02_go = null;
		LeftGroup02_go = null;
		LeftGroup02Power_txt = null;
		LeftGroupAll03_go = null;
		LeftGroup03_go = null;
		LeftGroup03Power_txt = null;
		LeftGroupAll04_go = null;
		LeftGroup04_go = null;
		LeftGroup04Power_txt = null;
		RightGroup_grd = null;
		RightGroupAll01_go = null;
		RightGroup01_go = null;
		RightGroup01Power_txt = null;
		RightGroupAll02_go = null;
		RightGroup02_go = null;
		RightGroup02Power_txt = null;
		RightGroupAll03_go = null;
		RightGroup03_go = null;
		RightGroup03Power_txt = null;
		RightGroupAll04_go = null;
		RightGroup04_go = null;
		RightGroup04Power_txt = null;
		TeamVS1_go = null;
		UI_dianfengshilian_yiwancheng_go = null;
		TeamVS2_go = null;
		UI_dianfengshilian_yiwancheng_go = null;
		TeamVS3_go = null;
		UI_dianfengshilian_yiwancheng_go = null;
		TeamVS4_go = null;
		UI_dianfengshilian_yiwancheng_go = null;
		NationalMap_go = null;
		FightingBtn_sp = null;
		FightingBtn_txt = null;
		EmbattleBtn_sp = null;
		EmbattleBtn_txt = null;
		QuickEnbattleBtn_sp = null;
		QuickEnbattleBtn_txt = null;
		giveupBtn_sp = null;
		giveupBtn_txt = null;
		DrapLimitDownLeft_go = null;
		DrapLimitTopRight_go = null;
	}
}
