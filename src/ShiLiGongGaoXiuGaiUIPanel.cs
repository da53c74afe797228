/*
 * Binds six child widgets of a panel view to fields in OnAwake and clears all of them in
 * OnDestroy, so the fields are usable only between those two calls.
 */
using UnityEngine;
using UI;


public class ShiLiGongGaoXiuGaiUIPanel:PanelBase
{
	[HideInInspector]
	public UILabel biaoTi_txt;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;
	[HideInInspector]
	public UIInput shuRuKuang_ip;
	[HideInInspector]
	public UILabel shuRuKuang_txt;
	[HideInInspector]
	public UISprite Btn_xiuGai_sp;
	[HideInInspector]
	public UILabel ziShuXianZhi_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// The label sits under a "bg" node that gets no field of its own. If it is moved out of
		// bg, this lookup fails and the rest of OnAwake never runs.
		biaoTi_txt = mTransform.Find("bg/biaoTi_txt").GetComponent<UILabel>();
		Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
		shuRuKuang_ip = mTransform.Find("shuRuKuang_ip").GetComponent<UIInput>();
		shuRuKuang_txt = mTransform.Find("shuRuKuang_ip/shuRuKuang_txt").GetComponent<UILabel>();
		Btn_xiuGai_sp = mTransform.Find("Btn_xiuGai_sp").GetComponent<UISprite>();
		ziShuXianZhi_txt = mTransform.Find("ziShuXianZhi_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		biaoTi_txt = null;
		Btn_guanBi_sp = null;
		shuRuKuang_ip = null;
		shuRuKuang_txt = null;
		Btn_xiuGai_sp = null;
		ziShuXianZhi_txt = null;
	}

}
