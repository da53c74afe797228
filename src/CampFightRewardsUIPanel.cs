/*
 * Connects a camp-battle rewards view to public fields: OnAwake looks up each child by a fixed
 * path under mTransform, and OnDestroy sets the same 36 fields back to null after the base
 * teardown. The score and win sections each hold a UIPanel with an MUIWrapContent list inside it.
 * The city section holds four reward icon slots and five city buttons, each button with a sprite
 * and a label. Three tab buttons, each with its own sprite and label, hang directly off the root.
 * The fields are null until OnAwake runs and again after OnDestroy.
 */
using UnityEngine;
using UI;
/// <summary>
/// 阵营战排行奖励。
/// </summary>
public class CampFightRewardsUIPanel : PanelBase
{
	#region 变量
		/// <summary>
		/// Every field is public but hidden from the Unity inspector. Its value comes only from
		/// OnAwake, and OnDestroy clears it.
		/// </summary>
		[HideInInspector]	 public GameObject 			Button_close_go;	//阵营战关闭按钮
		[HideInInspector]	 public GameObject 			Obj_scoreRewards_go;	//积分排行
		/// <summary>
		/// This UIPanel is the parent of the wrap list below, and the win section repeats the same
		/// two-level layout.
		/// </summary>
		[HideInInspector]	 public UIPanel 			Panel_scoreRewardsList_pn;	//积分排行榜list
		[HideInInspector]	 public MUIWrapContent 			Wrap_scoreRewardsList_warp;	//积分排行榜奖励列表
		[HideInInspector]	 public GameObject 			Obj_winRewards_go;	//胜利积分
		[HideInInspector]	 public UIPanel 			Panel_winRewardsList_pn;	//胜利积分排行榜list
		[HideInInspector]	 public MUIWrapContent 			Wrap_winRewardsList_warp;	//胜利排行榜奖励列表
		[HideInInspector]	 public GameObject 			Obj_cityRewards_go;	//城市奖励排行
		/// <summary>
		/// Each of the four icon slots sits under its own Sprite_rewards01 to Sprite_rewards04
		/// parent. Those parents are path segments only and are not stored.
		/// </summary>
		[HideInInspector]	 public GameObject 			Inicon_rewards1_go;	//奖励1
		[HideInInspector]	 public GameObject 			Inicon_rewards2_go;	//奖励2
		[HideInInspector]	 public GameObject 			Inicon_rewards3_go;	//奖励3
		[HideInInspector]	 public GameObject 			Inicon_rewards4_go;	//奖励4
		[HideInInspector]	 public GameObject 			Button_luoyang_go;	//洛阳按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteLuoyang_sp;	//洛阳选中
		[HideInInspector]	 public UILabel 			Label_luoyangName_txt;	//洛阳标题
		[HideInInspector]	 public GameObject 			Button_changan_go;	//长安按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteChangan_sp;	//长安选中
		[HideInInspector]	 public UILabel 			Label_changanName_txt;	//长安标题
		[HideInInspector]	 public GameObject 			Button_xuchang_go;	//许昌按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteXuchang_sp;	//许昌选中
		[HideInInspector]	 public UILabel 			Label_xuchangName_txt;	//许昌标题
		[HideInInspector]	 public GameObject 			Button_jianye_go;	//建业按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteJianye_sp;	//建业选中
		[HideInInspector]	 public UILabel 			Label_jianyeName_txt;	//建业标题
		[HideInInspector]	 public GameObject 			Button_chengdu_go;	//成都按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteChengdu_sp;	//成都选中
		[HideInInspector]	 public UILabel 			Label_chengduName_txt;	//成都标题
		/// <summary>
		/// These tab buttons are found directly under the root. In the ranking view the same-named
		/// buttons sit under Grid_tog, so the two prefabs are not interchangeable.
		/// </summary>
		[HideInInspector]	 public GameObject 			Button_scoreReward_go;	//积分按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteScore_sp;	//积分按钮选中
		[HideInInspector]	 public UILabel 			Label_score_txt;	//积分按钮标题
		[HideInInspector]	 public GameObject 			Button_cityReward_go;	//城池按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteCity_sp;	//城池按钮选中
		[HideInInspector]	 public UILabel 			Label_city_txt;	//城池按钮标题
		[HideInInspector]	 public GameObject 			Button_winReward_go;	//胜利按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteWin_sp;	//胜利按钮选中
		[HideInInspector]	 public UILabel 			Label_win_txt;	//胜利按钮标题
	#endregion
	
