/*
 * Binds the team-selection view's widgets to fields by path lookups under mTransform when the
 * panel wakes, and nulls them all when it is destroyed. The fields cover a hero list panel with
 * its wrap content, a toggle holding five buttons, and a battle-hero area with labels, buttons and
 * two page objects. Other code can rely on these fields only between OnAwake and OnDestroy.
 */
using UnityEngine;
using UI;
public class TeamSelectUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel Panel_heroList_pn;
	[HideInInspector]
	public MUIWrapContent Wrap_warp;
	[HideInInspector]
	public UIToggle Grid_tog;
	[HideInInspector]
	public GameObject Button_quanbu_go;
	[HideInInspector]
	public GameObject Button_wei_go;
	[HideInInspector]
	public GameObject Button_shu_go;
	[HideInInspector]
	public GameObject Button_wu_go;
	[HideInInspector]
	public GameObject Button_qunxiong_go;
	[HideInInspector]
	public GameObject BattleHeroGrid_go;
	[HideInInspector]
	public UILabel Damage_txt;
	[HideInInspector]
	public GameObject Button_change_go;
	[HideInInspector]
	public UILabel Label_change_txt;
	[HideInInspector]
	public GameObject Button_shuoming_go;
	[HideInInspector]
	public UILabel Label_Info_txt;
	[HideInInspector]
	public GameObject Obj_onePage_go;
	[HideInInspector]
	public UILabel CaptainSkill_txt;
	[HideInInspector]
	public GameObject Obj_twoPage_go;
	/// <summary>
	/// Runs after base.OnAwake. A missing path makes Find return null, and the chained GetComponent
	/// or gameObject access then throws, so each string must match the view's hierarchy exactly.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Panel_heroList_pn = mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
		// Wrap_warp is looked up under the list panel, so it must stay a child of
		// Panel_heroList_pn.
		Wrap_warp = mTransform.Find("Panel_heroList_pn/Wrap_warp").GetComponent<MUIWrapContent>();
		Grid_tog = mTransform.Find("Grid_tog").GetComponent<UIToggle>();
		// The five buttons are children of the Grid_tog node. Only their GameObjects are cached,
		// not any button component.
		Button_quanbu_go = mTransform.Find("Grid_tog/Button_quanbu_go").gameObject;
		Button_wei_go = mTransform.Find("Grid_tog/Button_wei_go").gameObject;
		Button_shu_go = mTransform.Find("Grid_tog/Button_shu_go").gameObject;
		Button_wu_go = mTransform.Find("Grid_tog/Button_wu_go").gameObject;
		Button_qunxiong_go = mTransform.Find("Grid_tog/Button_qunxiong_go").gameObject;
		// Obj_battle_hero itself is not cached; it only serves as the common parent for the paths
		// below.
		BattleHeroGrid_go = mTransform.Find("Obj_battle_hero/BattleHeroGrid_go").gameObject;
		Damage_txt = mTransform.Find("Obj_battle_hero/Obj_fight/Damage_txt").GetComponent<UILabel>();
		Button_change_go = mTransform.Find("Obj_battle_hero/Button_change_go").gameObject;
		Label_change_txt = mTransform.Find("Obj_battle_hero/Button_change_go/Label_change_txt").GetComponent<UILabel>();
		Button_shuoming_go = mTransform.Find("Obj_battle_hero/Button_shuoming_go").gameObject;
		Label_Info_txt = mTransform.Find("Obj_battle_hero/Button_shuoming_go/Label_Info_txt").GetComponent<UILabel>();
		Obj_onePage_go = mTransform.Find("Obj_battle_hero/Obj_onePage_go").gameObject;
		// This label sits three levels under Obj_battle_hero, inside Obj_onePage_go.
		CaptainSkill_txt = mTransform.Find("Obj_battle_hero/Obj_onePage_go/Label_captainSkill/CaptainSkill_txt").GetComponent<UILabel>();
		Obj_twoPage_go = mTransform.Find("Obj_battle_hero/Obj_twoPage_go").gameObject;
	}
	/// <summary>
	/// Clears the same fields that OnAwake set, after base.OnDestroy, so no widget references
	/// outlive the panel.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Panel_heroList_pn = null;
		Wrap_warp = null;
		Grid_tog = null;
		Button_quanbu_go = null;
		Button_wei_go = null;
		Button_shu_go = null;
		Button_wu_go = null;
		Button_qunxiong_go = null;
		BattleHeroGrid_go = null;
		Damage_txt = null;
		Button_change_go = null;
		Label_change_txt = null;
		Button_shuoming_go = null;
		Label_Info_txt = null;
		Obj_onePage_go = null;
		CaptainSkill_txt = null;
		Obj_twoPage_go = null;
	}
}
