/*
 * Binds seven child widgets of a panel view to fields on awake and clears them on destroy. The
 * close button lives under Panel_back_pn, while the two tip labels and the Canel_btn and Reset_btn
 * buttons live under Info_pn.
 */
using UnityEngine;
using UI;


public class ShiliFuBenResetUIPanel:PanelBase
{
	[HideInInspector]
	public UIPanel Panel_back_pn;
	[HideInInspector]
	public UIButton Close_btn;
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public UILabel Tip_txt;
	[HideInInspector]
	public UILabel PrestigeTip_txt;
	[HideInInspector]
	public UIButton Canel_btn;
	[HideInInspector]
	public UIButton Reset_btn;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Panel_back_pn = mTransform.Find("Panel_back_pn").GetComponent<UIPanel>();
		Close_btn = mTransform.Find("Panel_back_pn/Close_btn").GetComponent<UIButton>();
		Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>();
		// Tip_txt and PrestigeTip_txt each sit one level deeper, under MyselfInfoGO and
		// PrestigeTip, and neither of those nodes gets a field here.
		Tip_txt = mTransform.Find("Info_pn/MyselfInfoGO/Tip_txt").GetComponent<UILabel>();
		PrestigeTip_txt = mTransform.Find("Info_pn/PrestigeTip/PrestigeTip_txt").GetComponent<UILabel>();
		Canel_btn = mTransform.Find("Info_pn/Canel_btn").GetComponent<UIButton>();
		Reset_btn = mTransform.Find("Info_pn/Reset_btn").GetComponent<UIButton>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Panel_back_pn = null;
		Close_btn = null;
		Info_pn = null;
		Tip_txt = null;
		PrestigeTip_txt = null;
		Canel_btn = null;
		Reset_btn = null;
	}

}
