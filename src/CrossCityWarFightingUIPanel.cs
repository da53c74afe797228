/*
 * Binds a battle screen's widgets to fields. OnAwake resolves each widget by a fixed child path
 * under mTransform, and OnDestroy clears every field again. The fields cover a left side with
 * player labels and three group entries inside a grid, a right side with opponent labels and three
 * group entries, a button with two labels, two marker objects and a second button sprite. The
 * fields are null until OnAwake runs and null again after OnDestroy, so other code should read
 * them only between those two calls.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;


/// <summary>
/// Each public field carries HideInInspector, so it stays out of the Unity Inspector; OnAwake fills
/// it in code rather than the editor.
/// </summary>
public class CrossCityWarFightingUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UILabel PlayerServerAndLv_txt;
	[HideInInspector]
	public UILabel PlayerName_txt;
	/// <summary>
	/// The three LeftGroupAll0N_go objects below are children of this grid, one for each left-side
	/// group. Each has a FightingGroupItem child that holds that group's power label and group
	/// object.
	/// </summary>
	[HideInInspector]
	public UIGrid LeftGroup_grd;
	[HideInInspector]
	public GameObject LeftGroupAll03_go;
	[HideInInspector]
	public UILabel LeftGroup03Power_txt;
	[HideInInspector]
	public GameObject LeftGroup03_go;
	[HideInInspector]
	public GameObject LeftGroupAll02_go;
	[HideInInspector]
	public GameObject LeftGroup02_go;
	[HideInInspector]
	public UILabel LeftGroup02Power_txt;
	[HideInInspector]
	public GameObject LeftGroupAll01_go;
	[HideInInspector]
	public GameObject LeftGroup01_go;
	[HideInInspector]
	public UILabel LeftGroup01Power_txt;
	[HideInInspector]
	public UILabel OpponentServerAndLv_txt;
	[HideInInspector]
	public UILabel OpponentName_txt;
	/// <summary>
	/// On the right side, the power labels and group objects sit directly under this object, with
	/// no grid and no per-group wrapper.
	/// </summary>
	[HideInInspector]
	public GameObject RightGroup_go;
	[HideInInspector]
	public UILabel RightGroup01Power_txt;
	[HideInInspector]
	public GameObject RightGroup01_go;
	[HideInInspector]
	public UILabel RightGroup02Power_txt;
	[HideInInspector]
	public GameObject RightGroup02_go;
	[HideInInspector]
	public UILabel RightGroup03Power_txt;
	[HideInInspector]
	public GameObject RightGroup03_go;
	[HideInInspector]
	public UISprite FightingBtn_sp;
	[HideInInspector]
	public UILabel FightingBtn_txt;
	[HideInInspector]
	public UILabel FightingCold_txt;
	[HideInInspector]
	public GameObject DrapLimitDownLeft_go;
	[HideInInspector]
	public GameObject DrapLimitTopRight_go;
	[HideInInspector]
	public UISprite EmbattleBtn_sp;

	/// <summary>
	/// Every lookup is a path relative to mTransform. Transform.Find returns null for a missing
	/// path, so a renamed or moved child in the prefab makes the chained GetComponent or gameObject
	/// access throw, and no later field gets assigned. A child that exists but lacks the requested
	/// component leaves its field null.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// Runs before every lookup below, all of which read mTransform from the base class.
		base.OnAwake(viewGO);

		PlayerServerAndLv_txt = mTransform.Find("LeftGo/PlayerServerAndLv_txt").GetComponent<UILabel>();
		PlayerName_txt = mTransform.Find("LeftGo/PlayerName_txt").GetComponent<UILabel>();
		LeftGroup_grd = mTransform.Find("LeftGo/LeftGroup_grd").GetComponent<UIGrid>();
		// For example, LeftGroup03Power_txt is reached through LeftGo, LeftGroup_grd,
		// LeftGroupAll03_go, FightingGroupItem and then the label itself, so all five names must
		// match the hierarchy.
		LeftGroupAll03_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go").gameObject;
		LeftGroup03Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go/FightingGroupItem/LeftGroup03Power_txt").GetComponent<UILabel>();
		LeftGroup03_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll03_go/FightingGroupItem/LeftGroup03_go").gameObject;
		LeftGroupAll02_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go").gameObject;
		LeftGroup02_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go/FightingGroupItem/LeftGroup02_go").gameObject;
		LeftGroup02Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll02_go/FightingGroupItem/LeftGroup02Power_txt").GetComponent<UILabel>();
		LeftGroupAll01_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go").gameObject;
		LeftGroup01_go = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go/FightingGroupItem/LeftGroup01_go").gameObject;
		LeftGroup01Power_txt = mTransform.Find("LeftGo/LeftGroup_grd/LeftGroupAll01_go/FightingGroupItem/LeftGroup01Power_txt").GetComponent<UILabel>();
		OpponentServerAndLv_txt = mTransform.Find("RightGo/OpponentServerAndLv_txt").GetComponent<UILabel>();
		OpponentName_txt = mTransform.Find("RightGo/OpponentName_txt").GetComponent<UILabel>();
		RightGroup_go = mTransform.Find("RightGo/RightGroup_go").gameObject;
		RightGroup01Power_txt = mTransform.Find("RightGo/RightGroup_go/RightGroup01Power_txt").GetComponent<UILabel>();
		RightGroup01_go = mTransform.Find("RightGo/RightGroup_go/RightGroup01_go").gameObject;
		RightGroup02Power_txt = mTransform.Find("RightGo/RightGroup_go/RightGroup02Power_txt").GetComponent<UILabel>();
		RightGroup02_go = mTransform.Find("RightGo/RightGroup_go/RightGroup02_go").gameObject;
		RightGroup03Power_txt = mTransform.Find("RightGo/RightGroup_go/RightGroup03Power_txt").GetComponent<UILabel>();
		RightGroup03_go = mTransform.Find("RightGo/RightGroup_go/RightGroup03_go").gameObject;
		// Both button labels are children of FightingBtn_sp, so deactivating its GameObject also
		// hides them.
		FightingBtn_sp = mTransform.Find("FightingBtn_sp").GetComponent<UISprite>();
		FightingBtn_txt = mTransform.Find("FightingBtn_sp/FightingBtn_txt").GetComponent<UILabel>();
		FightingCold_txt = mTransform.Find("FightingBtn_sp/FightingCold_txt").GetComponent<UILabel>();
		DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
		DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
		EmbattleBtn_sp = mTransform.Find("EmbattleBtn_sp").GetComponent<UISprite>();
	}


	/// <summary>
	/// Runs the base teardown first, then clears every field that OnAwake set, so the panel holds
	/// no widget references afterwards and any later read sees null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		PlayerServerAndLv_txt = null;
		PlayerName_txt = null;
		LeftGroup_grd = null;
		LeftGroupAll03_go = null;
		LeftGroup03Power_txt = null;
		LeftGroup03_go = null;
		LeftGroupAll02_go = null;
		LeftGroup02_go = null;
		LeftGroup02Power_txt = null;
		LeftGroupAll01_go = null;
		LeftGroup01_go = null;
		LeftGroup01Power_txt = null;
		OpponentServerAndLv_txt = null;
		OpponentName_txt = null;
		RightGroup_go = null;
		RightGroup01Power_txt = null;
		RightGroup01_go = null;
		RightGroup02Power_txt = null;
		RightGroup02_go = null;
		RightGroup03Power_txt = null;
		RightGroup03_go = null;
		FightingBtn_sp = null;
		FightingBtn_txt = null;
		FightingCold_txt = null;
		DrapLimitDownLeft_go = null;
		DrapLimitTopRight_go = null;
		EmbattleBtn_sp = null;		
	}
}
