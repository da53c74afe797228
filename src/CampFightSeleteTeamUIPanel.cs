/*
 * Connects a camp-battle team-selection view to public fields. OnAwake finds each widget by path
 * under mTransform, and OnDestroy sets the same 17 fields back to null after the base teardown.
 * Two UIPanel and MUIWrapContent pairs form the left and right lists. The join and sign-out
 * buttons are each nested under a parent object with an effect object inside.
 */
using UnityEngine;
using UI;
/// <summary>
/// 阵营战主界面。
/// </summary>
public class CampFightSeleteTeamUIPanel : PanelBase
{
	#region 变量
		[HideInInspector]	 public UILabel 			Label_cityName_txt;	//城市名字
		[HideInInspector]	 public UIPanel 			Panel_teamList_left_pn;	//队伍列表
		[HideInInspector]	 public MUIWrapContent 			Wrap_team_left_warp;	//军团列表
		[HideInInspector]	 public UIPanel 			Panel_teamList_right_pn;	//参赛列表列表
		[HideInInspector]	 public MUIWrapContent 			Wrap_team_right_warp;	//参赛列表
		[HideInInspector]	 public GameObject 			Button_close_go;	//关闭按钮
		/// <summary>
		/// The join button and its effect are found through this parent. Moving the button out of
		/// it breaks both lookups.
		/// </summary>
		[HideInInspector]	 public GameObject 			Button_joinPar_go;	//参加阵营战
		[HideInInspector]	 public GameObject 			Button_join_go;	//参赛按钮
		[HideInInspector]	 public GameObject 			Effect_join_go;	//参赛特效
		[HideInInspector]	 public GameObject 			Button_signOutPar_go;	//撤销阵营战
		[HideInInspector]	 public GameObject 			Button_signOut_go;	//撤销按钮
		[HideInInspector]	 public GameObject 			Effect_signOut_go;	//撤销特效
		[HideInInspector]	 public GameObject 			Button_ok_go;	//确定按钮
		[HideInInspector]	 public GameObject 			Button_bushu_go;	//布阵按钮
		[HideInInspector]	 public UILabel 			Label_personNum_txt;	//人数
		[HideInInspector]	 public UILabel 			Label_power_txt;	//战力
		[HideInInspector]	 public GameObject 			Button_sort_go;	//战力排序按钮
	#endregion
	
	#region 内置函数 
	/// <summary>
	/// Runs the base setup first, then finds each widget through mTransform. A missing path throws
	/// at that line and leaves the later fields unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_cityName_txt = mTransform.Find("Label_cityName_txt").GetComponent<UILabel>();
		Panel_teamList_left_pn = mTransform.Find("Panel_teamList_left_pn").GetComponent<UIPanel>();
		Wrap_team_left_warp = mTransform.Find("Panel_teamList_left_pn/Wrap_team_left_warp").GetComponent<MUIWrapContent>();
		Panel_teamList_right_pn = mTransform.Find("Panel_teamList_right_pn").GetComponent<UIPanel>();
		Wrap_team_right_warp = mTransform.Find("Panel_teamList_right_pn/Wrap_team_right_warp").GetComponent<MUIWrapContent>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_joinPar_go = mTransform.Find("Button_joinPar_go").gameObject;
		Button_join_go = mTransform.Find("Button_joinPar_go/Button_join_go").gameObject;
		Effect_join_go = mTransform.Find("Button_joinPar_go/Button_join_go/Effect_join_go").gameObject;
		Button_signOutPar_go = mTransform.Find("Button_signOutPar_go").gameObject;
		Button_signOut_go = mTransform.Find("Button_signOutPar_go/Button_signOut_go").gameObject;
		Effect_signOut_go = mTransform.Find("Button_signOutPar_go/Button_signOut_go/Effect_signOut_go").gameObject;
		Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
		Button_bushu_go = mTransform.Find("Button_bushu_go").gameObject;
		// The count and power labels sit two levels down under Obj_left_teamInfo and their title
		// labels. These intermediate nodes are path segments only.
		Label_personNum_txt = mTransform.Find("Obj_left_teamInfo/Label_city_tile/Label_personNum_txt").GetComponent<UILabel>();
		Label_power_txt = mTransform.Find("Obj_left_teamInfo/Label_power_tile/Label_power_txt").GetComponent<UILabel>();
		Button_sort_go = mTransform.Find("Obj_right_teamInfo/Button_sort_go").gameObject;
	}

	/// <summary>
	/// Clears every field OnAwake set, so any read after destroy gets null until OnAwake runs
	/// again.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_cityName_txt = null;
		Panel_teamList_left_pn = null;
		Wrap_team_left_warp = null;
		Panel_teamList_right_pn = null;
		Wrap_team_right_warp = null;
		Button_close_go = null;
		Button_joinPar_go = null;
		Button_join_go = null;
		Effect_join_go = null;
		Button_signOutPar_go = null;
		Button_signOut_go = null;
		Effect_signOut_go = null;
		Button_ok_go = null;
		Button_bushu_go = null;
		Label_personNum_txt = null;
		Label_power_txt = null;
		Button_sort_go = null;
	}

	#endregion
}
