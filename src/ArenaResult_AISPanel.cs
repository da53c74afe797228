/*
 * Binds the child nodes of a second result screen to public fields, in the same way as
 * ArenaResultPanel. It has no experience, rank-up or share nodes. BackBtn_sp, TatisticsBtn_sp,
 * score_txt and honor_txt sit directly under the panel root instead of under win_go. OnAwake
 * resolves each field by path after the base setup, and OnDestroy clears exactly the same fields
 * after the base teardown.
 */
using UnityEngine;
using UI;

public class ArenaResult_AISPanel : PanelBase {

	/// <summary>
	/// As in the other panels, these fields are hidden from the Inspector and filled only by
	/// OnAwake.
	/// </summary>
	[HideInInspector] public UISprite BackBtn_sp;
	[HideInInspector] public UISprite TatisticsBtn_sp;
	[HideInInspector] public UILabel score_txt;
	[HideInInspector] public UILabel honor_txt;
	[HideInInspector] public UnityEngine.GameObject win_go;
	[HideInInspector] public UISprite VS_sp;
	[HideInInspector] public UILabel player01_win_txt;
	[HideInInspector] public UILabel player02_txt;
	[HideInInspector] public UnityEngine.GameObject BG_go;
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
	[HideInInspector] public UnityEngine.GameObject lose_go;
	[HideInInspector] public UILabel player01_lose_txt;
	[HideInInspector] public UILabel player02_lose_txt;
    /// <summary>
    /// A failed Transform.Find gives null, so the .gameObject or GetComponent call after it throws
    /// and leaves the remaining fields unassigned. A node that lacks the component gives a null
    /// field instead.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base call must come first because mTransform is read by every lookup that follows.
        base.OnAwake(viewGO);
		// These four nodes are found at the top level, so their paths have no win_go prefix,
		// unlike the matching buttons in ArenaResultPanel.
		this.BackBtn_sp = this.mTransform.Find("BackBtn_sp").GetComponent<UISprite>();
		this.TatisticsBtn_sp = this.mTransform.Find("TatisticsBtn_sp").GetComponent<UISprite>();
		this.score_txt = this.mTransform.Find("score_txt").GetComponent<UILabel>();
		this.honor_txt = this.mTransform.Find("honor_txt").GetComponent<UILabel>();
		this.win_go = this.mTransform.Find("win_go").gameObject;
		this.VS_sp = this.mTransform.Find("win_go/VS_sp").GetComponent<UISprite>();
		this.player01_win_txt = this.mTransform.Find("win_go/player01_win_txt").GetComponent<UILabel>();
		this.player02_txt = this.mTransform.Find("win_go/player02_txt").GetComponent<UILabel>();
		this.BG_go = this.mTransform.Find("win_go/BG_go").gameObject;
		// The box subtree matches ArenaResultPanel path for path, so both panels break alike if
		// the shared layout changes.
		this.box_pn = this.mTransform.Find("win_go/box_pn").GetComponent<UIPanel>();
		this.Boxs_go = this.mTransform.Find("win_go/box_pn/Boxs_go").gameObject;
		this.Icon1_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go").gameObject;
		this.Icon1_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon1_go/Icon1_inicon").GetComponent<UIWidget>();
		this.Icon2_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go").gameObject;
		this.Icon2_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon2_go/Icon2_inicon").GetComponent<UIWidget>();
		this.Icon3_go = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go").gameObject;
		this.Icon3_inicon = this.mTransform.Find("win_go/box_pn/Boxs_go/Icon3_go/Icon3_inicon").GetComponent<UIWidget>();
		// Each particle system is looked up under the Effect child of its own animated box node.
		this.baoxiang3_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani").GetComponent<Animation>();
		this.kaibaoxiang3_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang3_ani/Effect/kaibaoxiang3_particle").GetComponent<ParticleSystem>();
		this.baoxiang2_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani").GetComponent<Animation>();
		this.kaibaoxiang2_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang2_ani/Effect/kaibaoxiang2_particle").GetComponent<ParticleSystem>();
		this.baoxiang1_ani = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani").GetComponent<Animation>();
		this.kaibaoxiang1_particle = this.mTransform.Find("win_go/box_pn/Boxs_go/baoxiang1_ani/Effect/kaibaoxiang1_particle").GetComponent<ParticleSystem>();
		this.fullmask_go = this.mTransform.Find("win_go/box_pn/fullmask_go").gameObject;
		// lose_go and its two labels are top-level siblings of win_go.
		this.lose_go = this.mTransform.Find("lose_go").gameObject;
		this.player01_lose_txt = this.mTransform.Find("lose_go/player01_lose_txt").GetComponent<UILabel>();
		this.player02_lose_txt = this.mTransform.Find("lose_go/player02_lose_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Clears the same fields that OnAwake assigned, after the base teardown. Only the references
    /// are dropped; the scene objects are left alone.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		this.BackBtn_sp = null;
		this.TatisticsBtn_sp = null;
		this.score_txt = null;
		this.honor_txt = null;
		this.win_go = null;
		this.VS_sp = null;
		this.player01_win_txt = null;
		this.player02_txt = null;
		this.BG_go = null;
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
