/*
 * Caches the check-in gift dialog's widgets. Most come from direct children of the view's
 * transform, but the two button labels are found by a path through their button, and OnDestroy
 * clears all eight references after the base teardown.
 */
using UnityEngine;
using UI;

/// <summary>
/// Check-in gift dialog view: the tip and ingot texts, the gift icon, and the OK, cancel and close
/// buttons with their labels.
/// </summary>
public class CheckInGiftDialogUIPanel : UI.PanelBase {
	[HideInInspector]
	public UILabel Label_centerTips_txt;
	[HideInInspector]
	public UILabel Label_yuanbao_txt;
	[HideInInspector]
	public GameObject Icon_go;
	[HideInInspector]
	public UISprite OKBtn_sp;
	[HideInInspector]
	public UILabel OKLabel_txt;
	[HideInInspector]
	public UISprite CancelBtn_sp;
	[HideInInspector]
	public UILabel CancelLabel_txt;
	[HideInInspector]
	public UISprite CloseBtn_sp;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		Label_centerTips_txt = mTransform.Find("Label_centerTips_txt").GetComponent<UILabel>();
		Label_yuanbao_txt = mTransform.Find("Label_yuanbao_txt").GetComponent<UILabel>();
		Icon_go = mTransform.Find("Icon_go").gameObject;
		OKBtn_sp = mTransform.Find("OKBtn_sp").GetComponent<UISprite>();
		// The slash path looks inside OKBtn_sp, so the label must stay a child of that button;
		// anywhere else, Find returns null and GetComponent throws.
		OKLabel_txt = mTransform.Find("OKBtn_sp/OKLabel_txt").GetComponent<UILabel>();
		CancelBtn_sp = mTransform.Find("CancelBtn_sp").GetComponent<UISprite>();
		CancelLabel_txt = mTransform.Find("CancelBtn_sp/CancelLabel_txt").GetComponent<UILabel>();
		CloseBtn_sp = mTransform.Find("CloseBtn_sp").GetComponent<UISprite>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		Label_centerTips_txt = null;
		Label_yuanbao_txt = null;
		Icon_go = null;
		OKBtn_sp = null;
		OKLabel_txt = null;
		CancelBtn_sp = null;
		CancelLabel_txt = null;
		CloseBtn_sp = null;
	}
}
