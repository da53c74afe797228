/*
 * Caches a title label, a close sprite and a UIPanel with a text label nested in it after
 * base.OnAwake, and releases all four after base.OnDestroy.
 */
using UnityEngine;
using UI;

public class UserAgreementsUIPanel : UI.PanelBase {
	[HideInInspector]
	public UILabel UserAgr_txt;
	[HideInInspector]
	public UISprite close_sp;
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public UILabel Info_txt;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		UserAgr_txt = mTransform.Find("BG/UserAgr_txt").GetComponent<UILabel>();
		close_sp = mTransform.Find("close_sp").GetComponent<UISprite>();
		Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>();
		// Info_txt is looked up under Info_pn, so renaming or moving that UIPanel node breaks both
		// lookups.
		Info_txt = mTransform.Find("Info_pn/Info_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		UserAgr_txt = null;
		close_sp = null;
		Info_pn = null;
		Info_txt = null;
	}
}