	#region 内置函数 
	/// <summary>
	/// Fills each field once from mTransform using '/'-separated child paths, and each path must
	/// match the view hierarchy exactly.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// The base call runs before any lookup because all of them read mTransform.
		base.OnAwake(viewGO);
		// A missing path makes Transform.Find return null, and reading .gameObject then throws.
		// OnAwake stops there and leaves the later fields unset.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Obj_scoreRewards_go = mTransform.Find("Obj_scoreRewards_go").gameObject;
		Panel_scoreRewardsList_pn = mTransform.Find("Obj_scoreRewards_go/Panel_scoreRewardsList_pn").GetComponent<UIPanel>();
		// GetComponent on a node that exists but lacks MUIWrapContent gives null without throwing.
		// The problem shows up only when the list is used.
		Wrap_scoreRewardsList_warp = mTransform.Find("Obj_scoreRewards_go/Panel_scoreRewardsList_pn/Wrap_scoreRewardsList_warp").GetComponent<MUIWrapContent>();
		Obj_winRewards_go = mTransform.Find("Obj_winRewards_go").gameObject;
		Panel_winRewardsList_pn = mTransform.Find("Obj_winRewards_go/Panel_winRewardsList_pn").GetComponent<UIPanel>();
		Wrap_winRewardsList_warp = mTransform.Find("Obj_winRewards_go/Panel_winRewardsList_pn/Wrap_winRewardsList_warp").GetComponent<MUIWrapContent>();
		Obj_cityRewards_go = mTransform.Find("Obj_cityRewards_go").gameObject;
		// The slot number is part of both path segments, so slot 3 resolves through
		// Sprite_rewards03 to Inicon_rewards3_go. Renumbering one segment without the other breaks
		// that lookup.
		Inicon_rewards1_go = mTransform.Find("Obj_cityRewards_go/Sprite_rewards01/Inicon_rewards1_go").gameObject;
		Inicon_rewards2_go = mTransform.Find("Obj_cityRewards_go/Sprite_rewards02/Inicon_rewards2_go").gameObject;
		Inicon_rewards3_go = mTransform.Find("Obj_cityRewards_go/Sprite_rewards03/Inicon_rewards3_go").gameObject;
		Inicon_rewards4_go = mTransform.Find("Obj_cityRewards_go/Sprite_rewards04/Inicon_rewards4_go").gameObject;
		// The city buttons share the Obj_cityRewards_go/Grid_city prefix used by the ranking view.
		// Renaming either node breaks these fifteen lookups.
		Button_luoyang_go = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_luoyang_go").gameObject;
		Sprite_seleteLuoyang_sp = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_luoyang_go/Sprite_seleteLuoyang_sp").GetComponent<UISprite>();
		Label_luoyangName_txt = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_luoyang_go/Label_luoyangName_txt").GetComponent<UILabel>();
		Button_changan_go = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_changan_go").gameObject;
		Sprite_seleteChangan_sp = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_changan_go/Sprite_seleteChangan_sp").GetComponent<UISprite>();
		Label_changanName_txt = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_changan_go/Label_changanName_txt").GetComponent<UILabel>();
		Button_xuchang_go = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_xuchang_go").gameObject;
		Sprite_seleteXuchang_sp = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_xuchang_go/Sprite_seleteXuchang_sp").GetComponent<UISprite>();
		Label_xuchangName_txt = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_xuchang_go/Label_xuchangName_txt").GetComponent<UILabel>();
		Button_jianye_go = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_jianye_go").gameObject;
		Sprite_seleteJianye_sp = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_jianye_go/Sprite_seleteJianye_sp").GetComponent<UISprite>();
		Label_jianyeName_txt = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_jianye_go/Label_jianyeName_txt").GetComponent<UILabel>();
		Button_chengdu_go = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_chengdu_go").gameObject;
		Sprite_seleteChengdu_sp = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_chengdu_go/Sprite_seleteChengdu_sp").GetComponent<UISprite>();
		Label_chengduName_txt = mTransform.Find("Obj_cityRewards_go/Grid_city/Button_chengdu_go/Label_chengduName_txt").GetComponent<UILabel>();
		// No prefix here: a tab button found at the root level must stay a direct child of the
		// panel root.
		Button_scoreReward_go = mTransform.Find("Button_scoreReward_go").gameObject;
		Sprite_seleteScore_sp = mTransform.Find("Button_scoreReward_go/Sprite_seleteScore_sp").GetComponent<UISprite>();
		Label_score_txt = mTransform.Find("Button_scoreReward_go/Label_score_txt").GetComponent<UILabel>();
		Button_cityReward_go = mTransform.Find("Button_cityReward_go").gameObject;
		Sprite_seleteCity_sp = mTransform.Find("Button_cityReward_go/Sprite_seleteCity_sp").GetComponent<UISprite>();
		Label_city_txt = mTransform.Find("Button_cityReward_go/Label_city_txt").GetComponent<UILabel>();
		Button_winReward_go = mTransform.Find("Button_winReward_go").gameObject;
		Sprite_seleteWin_sp = mTransform.Find("Button_winReward_go/Sprite_seleteWin_sp").GetComponent<UISprite>();
		Label_win_txt = mTransform.Find("Button_winReward_go/Label_win_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Mirrors OnAwake, nulling each field it assigned once the base teardown has returned.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Once cleared, any read of a field gives null until OnAwake runs again.
		Button_close_go = null;
		Obj_scoreRewards_go = null;
		Panel_scoreRewardsList_pn = null;
		Wrap_scoreRewardsList_warp = null;
		Obj_winRewards_go = null;
		Panel_winRewardsList_pn = null;
		Wrap_winRewardsList_warp = null;
		Obj_cityRewards_go = null;
		Inicon_rewards1_go = null;
		Inicon_rewards2_go = null;
		Inicon_rewards3_go = null;
		Inicon_rewards4_go = null;
		Button_luoyang_go = null;
		Sprite_seleteLuoyang_sp = null;
		Label_luoyangName_txt = null;
		Button_changan_go = null;
		Sprite_seleteChangan_sp = null;
		Label_changanName_txt = null;
		Button_xuchang_go = null;
		Sprite_seleteXuchang_sp = null;
		Label_xuchangName_txt = null;
		Button_jianye_go = null;
		Sprite_seleteJianye_sp = null;
		Label_jianyeName_txt = null;
		Button_chengdu_go = null;
		Sprite_seleteChengdu_sp = null;
		Label_chengduName_txt = null;
		Button_scoreReward_go = null;
		Sprite_seleteScore_sp = null;
		Label_score_txt = null;
		Button_cityReward_go = null;
		Sprite_seleteCity_sp = null;
		Label_city_txt = null;
		Button_winReward_go = null;
		Sprite_seleteWin_sp = null;
		Label_win_txt = null;
	}

	#endregion
}
