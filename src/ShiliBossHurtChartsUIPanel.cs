/*
 * Binds six child widgets of a panel view to fields on awake and clears them on destroy. The list
 * panel and its MUIWrapContent are kept as separate fields.
 */
using UnityEngine;
using UI;


public class ShiliBossHurtChartsUIPanel:PanelBase
{
	[HideInInspector]
	public UIButton Back_btn;
	[HideInInspector]
	public GameObject ranking_go;
	[HideInInspector]
	public UILabel ranking_txt;
	[HideInInspector]
	public UIPanel ChartsItem_pn;
	[HideInInspector]
	public MUIWrapContent ChartsItem_warp;
	[HideInInspector]
	public GameObject Empty_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Back_btn = mTransform.Find("Back_btn").GetComponent<UIButton>();
		ranking_go = mTransform.Find("ranking_go").gameObject;
		ranking_txt = mTransform.Find("ranking_go/ranking_txt").GetComponent<UILabel>();
		ChartsItem_pn = mTransform.Find("ChartsItem_pn").GetComponent<UIPanel>();
		ChartsItem_warp = mTransform.Find("ChartsItem_pn/ChartsItem_warp").GetComponent<MUIWrapContent>();
		// Empty_go is a sibling of ChartsItem_pn, not inside it, so it can be shown or hidden
		// independently of the list panel and its wrap content.
		Empty_go = mTransform.Find("Empty_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Back_btn = null;
		ranking_go = null;
		ranking_txt = null;
		ChartsItem_pn = null;
		ChartsItem_warp = null;
		Empty_go = null;
	}

}
