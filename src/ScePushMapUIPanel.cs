/*
 * Looks up the sweep-reward widgets of a scene panel once and stores them in public fields that
 * other code can read. OnAwake calls the base setup and then resolves each reference from
 * mTransform. OnDestroy calls the base teardown and then sets every field back to null. The fields
 * therefore hold live references only between those two calls, and are null before the first and
 * after the second.
 */
using System;
using UnityEngine;
using UI;

/// <summary>
/// 场景推图UI
/// </summary>
public class ScePushMapUIPanel : PanelBase
{

	#region Attribute
	/// <summary>
	/// These fields are hidden from the Unity Inspector but still public, so code outside this
	/// class reads them directly. Each one is null until OnAwake assigns it.
	/// </summary>
	[HideInInspector]
	public GameObject SceSweepReward_go;
	[HideInInspector]
	public UIGrid Grid_grd;
	[HideInInspector]
	public UILabel Label_checkPoint_name_txt;
	[HideInInspector]
	public UILabel Label_fight_txt;
	[HideInInspector]
	public UILabel Label_fight_tuijian_txt;
	[HideInInspector]
	public UILabel Label_consume_txt;
	[HideInInspector]
	public UILabel leftqi_txt;
	[HideInInspector]
	public UILabel rightqi_txt;
	[HideInInspector]
	public GameObject Button_miuns_go;
	[HideInInspector]
	public GameObject Button_add_go;
	[HideInInspector]
	public GameObject Button_left_go;
	[HideInInspector]
	public GameObject Button_right_go;
	[HideInInspector]
	public UILabel Label_costAction_txt;
	[HideInInspector]
	public UILabel arrive_level_txt;
	[HideInInspector]
	public UILabel consume_time_txt;
	#endregion


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Every path is relative to mTransform. Transform.Find returns null for a path that does
		// not exist, so a renamed or moved child makes the .gameObject or GetComponent call here
		// throw. The lookups after it then never run.
		SceSweepReward_go = mTransform.Find("SceSweepReward_go").gameObject;
		Grid_grd = mTransform.Find("SceSweepReward_go/Grid_grd").GetComponent<UIGrid>();
		Label_checkPoint_name_txt = mTransform.Find("SceSweepReward_go/Label_checkPoint_name_txt").GetComponent<UILabel>();
		// Three-level paths reach labels nested inside holder objects. For example,
		// Label_fight_txt sits under Label_fight, which itself sits under SceSweepReward_go.
		Label_fight_txt = mTransform.Find("SceSweepReward_go/Label_fight/Label_fight_txt").GetComponent<UILabel>();
		Label_fight_tuijian_txt = mTransform.Find("SceSweepReward_go/Label_fight_tuijian/Label_fight_tuijian_txt").GetComponent<UILabel>();
		Label_consume_txt = mTransform.Find("SceSweepReward_go/Label_consume_txt").GetComponent<UILabel>();
		leftqi_txt = mTransform.Find("SceSweepReward_go/Button_leftqi/leftqi_txt").GetComponent<UILabel>();
		rightqi_txt = mTransform.Find("SceSweepReward_go/Button_rightqi/rightqi_txt").GetComponent<UILabel>();
		Button_miuns_go = mTransform.Find("SceSweepReward_go/Button_miuns_go").gameObject;
		Button_add_go = mTransform.Find("SceSweepReward_go/Button_add_go").gameObject;
		Button_left_go = mTransform.Find("SceSweepReward_go/Button_left_go").gameObject;
		Button_right_go = mTransform.Find("SceSweepReward_go/Button_right_go").gameObject;
		Label_costAction_txt = mTransform.Find("SceSweepReward_go/Sprite/Label_costAction_txt").GetComponent<UILabel>();
		arrive_level_txt = mTransform.Find("SceSweepReward_go/arrive_level_txt").GetComponent<UILabel>();
		consume_time_txt = mTransform.Find("SceSweepReward_go/consume_time_txt").GetComponent<UILabel>();
	}


	public override void OnDestroy()
	{
	base.OnDestroy();
		SceSweepReward_go = null;
		Grid_grd = null;
		Label_checkPoint_name_txt = null;
		Label_fight_txt = null;
		Label_fight_tuijian_txt = null;
		Label_consume_txt = null;
		leftqi_txt = null;
		rightqi_txt = null;
		Button_miuns_go = null;
		Button_add_go = null;
		Button_left_go = null;
		Button_right_go = null;
		Label_costAction_txt = null;
		arrive_level_txt = null;
		consume_time_txt = null;
	}

}
