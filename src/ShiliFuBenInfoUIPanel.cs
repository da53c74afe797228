/*
 * Binds seventeen child widgets of a panel view to fields when it awakes and clears them all when
 * it is destroyed. Everything except Panel_back_pn and its Close_btn lives under Info_pn, in three
 * groups: MyselfInfoGO, FightRuleGo and RankingRewardGo. The group nodes themselves get no fields,
 * so callers reach each widget directly.
 */
using UnityEngine;
using UI;


public class ShiliFuBenInfoUIPanel:PanelBase
{
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public UILabel MyselfHurtLabel_txt;
	[HideInInspector]
	public UILabel MyselfRankingLabel_txt;
	[HideInInspector]
	public GameObject MyselfReward_go;
	[HideInInspector]
	public UILabel FightRule01_txt;
	[HideInInspector]
	public UILabel FightRule02_txt;
	[HideInInspector]
	public UILabel FightRule03_txt;
	[HideInInspector]
	public GameObject FirstReward_go;
	[HideInInspector]
	public GameObject SecondReward_go;
	[HideInInspector]
	public GameObject ThirdReward_go;
	[HideInInspector]
	public GameObject FourthReward_go;
	[HideInInspector]
	public GameObject SixthReward_go;
	[HideInInspector]
	public GameObject TenthReward_go;
	[HideInInspector]
	public GameObject SixteenReward_go;
	[HideInInspector]
	public GameObject TwentyOneReward_go;
	[HideInInspector]
	public UIPanel Panel_back_pn;
	[HideInInspector]
	public UIButton Close_btn;

	/// <summary>
	/// The lookups use mTransform, which this class never assigns, so they rely on whatever the
	/// base OnAwake has set up before them. A missing path makes Find return null and the chained
	/// call throw, leaving every later field unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>();
		MyselfHurtLabel_txt = mTransform.Find("Info_pn/MyselfInfoGO/MyselfHurtLabel_txt").GetComponent<UILabel>();
		MyselfRankingLabel_txt = mTransform.Find("Info_pn/MyselfInfoGO/MyselfRankingLabel_txt").GetComponent<UILabel>();
		MyselfReward_go = mTransform.Find("Info_pn/MyselfInfoGO/MyselfReward_go").gameObject;
		FightRule01_txt = mTransform.Find("Info_pn/FightRuleGo/FightRule01_txt").GetComponent<UILabel>();
		FightRule02_txt = mTransform.Find("Info_pn/FightRuleGo/FightRule02_txt").GetComponent<UILabel>();
		FightRule03_txt = mTransform.Find("Info_pn/FightRuleGo/FightRule03_txt").GetComponent<UILabel>();
		// Eight reward nodes are kept, named First, Second, Third, Fourth, Sixth, Tenth, Sixteen
		// and TwentyOne, all under RankingRewardGo. There is no field for the ordinals in between.
		FirstReward_go = mTransform.Find("Info_pn/RankingRewardGo/FirstReward_go").gameObject;
		SecondReward_go = mTransform.Find("Info_pn/RankingRewardGo/SecondReward_go").gameObject;
		ThirdReward_go = mTransform.Find("Info_pn/RankingRewardGo/ThirdReward_go").gameObject;
		FourthReward_go = mTransform.Find("Info_pn/RankingRewardGo/FourthReward_go").gameObject;
		SixthReward_go = mTransform.Find("Info_pn/RankingRewardGo/SixthReward_go").gameObject;
		TenthReward_go = mTransform.Find("Info_pn/RankingRewardGo/TenthReward_go").gameObject;
		SixteenReward_go = mTransform.Find("Info_pn/RankingRewardGo/SixteenReward_go").gameObject;
		TwentyOneReward_go = mTransform.Find("Info_pn/RankingRewardGo/TwentyOneReward_go").gameObject;
		// Close_btn sits under Panel_back_pn, outside Info_pn, so hiding Info_pn does not hide the
		// close button.
		Panel_back_pn = mTransform.Find("Panel_back_pn").GetComponent<UIPanel>();
		Close_btn = mTransform.Find("Panel_back_pn/Close_btn").GetComponent<UIButton>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Info_pn = null;
		MyselfHurtLabel_txt = null;
		MyselfRankingLabel_txt = null;
		MyselfReward_go = null;
		FightRule01_txt = null;
		FightRule02_txt = null;
		FightRule03_txt = null;
		FirstReward_go = null;
		SecondReward_go = null;
		ThirdReward_go = null;
		FourthReward_go = null;
		SixthReward_go = null;
		TenthReward_go = null;
		SixteenReward_go = null;
		TwentyOneReward_go = null;
		Panel_back_pn = null;
		Close_btn = null;
	}

}
