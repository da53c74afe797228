/*
 * Caches a UISlider together with its foreground sprite, thumb sprite and percent label after
 * base.OnAwake, and clears all four after base.OnDestroy.
 */
using UnityEngine;
using UI;

public class UpdatePanel : UI.PanelBase {
	[HideInInspector]
	public UISlider ProgressBar_sdr;
	[HideInInspector]
	public UISprite ForeGround_sp;
	[HideInInspector]
	public UISprite Thumb_sp;
	[HideInInspector]
	public UILabel Percent_txt;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		ProgressBar_sdr = mTransform.Find("ProgressBar_sdr").GetComponent<UISlider>();
		ForeGround_sp = mTransform.Find("ProgressBar_sdr/ForeGround_sp").GetComponent<UISprite>();
		// The thumb sprite sits on a node named Thumb that is nested in another node named Thumb;
		// the field name does not appear anywhere in this path.
		Thumb_sp = mTransform.Find("ProgressBar_sdr/Thumb/Thumb").GetComponent<UISprite>();
		Percent_txt = mTransform.Find("ProgressBar_sdr/Percent_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		ProgressBar_sdr = null;
		ForeGround_sp = null;
		Thumb_sp = null;
		Percent_txt = null;
	}
}
