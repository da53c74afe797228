/// <summary>
/// Caches the widgets of a lineup screen: a hero list panel with a wrap content, a row of five
/// UIToggles, a grid of four position slots, damage and team power labels, a captain skill label on
/// a page object, and left and right buttons. OnAwake resolves every field by path from mTransform
/// in one pass. OnDestroy calls the base and then sets every field to null, so the fields hold
/// references only between those two calls.
/// </summary>
public class PeakTrialEmbattleUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector] public UIPanel Panel_heroList_pn;
	[UnityEngine.HideInInspector] public MUIWrapContent Wrap_warp;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject toggle_go;
	[UnityEngine.HideInInspector] public UIToggle Button_quanbu_tog;
	[UnityEngine.HideInInspector] public UIToggle Button_wei_tog;
	[UnityEngine.HideInInspector] public UIToggle Button_shu_tog;
	[UnityEngine.HideInInspector] public UIToggle Button_wu_tog;
	[UnityEngine.HideInInspector] public UIToggle Button_qunxiong_tog;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject BattleHeroGrid_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject pos1_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject pos2_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject pos3_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject pos4_go;
	[UnityEngine.HideInInspector] public UILabel Damage_txt;
	[UnityEngine.HideInInspector] public UILabel PowerTeam_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Obj_onePage_go;
	[UnityEngine.HideInInspector] public UILabel CaptainSkill_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Button_left_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Button_right_go;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		// Transform.Find walks a slash-separated path from mTransform. If a node is missing it
		// returns null, and the chained GetComponent or gameObject then throws, so each path must
		// match the prefab exactly and later fields stay unassigned.
		Panel_heroList_pn = mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
		Wrap_warp = mTransform.Find("Panel_heroList_pn/Wrap_warp").GetComponent<MUIWrapContent>();
		toggle_go = mTransform.Find("toggle_go").gameObject;
		// All five toggles sit under toggle_go, so the parent and its children share one path
		// prefix that must change together.
		Button_quanbu_tog = mTransform.Find("toggle_go/Button_quanbu_tog").GetComponent<UIToggle>();
		Button_wei_tog = mTransform.Find("toggle_go/Button_wei_tog").GetComponent<UIToggle>();
		Button_shu_tog = mTransform.Find("toggle_go/Button_shu_tog").GetComponent<UIToggle>();
		Button_wu_tog = mTransform.Find("toggle_go/Button_wu_tog").GetComponent<UIToggle>();
		Button_qunxiong_tog = mTransform.Find("toggle_go/Button_qunxiong_tog").GetComponent<UIToggle>();
		BattleHeroGrid_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go").gameObject;
		// pos1_go through pos4_go are direct children of BattleHeroGrid_go, which itself sits
		// under Obj_battle_hero, a node that gets no field of its own.
		pos1_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go/pos1_go").gameObject;
		pos2_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go/pos2_go").gameObject;
		pos3_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go/pos3_go").gameObject;
		pos4_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go/pos4_go").gameObject;
		Damage_txt = mTransform.Find("Obj_battle_hero/Obj_fight/Damage_txt").GetComponent<UILabel>();
		PowerTeam_txt = mTransform.Find("Obj_battle_hero/Obj_fight/PowerTeam_txt").GetComponent<UILabel>();
		Obj_onePage_go = mTransform.Find("Obj_battle_hero/Obj_onePage_go").gameObject;
		// CaptainSkill_txt lies three levels below Obj_battle_hero, under Label_captainSkill, a
		// node that is not cached.
		CaptainSkill_txt = mTransform.Find("Obj_battle_hero/Obj_onePage_go/Label_captainSkill/CaptainSkill_txt").GetComponent<UILabel>();
		Button_left_go = mTransform.Find("Obj_battle_hero/Button_left_go").gameObject;
		Button_right_go = mTransform.Find("Obj_battle_hero/Button_right_go").gameObject;
	}

	public override void OnDestroy() 
	{
		// Each field is cleared after the base teardown, so later reads through this panel return
		// null rather than references to the view's objects.
		base.OnDestroy();
		Panel_heroList_pn = null;
		Wrap_warp = null;
		toggle_go = null;
		Button_quanbu_tog = null;
		Button_wei_tog = null;
		Button_shu_tog = null;
		Button_wu_tog = null;
		Button_qunxiong_tog = null;
		BattleHeroGrid_go = null;
		pos1_go = null;
		pos2_go = null;
		pos3_go = null;
		pos4_go = null;
		Damage_txt = null;
		PowerTeam_txt = null;
		Obj_onePage_go = null;
		CaptainSkill_txt = null;
		Button_left_go = null;
		Button_right_go = null;
	}
}
