/*
 * Gathers the widgets of a checkpoint info panel: entry and formation buttons, name and power
 * labels, enemy and reward grids, a star row and a sweep area. OnAwake resolves single widgets by
 * fixed paths and builds the star list by walking the children of one holder. OnDestroy releases
 * them in the same order after the base teardown. The star list is the one reference that is
 * emptied rather than set to null, so the same list instance survives a destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

public class SceneInfoUIPanel : PanelBase
{

	#region Attribute
	[HideInInspector]
	public GameObject Button_enter_go;
	[HideInInspector]
	public UILabel Label_costAction_txt;
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public GameObject Button_buzhen_go;
	[HideInInspector]
	public UISprite Sprite_nandu_sp;
	[HideInInspector]
	public UILabel Label_check_name_txt;
	[HideInInspector]
	public UILabel Label_checkPoint_name_txt;
	[HideInInspector]
	public UIGrid Grid_enemyZhenrong_grd;
	[HideInInspector]
	public UIGrid Grid_reward_grd;
	[HideInInspector]
	public UILabel Label_pass_gold_txt;
	[HideInInspector]
	public UILabel Label_pass_exp_txt;
	[HideInInspector]
	public UILabel Label_fight_txt;
	[HideInInspector]
	public UILabel Label_fight_tuijian_txt;
	[HideInInspector]
	public UILabel Label_des_txt;
	/// <summary>
	/// This list is created with the panel and filled by OnAwake, one entry per child of
	/// Obj_Bg/Obj_stars_list. Its length follows the prefab's child count, not a fixed number.
	/// </summary>
	[HideInInspector]
	public List<GameObject> Obj_stars_list = new List<GameObject>();
	[HideInInspector]
	public GameObject Button_sweep_one_go;
	[HideInInspector]
	public GameObject Button_sweep_ten_go;
	[HideInInspector]
	public UILabel Label_sweepCount_txt;
	[HideInInspector]
	public GameObject Label_surp_count_go;
	[HideInInspector]
	public UILabel Label_surp_count_txt;
	[HideInInspector]
	public GameObject Button_add_enterCount_go;
	#endregion


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_enter_go = mTransform.Find("Button_enter_go").gameObject;
		// The cost label is a child of the enter button, so it shows and hides together with that
		// button.
		Label_costAction_txt = mTransform.Find("Button_enter_go/Label_costAction_txt").GetComponent<UILabel>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_buzhen_go = mTransform.Find("Button_buzhen_go").gameObject;
		Sprite_nandu_sp = mTransform.Find("Sprite_nandu_sp").GetComponent<UISprite>();
		Label_check_name_txt = mTransform.Find("Label_check_name_txt").GetComponent<UILabel>();
		Label_checkPoint_name_txt = mTransform.Find("Label_checkPoint_name_txt").GetComponent<UILabel>();
		Grid_enemyZhenrong_grd = mTransform.Find("Grid_enemyZhenrong_grd").GetComponent<UIGrid>();
		Grid_reward_grd = mTransform.Find("Grid_reward_grd").GetComponent<UIGrid>();
		Label_pass_gold_txt = mTransform.Find("Label_pass_gold_txt").GetComponent<UILabel>();
		Label_pass_exp_txt = mTransform.Find("Label_pass_exp_txt").GetComponent<UILabel>();
		Label_fight_txt = mTransform.Find("Label_fight/Label_fight_txt").GetComponent<UILabel>();
		Label_fight_tuijian_txt = mTransform.Find("Label_fight_tuijian/Label_fight_tuijian_txt").GetComponent<UILabel>();
		Label_des_txt = mTransform.Find("Obj_Bg/Label_des_txt").GetComponent<UILabel>();
		{
			// If Obj_Bg/Obj_stars_list is missing, starsRoot is null and reading childCount
			// throws. OnAwake then ends before the sweep widgets below are resolved.
			Transform starsRoot = mTransform.Find("Obj_Bg/Obj_stars_list");
			// Children are added in sibling order, so with three star children the list holds them
			// at indices 0, 1 and 2 as they appear in the hierarchy. The loop appends without
			// clearing, so the list matches the children only when it starts empty, as it does at
			// construction and after OnDestroy.
			for (int i = 0; i < starsRoot.childCount; i++)
			{
				Obj_stars_list.Add(starsRoot.GetChild(i).gameObject);
			}
		}
		Button_sweep_one_go = mTransform.Find("Obj_sweep/Button_sweep_one_go").gameObject;
		Button_sweep_ten_go = mTransform.Find("Obj_sweep/Button_sweep_ten_go").gameObject;
		Label_sweepCount_txt = mTransform.Find("Obj_sweep/Button_sweep_ten_go/Label_sweepCount_txt").GetComponent<UILabel>();
		Label_surp_count_go = mTransform.Find("Obj_sweep/Label_surp_count_go").gameObject;
		Label_surp_count_txt = mTransform.Find("Obj_sweep/Label_surp_count_go/Label_surp_count_txt").GetComponent<UILabel>();
		Button_add_enterCount_go = mTransform.Find("Obj_sweep/Label_surp_count_go/Button_add_enterCount_go").gameObject;
	}


	public override void OnDestroy()
	{
	base.OnDestroy();
		Button_enter_go = null;
		Label_costAction_txt = null;
		Button_close_go = null;
		Button_buzhen_go = null;
		Sprite_nandu_sp = null;
		Label_check_name_txt = null;
		Label_checkPoint_name_txt = null;
		Grid_enemyZhenrong_grd = null;
		Grid_reward_grd = null;
		Label_pass_gold_txt = null;
		Label_pass_exp_txt = null;
		Label_fight_txt = null;
		Label_fight_tuijian_txt = null;
		Label_des_txt = null;
		{
			// Clear keeps the list instance, so a later OnAwake on this object refills the same
			// list instead of adding to old entries.
			Obj_stars_list.Clear();
		}
		Button_sweep_one_go = null;
		Button_sweep_ten_go = null;
		Label_sweepCount_txt = null;
		Label_surp_count_go = null;
		Label_surp_count_txt = null;
		Button_add_enterCount_go = null;
	}

}
