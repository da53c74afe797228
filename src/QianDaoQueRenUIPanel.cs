/*
 * Binds one label and two sprites of a small panel view in OnAwake and nulls them in OnDestroy.
 */
using UnityEngine;
using UI;

public class QianDaoQueRenUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel neiRong_txt;
	[HideInInspector]
	public UISprite Btn_queRen_sp;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// All three nodes are direct children of the root, so each path is a single name.
		this.neiRong_txt = base.mTransform.Find("neiRong_txt").GetComponent<UILabel>();
		this.Btn_queRen_sp = base.mTransform.Find("Btn_queRen_sp").GetComponent<UISprite>();
		this.Btn_guanBi_sp = base.mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.neiRong_txt = null;
		this.Btn_queRen_sp = null;
		this.Btn_guanBi_sp = null;
	}
}
