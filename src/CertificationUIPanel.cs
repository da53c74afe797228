using UnityEngine;
using UI;

/// <summary>
/// Real-name check view: the name and ID number fields, the tips in their own clip panel, and the
/// OK and close buttons.
/// </summary>
public class CertificationUIPanel : UI.PanelBase {
	[HideInInspector]
	public UILabel userName_txt;
	[HideInInspector]
	public UILabel password_txt;
	[HideInInspector]
	public UISprite OKBtn_sp;
	[HideInInspector]
	public UISprite CloseBtn_sp;
	[HideInInspector]
	public UIPanel Panel_centerTips_pn;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		userName_txt = mTransform.Find("userName_txt").GetComponent<UILabel>();
		password_txt = mTransform.Find("password_txt").GetComponent<UILabel>();
		OKBtn_sp = mTransform.Find("OKBtn_sp").GetComponent<UISprite>();
		CloseBtn_sp = mTransform.Find("CloseBtn_sp").GetComponent<UISprite>();
		Panel_centerTips_pn = mTransform.Find("Panel_centerTips_pn").GetComponent<UIPanel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		userName_txt = null;
		password_txt = null;
		OKBtn_sp = null;
		CloseBtn_sp = null;
		Panel_centerTips_pn = null;
	}
}
