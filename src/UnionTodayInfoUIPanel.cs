/*
 * Caches the parts of a view: buttons under BG, header labels and a sort indicator under title,
 * four same-shaped toggle groups under down, and a UIPanel with a MUIWrapContent inside it.
 * base.OnAwake runs before the lookups, and OnDestroy clears each field after base.OnDestroy. A
 * missing path throws when .gameObject or GetComponent is called on the null result of Find, and
 * the remaining lookups do not run.
 */
using UnityEngine;
using UI;

public class UnionTodayInfoUIPanel : UI.PanelBase {
	[HideInInspector]
	public GameObject HelpInfo_go;
	[HideInInspector]
	public GameObject Close_go;
	[HideInInspector]
	public UILabel TitleName_txt;
	[HideInInspector]
	public UILabel RankNum_txt;
	[HideInInspector]
	public UILabel PositiveSort_txt;
	[HideInInspector]
	public GameObject SortBg_go;
	[HideInInspector]
	public GameObject SortSp_go;
	[HideInInspector]
	public UILabel titleContri_txt;
	[HideInInspector]
	public UILabel titleContriNum_txt;
	[HideInInspector]
	public UISprite ContributionClcik_sp;
	[HideInInspector]
	public GameObject ContributionDown_go;
	[HideInInspector]
	public GameObject ContributionUP_go;
	[HideInInspector]
	public UISprite CoalClickBg_sp;
	[HideInInspector]
	public GameObject CoalDown_go;
	[HideInInspector]
	public GameObject CoalUp_go;
	[HideInInspector]
	public UISprite IncentiveClcik_sp;
	[HideInInspector]
	public GameObject IncentiveDown_go;
	[HideInInspector]
	public GameObject IncentiveUp_go;
	[HideInInspector]
	public UISprite AttEnemyClickBg_sp;
	[HideInInspector]
	public GameObject AttEnemyDown_go;
	[HideInInspector]
	public GameObject AttEnemyUp_go;
	[HideInInspector]
	public UIPanel PanelInfo_pn;
	[HideInInspector]
	public MUIWrapContent Info_warp;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		HelpInfo_go = mTransform.Find("BG/HelpInfo_go").gameObject;
		Close_go = mTransform.Find("BG/Close_go").gameObject;
		TitleName_txt = mTransform.Find("title/TitleName_txt").GetComponent<UILabel>();
		// MyRank is only a path segment; RankNum_txt is reached through it and MyRank itself is
		// not cached.
		RankNum_txt = mTransform.Find("title/MyRank/RankNum_txt").GetComponent<UILabel>();
		PositiveSort_txt = mTransform.Find("title/PositiveSort_txt").GetComponent<UILabel>();
		// SortSp_go is a child of SortBg_go, so deactivating SortBg_go hides both.
		SortBg_go = mTransform.Find("title/SortBg_go").gameObject;
		SortSp_go = mTransform.Find("title/SortBg_go/SortSp_go").gameObject;
		titleContri_txt = mTransform.Find("title/titleContri_txt").GetComponent<UILabel>();
		titleContriNum_txt = mTransform.Find("title/titleContriNum_txt").GetComponent<UILabel>();
		// Each toggle node under down (ContributionTog, CoalTog, IncentiveTog, AttEnemyTog) has
		// the same three parts: a sprite, a Down GameObject and an Up GameObject. Find is
		// case-sensitive, so ContributionUP_go keeps its uppercase P while the other groups use
		// Up.
		ContributionClcik_sp = mTransform.Find("down/ContributionTog/ContributionClcik_sp").GetComponent<UISprite>();
		ContributionDown_go = mTransform.Find("down/ContributionTog/ContributionDown_go").gameObject;
		ContributionUP_go = mTransform.Find("down/ContributionTog/ContributionUP_go").gameObject;
		CoalClickBg_sp = mTransform.Find("down/CoalTog/CoalClickBg_sp").GetComponent<UISprite>();
		CoalDown_go = mTransform.Find("down/CoalTog/CoalDown_go").gameObject;
		CoalUp_go = mTransform.Find("down/CoalTog/CoalUp_go").gameObject;
		IncentiveClcik_sp = mTransform.Find("down/IncentiveTog/IncentiveClcik_sp").GetComponent<UISprite>();
		IncentiveDown_go = mTransform.Find("down/IncentiveTog/IncentiveDown_go").gameObject;
		IncentiveUp_go = mTransform.Find("down/IncentiveTog/IncentiveUp_go").gameObject;
		AttEnemyClickBg_sp = mTransform.Find("down/AttEnemyTog/AttEnemyClickBg_sp").GetComponent<UISprite>();
		AttEnemyDown_go = mTransform.Find("down/AttEnemyTog/AttEnemyDown_go").gameObject;
		AttEnemyUp_go = mTransform.Find("down/AttEnemyTog/AttEnemyUp_go").gameObject;
		// Info_warp is found beneath PanelInfo_pn, so it lives inside the node whose UIPanel is
		// cached on the line before it.
		PanelInfo_pn = mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
		Info_warp = mTransform.Find("PanelInfo_pn/Info_warp").GetComponent<MUIWrapContent>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		HelpInfo_go = null;
		Close_go = null;
		TitleName_txt = null;
		RankNum_txt = null;
		PositiveSort_txt = null;
		SortBg_go = null;
		SortSp_go = null;
		titleContri_txt = null;
		titleContriNum_txt = null;
		ContributionClcik_sp = null;
		ContributionDown_go = null;
		ContributionUP_go = null;
		CoalClickBg_sp = null;
		CoalDown_go = null;
		CoalUp_go = null;
		IncentiveClcik_sp = null;
		IncentiveDown_go = null;
		IncentiveUp_go = null;
		AttEnemyClickBg_sp = null;
		AttEnemyDown_go = null;
		AttEnemyUp_go = null;
		PanelInfo_pn = null;
		Info_warp = null;
	}
}
