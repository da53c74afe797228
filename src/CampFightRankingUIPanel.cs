/*
 * Connects a camp-battle ranking view to public fields: OnAwake looks up each child by a fixed
 * hierarchy path under mTransform and stores either its GameObject or one component, and OnDestroy
 * sets the same 48 fields back to null. Three sections sit under the root: a score list made of a
 * UIPanel and an MUIWrapContent with five faction buttons, a win-points grid, and a city grid with
 * five city buttons. Three tab buttons sit under Grid_tog. Every selectable button has a sprite
 * child and a label child. The class has no logic of its own, and its fields are null until
 * OnAwake runs and again after OnDestroy.
 */
using UnityEngine;
using UI;
/// <summary>
/// 阵营战排行榜。
/// </summary>
public class CampFightRankingUIPanel : PanelBase
{
	#region 变量
		/// <summary>
		/// Every field is public but hidden from the Unity inspector. Its value comes only from the
		/// path lookup in OnAwake, and OnDestroy clears it to null.
		/// </summary>
		[HideInInspector]	 public GameObject 			Button_close_go;	//阵营战关闭按钮
		[HideInInspector]	 public GameObject 			Obj_scoreRewards_go;	//积分排行
		/// <summary>
		/// This panel is the parent of Wrap_score_warp, but each one gets its own full-path lookup.
		/// Moving the wrap out of this panel breaks only the second lookup.
		/// </summary>
		[HideInInspector]	 public UIPanel 			Panel_scoreList_pn;	//积分排行榜list
		/// <summary>
		/// This field is read with GetComponent. If the object is found but has no MUIWrapContent,
		/// the field stays null and OnAwake raises no error here.
		/// </summary>
		[HideInInspector]	 public MUIWrapContent 			Wrap_score_warp;	//积分排行榜列表
		/// <summary>
		/// This button and the four faction buttons after it sit under a Grid_count node. That node
		/// is a path segment only and is never stored in a field.
		/// </summary>
		[HideInInspector]	 public GameObject 			Button_all_go;	//查看老大按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteAll_sp;	//查看老大选中
		[HideInInspector]	 public UILabel 			Label_allName_txt;	//老大名称
		[HideInInspector]	 public GameObject 			Button_wei_go;	//查看魏国按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteWei_sp;	//查看魏国选中
		[HideInInspector]	 public UILabel 			Label_weiName_txt;	//魏国阵营名称
		[HideInInspector]	 public GameObject 			Button_shu_go;	//查看蜀国按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteShu_sp;	//查看蜀国选中
		[HideInInspector]	 public UILabel 			Label_shuName_txt;	//蜀国阵营名称
		[HideInInspector]	 public GameObject 			Button_wu_go;	//查看吴国按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteWu_sp;	//查看吴国选中
		[HideInInspector]	 public UILabel 			Label_wuName_txt;	//吴国阵营名称
		[HideInInspector]	 public GameObject 			Button_qun_go;	//查看群雄按钮
		[HideInInspector]	 public UISprite 			Sprite_seleteQun_sp;	//查看群雄选中
		[HideInInspector]	 public UILabel 			Label_qunName_txt;	//群雄名称
		/// <summary>
		/// The win-points section has no buttons of its own. Only its root object and one UIGrid
		/// are kept.
		/// </summary>
		[HideInInspector]	 public GameObject 			Obj_winRewards_go;	//胜利积分
		[HideInInspector]	 public UIGrid 			Grid_winPoint_grd;	//胜利积分表
		[HideInInspector]	 public GameObject 			Obj_cityRewards_go;	//城池占领
		[HideInInspector]	 public UIGrid 			Grid_cityRewards_grd;	//城池排行grd
		/// <summary>
		/// The five city buttons sit under Grid_city inside the city section. Like Grid_count, that
		/// node is only a path segment.
		/// </summary>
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
		/// The Grid_tog node is read as a UIToggle component, while the three tab buttons below are
		/// kept as plain GameObjects. Those buttons must stay children of this node.
		/// </summary>
		[HideInInspector]	 public UIToggle 			Grid_tog;	//Grid_tog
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
	/// Fills each field once from mTransform, using '/'-separated paths relative to the panel root.
	/// No lookup depends on another, but each path must match the view hierarchy exactly.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes first because every lookup below goes through mTransform.
		base.OnAwake(viewGO);
		// Transform.Find returns null for a path that does not exist, and reading .gameObject on
		// null throws. A renamed or moved child therefore stops OnAwake at that line and leaves
		// every later field unassigned.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Obj_scoreRewards_go = mTransform.Find("Obj_scoreRewards_go").gameObject;
		// A missing node still throws on GetComponent. A node that is found but lacks the
		// requested component only yields null, and the error shows up later where the field is
		// used.
		Panel_scoreList_pn = mTransform.Find("Obj_scoreRewards_go/Panel_scoreList_pn").GetComponent<UIPanel>();
		Wrap_score_warp = mTransform.Find("Obj_scoreRewards_go/Panel_scoreList_pn/Wrap_score_warp").GetComponent<MUIWrapContent>();
		// Each faction path runs Obj_scoreRewards_go, then Grid_count, then the button, and the
		// sprite and label add one more segment. Renaming Grid_count therefore breaks all fifteen
		// lookups for the five faction buttons.
		Button_all_go = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_all_go").gameObject;
		Sprite_seleteAll_sp = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_all_go/Sprite_seleteAll_sp").GetComponent<UISprite>();
		Label_allName_txt = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_all_go/Label_allName_txt").GetComponent<UILabel>();
		Button_wei_go = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wei_go").gameObject;
		Sprite_seleteWei_sp = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wei_go/Sprite_seleteWei_sp").GetComponent<UISprite>();
		Label_weiName_txt = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wei_go/Label_weiName_txt").GetComponent<UILabel>();
		Button_shu_go = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_shu_go").gameObject;
		Sprite_seleteShu_sp = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_shu_go/Sprite_seleteShu_sp").GetComponent<UISprite>();
		Label_shuName_txt = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_shu_go/Label_shuName_txt").GetComponent<UILabel>();
		Button_wu_go = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wu_go").gameObject;
		Sprite_seleteWu_sp = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wu_go/Sprite_seleteWu_sp").GetComponent<UISprite>();
		Label_wuName_txt = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_wu_go/Label_wuName_txt").GetComponent<UILabel>();
		Button_qun_go = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_qun_go").gameObject;
		Sprite_seleteQun_sp = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_qun_go/Sprite_seleteQun_sp").GetComponent<UISprite>();
		Label_qunName_txt = mTransform.Find("Obj_scoreRewards_go/Grid_count/Button_qun_go/Label_qunName_txt").GetComponent<UILabel>();
		// The win section and the city section are found from the root, not from
		// Obj_scoreRewards_go, so they are siblings of the score section.
		Obj_winRewards_go = mTransform.Find("Obj_winRewards_go").gameObject;
		Grid_winPoint_grd = mTransform.Find("Obj_winRewards_go/Grid_winPoint_grd").GetComponent<UIGrid>();
		Obj_cityRewards_go = mTransform.Find("Obj_cityRewards_go").gameObject;
		Grid_cityRewards_grd = mTransform.Find("Obj_cityRewards_go/Grid_cityRewards_grd").GetComponent<UIGrid>();
		// Renaming Grid_city or Obj_cityRewards_go breaks the fifteen lookups for the five city
		// buttons and their sprites and labels. A rename of Obj_cityRewards_go also breaks the
		// grid lookup above.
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
		// All three tab-button paths start at Grid_tog. If the tab buttons are moved elsewhere in
		// the hierarchy, each of those paths must change with them.
		Grid_tog = mTransform.Find("Grid_tog").GetComponent<UIToggle>();
		Button_scoreReward_go = mTransform.Find("Grid_tog/Button_scoreReward_go").gameObject;
		Sprite_seleteScore_sp = mTransform.Find("Grid_tog/Button_scoreReward_go/Sprite_seleteScore_sp").GetComponent<UISprite>();
		Label_score_txt = mTransform.Find("Grid_tog/Button_scoreReward_go/Label_score_txt").GetComponent<UILabel>();
		Button_cityReward_go = mTransform.Find("Grid_tog/Button_cityReward_go").gameObject;
		Sprite_seleteCity_sp = mTransform.Find("Grid_tog/Button_cityReward_go/Sprite_seleteCity_sp").GetComponent<UISprite>();
		Label_city_txt = mTransform.Find("Grid_tog/Button_cityReward_go/Label_city_txt").GetComponent<UILabel>();
		Button_winReward_go = mTransform.Find("Grid_tog/Button_winReward_go").gameObject;
		Sprite_seleteWin_sp = mTransform.Find("Grid_tog/Button_winReward_go/Sprite_seleteWin_sp").GetComponent<UISprite>();
		Label_win_txt = mTransform.Find("Grid_tog/Button_winReward_go/Label_win_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Mirrors OnAwake field for field, setting each reference it assigned back to null once the
	/// base teardown has returned.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		// After these lines the panel object holds no reference to any view object. Any reader
		// that touches a field after destroy gets null, so OnAwake must run again before the
		// fields can be used.
		Button_close_go = null;
		Obj_scoreRewards_go = null;
		Panel_scoreList_pn = null;
		Wrap_score_warp = null;
		Button_all_go = null;
		Sprite_seleteAll_sp = null;
		Label_allName_txt = null;
		Button_wei_go = null;
		Sprite_seleteWei_sp = null;
		Label_weiName_txt = null;
		Button_shu_go = null;
		Sprite_seleteShu_sp = null;
		Label_shuName_txt = null;
		Button_wu_go = null;
		Sprite_seleteWu_sp = null;
		Label_wuName_txt = null;
		Button_qun_go = null;
		Sprite_seleteQun_sp = null;
		Label_qunName_txt = null;
		Obj_winRewards_go = null;
		Grid_winPoint_grd = null;
		Obj_cityRewards_go = null;
		Grid_cityRewards_grd = null;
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
		Grid_tog = null;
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
