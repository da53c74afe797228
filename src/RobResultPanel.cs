/*
 * Binds a result panel's child UI objects to typed fields when the view is created, and clears
 * those fields when it is destroyed. OnAwake walks fixed slash-separated paths under mTransform
 * and stores each element's UISprite, UILabel, UIWidget, UIPanel, Animation, ParticleSystem or
 * GameObject. Two branches sit at the root: win_go, which holds the reward, experience, rank and
 * box elements, and lose_go, which holds two player labels. OnDestroy then sets every one of those
 * fields back to null, so OnAwake must run before any field is read.
 */
using UnityEngine;

/// <summary>
/// Each public field below is filled only by OnAwake from the hierarchy, never by an assignment in
/// this class's other code, and holds null before OnAwake and after OnDestroy.
/// </summary>
public class RobResultPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector, since their values
	/// come from the lookups in OnAwake rather than from the editor.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite BackBtn_sp;
	[UnityEngine.HideInInspector]
	public UISprite TatisticsBtn_sp;
	[UnityEngine.HideInInspector]
	public GameObject win_go;
	[UnityEngine.HideInInspector]
	public UISprite VS_sp;
	[UnityEngine.HideInInspector]
	public UILabel player01_win_txt;
	[UnityEngine.HideInInspector]
	public UILabel player02_txt;
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject TeamAddEXP_go;
	[UnityEngine.HideInInspector]
	public GameObject TeamExp_go;
	[UnityEngine.HideInInspector]
	public UILabel CoinsLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel EXPLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel ShenWangLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel LvLabel_txt;
	[UnityEngine.HideInInspector]
	public UISprite ExpBar_sp;
	[UnityEngine.HideInInspector]
	public UILabel Lv_Exp_txt;
	[UnityEngine.HideInInspector]
	public UILabel result_txt;
	[UnityEngine.HideInInspector]
	public UISprite UpHightRank_sp;
	[UnityEngine.HideInInspector]
	public UILabel UpHightRank_txt;
	[UnityEngine.HideInInspector]
	public UIPanel box_pn;
	[UnityEngine.HideInInspector]
	public GameObject Boxs_go;
	[UnityEngine.HideInInspector]
	public GameObject Icon1_go;
	[UnityEngine.HideInInspector]
	public UIWidget Icon1_inicon;
	[UnityEngine.HideInInspector]
	public GameObject Icon2_go;
	[UnityEngine.HideInInspector]
	public UIWidget Icon2_inicon;
	[UnityEngine.HideInInspector]
	public GameObject Icon3_go;
	[UnityEngine.HideInInspector]
	public UIWidget Icon3_inicon;
	[UnityEngine.HideInInspector]
	public Animation baoxiang3_ani;
	[UnityEngine.HideInInspector]
	public ParticleSystem kaibaoxiang3_particle;
	[UnityEngine.HideInInspector]
	public Animation baoxiang2_ani;
	[UnityEngine.HideInInspector]
	public ParticleSystem kaibaoxiang2_particle;
	[UnityEngine.HideInInspector]
	public Animation baoxiang1_ani;
	[UnityEngine.HideInInspector]
	public ParticleSystem kaibaoxiang1_particle;
	[UnityEngine.HideInInspector]
	public GameObject fullmask_go;
	[UnityEngine.HideInInspector]
	public GameObject lose_go;
	[UnityEngine.HideInInspector]
	public UILabel player01_lose_txt;
	[UnityEngine.HideInInspector]
	public UILabel player02_lose_txt;

	/// <summary>
	/// Each lookup path must match the view's child names exactly; Transform.Find returns null for
	/// a missing child, so the chained GetComponent or gameObject access throws and the fields
	/// after it stay unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// The base call runs first, so mTransform is read only after the base class has had its
		// OnAwake.
		base.OnAwake(viewGO);
		// Find resolves these paths relative to mTransform, so a single name like this one
		// addresses a direct child of the panel root.
		this.BackBtn_sp = mTransform.Find("BackBtn_sp").GetComponent<UISprite>();
		this.TatisticsBtn_sp = mTransform.Find("TatisticsBtn_sp").GetComponent<UISprite>();
		this.win_go = mTransform.Find("win_go").gameObject;
		this.VS_sp = mTransform.Find("win_go/VS_sp").GetComponent<UISprite>();
		this.player01_win_txt = mTransform.Find("win_go/player01_win_txt").GetComponent<UILabel>();
		this.player02_txt = mTransform.Find("win_go/player02_txt").GetComponent<UILabel>();
		this.BG_go = mTransform.Find("win_go/BG_go").gameObject;
		this.TeamAddEXP_go = mTransform.Find("win_go/TeamAddEXP_go").gameObject;
		// Deeper paths descend one child per segment, so TeamExp_go has to stay nested under
		// TeamAddEXP_go inside win_go for this lookup to resolve.
		this.TeamExp_go = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go").gameObject;
		this.CoinsLabel_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/Coins/CoinsLabel_txt").GetComponent<UILabel>();
		this.EXPLabel_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/EXP/EXPLabel_txt").GetComponent<UILabel>();
		this.ShenWangLabel_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/ShenWang/ShenWangLabel_txt").GetComponent<UILabel>();
		this.LvLabel_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/LvLabel_txt").GetComponent<UILabel>();
		this.ExpBar_sp = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/bgExp/ExpBar_sp").GetComponent<UISprite>();
		this.Lv_Exp_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/LVbar/bgExp/Lv_Exp_txt").GetComponent<UILabel>();
		this.result_txt = mTransform.Find("win_go/TeamAddEXP_go/TeamExp_go/result_txt").GetComponent<UILabel>();
		this.UpHightRank_sp = mTransform.Find("win_go/UpHightRank_sp").GetComponent<UISprite>();
		this.UpHightRank_txt = mTransform.Find("win_go/UpHightRank_sp/UpHightRank_txt").GetComponent<UILabel>();
		// The box elements below, including fullmask_go, are found under this UIPanel's object, so
		// they move with win_go's subtree.
		this.box_pn = mTransform.Find("win_go/box_pn").GetComponent<UIPanel>();
		this.Boxs_go = mTransform.Find("win_go/box_pn/Boxs_go").gameObject;
		this.Icon1_go = mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go").gameObject;
		this.Icon1_inicon = mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go/Icon1_inicon").GetComponent<UIWidget>();
		this.Icon2_go = mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go").gameObject;
		this.Icon2_inicon = mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go/Icon2_inicon").GetComponent<UIWidget>();
		this.Icon3_go = mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go").gameObject;
		this.Icon3_inicon = mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go/Icon3_inicon").GetComponent<UIWidget>();
		// Each ParticleSystem is looked up under the Effect child of its matching Animation
		// object, so the three pairs must keep that nesting.
		this.baoxiang3_ani = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani").GetComponent<Animation>();
		this.kaibaoxiang3_particle = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani/Effect/kaibaoxiang3_particle").GetComponent<ParticleSystem>();
		this.baoxiang2_ani = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani").GetComponent<Animation>();
		this.kaibaoxiang2_particle = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani/Effect/kaibaoxiang2_particle").GetComponent<ParticleSystem>();
		this.baoxiang1_ani = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani").GetComponent<Animation>();
		this.kaibaoxiang1_particle = mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani/Effect/kaibaoxiang1_particle").GetComponent<ParticleSystem>();
		this.fullmask_go = mTransform.Find("win_go/box_pn/fullmask_go").gameObject;
		// lose_go is a root child next to win_go, not inside it, and its two labels are looked up
		// beneath it.
		this.lose_go = mTransform.Find("lose_go").gameObject;
		this.player01_lose_txt = mTransform.Find("lose_go/player01_lose_txt").GetComponent<UILabel>();
		this.player02_lose_txt = mTransform.Find("lose_go/player02_lose_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Runs base.OnDestroy first and then drops every reference that OnAwake stored.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Every field is set to null, so any code that reads these fields after this point gets a
		// null reference instead of a destroyed Unity object.
		this.BackBtn_sp = null;
		this.TatisticsBtn_sp = null;
		this.win_go = null;
		this.VS_sp = null;
		this.player01_win_txt = null;
		this.player02_txt = null;
		this.BG_go = null;
		this.TeamAddEXP_go = null;
		this.TeamExp_go = null;
		this.CoinsLabel_txt = null;
		this.EXPLabel_txt = null;
		this.ShenWangLabel_txt = null;
		this.LvLabel_txt = null;
		this.ExpBar_sp = null;
		this.Lv_Exp_txt = null;
		this.result_txt = null;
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
		this.lose_go = null;
		this.player01_lose_txt = null;
		this.player02_lose_txt = null;
	}
}
