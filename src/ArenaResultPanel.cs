/*
 * Binds the result screen's child nodes to public fields so other code can drive them without
 * searching the hierarchy itself. OnAwake runs the base setup first and then resolves every field
 * by a fixed path under mTransform. There are two sibling roots: win_go, holding the reward,
 * experience, rank and box nodes, and lose_go, holding only two labels. OnDestroy clears the same
 * set of fields after the base teardown, so the two methods must stay in step whenever a node is
 * added or removed.
 */
using UnityEngine;
using UI;

public class ArenaResultPanel : PanelBase {

	/// <summary>
	/// Fields are public so other code can read them, and hidden from the Inspector so nobody wires
	/// them by hand; their values come only from the path lookups in OnAwake.
	/// </summary>
	[HideInInspector] public UnityEngine.GameObject win_go;
	[HideInInspector] public UISprite VS_sp;
	[HideInInspector] public UILabel player01_win_txt;
	[HideInInspector] public UILabel player02_txt;
	[HideInInspector] public UnityEngine.GameObject BG_go;
	[HideInInspector] public UnityEngine.GameObject TeamAddEXP_go;
	[HideInInspector] public UnityEngine.GameObject TeamExp_go;
	[HideInInspector] public UILabel CoinsLabel_txt;
	[HideInInspector] public UILabel ShenWangLabel_txt;
	[HideInInspector] public UILabel LvLabel_txt;
	[HideInInspector] public UISprite ExpBar_sp;
	[HideInInspector] public UILabel Lv_Exp_txt;
	[HideInInspector] public UILabel EXPLabel_txt;
	[HideInInspector] public UISprite UpHightRank_sp;
	[HideInInspector] public UILabel UpHightRank_txt;
	[HideInInspector] public UIPanel box_pn;
	[HideInInspector] public UnityEngine.GameObject Boxs_go;
	[HideInInspector] public UnityEngine.GameObject Icon1_go;
	[HideInInspector] public UIWidget Icon1_inicon;
	[HideInInspector] public UnityEngine.GameObject Icon2_go;
	[HideInInspector] public UIWidget Icon2_inicon;
	[HideInInspector] public UnityEngine.GameObject Icon3_go;
	[HideInInspector] public UIWidget Icon3_inicon;
	[HideInInspector] public Animation baoxiang3_ani;
	[HideInInspector] public ParticleSystem kaibaoxiang3_particle;
	[HideInInspector] public Animation baoxiang2_ani;
	[HideInInspector] public ParticleSystem kaibaoxiang2_particle;
	[HideInInspector] public Animation baoxiang1_ani;
	[HideInInspector] public ParticleSystem kaibaoxiang1_particle;
	[HideInInspector] public UnityEngine.GameObject fullmask_go;
	[HideInInspector] public UISprite BackBtn_sp;
	[HideInInspector] public UISprite TatisticsBtn_sp;
	[HideInInspector] public UISprite ShareBtn_sp;
	[HideInInspector] public UnityEngine.GameObject lose_go;
	[HideInInspector] public UILabel player01_lose_txt;
	[HideInInspector] public UILabel player02_lose_txt;
    /// <summary>
    /// Each lookup pairs a slash-separated path with either .gameObject or GetComponent.
    /// Transform.Find returns null when a path does not match, so a renamed or moved node throws at
    /// that line and stops every later assignment. A node that exists but lacks the requested
    /// component gives a null field instead, and the error only surfaces where the field is used.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base call comes first because every lookup below reads mTransform.
        base.OnAwake(viewGO);
		// win_go is the root of the winning layout, so every path from here to BackBtn_sp begins
		// with it.
		this.win_go = this.mTransform.Find("win_go").gameObject;
		this.VS_sp = this.mTransform.Find("win_go/VS_sp").GetComponent<UISprite>();
		this.player01_win_txt = this.mTransform.Find("win_go/player01_win_txt").GetComponent<UILabel>();
		this.player02_txt = this.mTransform.Find("win_go/player02_txt").GetComponent<UILabel>();
		this.BG_go = this.mTransform.Find("win_go/BG_go").gameObject;
		this.TeamAddEXP_go = this.mTransform.Find("win_go/TeamAddEXP_go").gameObject;
		// TeamExp_go lies inside TeamAddEXP_go, so renaming the outer node breaks this lookup and
		// the four label and bar lookups that follow.
		this.TeamExp_go = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go").gameObject;
		// Grouping nodes such as Coins, ShenWang, LVbar, bgExp and EXP appear only inside paths
		// and get no field of their own.
		this.CoinsLabel_txt = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/Coins/CoinsLabel_txt").GetComponent<UILabel>();
		this.ShenWangLabel_txt = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/ShenWang/ShenWangLabel_txt").GetComponent<UILabel>();
		this.LvLabel_txt = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/LvLabel_txt").GetComponent<UILabel>();
		this.ExpBar_sp = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/bgExp/ExpBar_sp").GetComponent<UISprite>();
		this.Lv_Exp_txt = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/bgExp/Lv_Exp_txt").GetComponent<UILabel>();
		this.EXPLabel_txt = this.mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/EXP/EXPLabel_txt").GetComponent<UILabel>();
		this.UpHightRank_sp = this.mTransform.Find("win_go/UpHightRank_sp").GetComponent<UISprite>();
		this.UpHightRank_txt = this.mTransform.Find("win_go/UpHightRank_sp/UpHightRank_txt").GetComponent<UILabel>();
		// box_pn is fetched as a UIPanel, and the three icon and three animated box groups below
		// all sit under its Boxs_go child.
		this.box_pn = this.mTransform.Find("win_go/box_pn").GetComponent<UIPanel>();
		this.Boxs_go = this.mTransform.Find("win_go/box_pn/Boxs_go").gameObject;
		this.Icon1_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go").gameObject;
		this.Icon1_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go/Icon1_inicon").GetComponent<UIWidget>();
		this.Icon2_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go").gameObject;
		this.Icon2_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go/Icon2_inicon").GetComponent<UIWidget>();
		this.Icon3_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go").gameObject;
		this.Icon3_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go/Icon3_inicon").GetComponent<UIWidget>();
		// The boxes are bound in the order 3, 2, 1. Each particle system lives under an Effect
		// child of its own animated node, so moving the effect breaks only that one lookup.
		this.baoxiang3_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani").GetComponent<Animation>();
		this.kaibaoxiang3_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani/Effect/kaibaoxiang3_particle").GetComponent<ParticleSystem>();
		this.baoxiang2_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani").GetComponent<Animation>();
		this.kaibaoxiang2_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani/Effect/kaibaoxiang2_particle").GetComponent<ParticleSystem>();
		this.baoxiang1_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani").GetComponent<Animation>();
		this.kaibaoxiang1_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani/Effect/kaibaoxiang1_particle").GetComponent<ParticleSystem>();
		// fullmask_go hangs directly under box_pn, beside Boxs_go rather than inside it.
		this.fullmask_go = this.mTransform.Find("win_go/box_pn/fullmask_go").gameObject;
		this.BackBtn_sp = this.mTransform.Find("win_go/BackBtn_sp").GetComponent<UISprite>();
		this.TatisticsBtn_sp = this.mTransform.Find("win_go/TatisticsBtn_sp").GetComponent<UISprite>();
		this.ShareBtn_sp = this.mTransform.Find("win_go/ShareBtn_sp").GetComponent<UISprite>();
		// lose_go is a sibling of win_go at the top level, so its two labels resolve even if the
		// win layout is changed.
		this.lose_go = this.mTransform.Find("lose_go").gameObject;
		this.player01_lose_txt = this.mTransform.Find("lose_go/player01_lose_txt").GetComponent<UILabel>();
		this.player02_lose_txt = this.mTransform.Find("lose_go/player02_lose_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Runs the base teardown and then drops the panel's references to its child nodes. Only the
    /// fields are cleared; the GameObjects and components themselves are not destroyed here. Any
    /// code reading these fields afterwards gets null, and a field added to OnAwake must also be
    /// cleared below.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		this.win_go = null;
		this.VS_sp = null;
		this.player01_win_txt = null;
		this.player02_txt = null;
		this.BG_go = null;
		this.TeamAddEXP_go = null;
		this.TeamExp_go = null;
		this.CoinsLabel_txt = null;
		this.ShenWangLabel_txt = null;
		this.LvLabel_txt = null;
		this.ExpBar_sp = null;
		this.Lv_Exp_txt = null;
		this.EXPLabel_txt = null;
		this.UpHightRank_sp = null;
		this.UpHightRank_txt = null;
		this.box_pn = null;
		this.Boxs_go = null;
		this.Icon1_go = null;
		this.Icon1_inicon = null;
		this.Icon2_go = null;
		this.Icon2_inicon = null;
		this.Icon3_go = null;
		this.Icon3_inicon = null;
		this.baoxiang3_ani = null;
		this.kaibaoxiang3_particle = null;
		this.baoxiang2_ani = null;
		this.kaibaoxiang2_particle = null;
		this.baoxiang1_ani = null;
		this.kaibaoxiang1_particle = null;
		this.fullmask_go = null;
		this.BackBtn_sp = null;
		this.TatisticsBtn_sp = null;
		this.ShareBtn_sp = null;
		this.lose_go = null;
		this.player01_lose_txt = null;
		this.player02_lose_txt = null;
    }
}
