/*
 * Looks up one sprite, tiShiTips_sp, in OnAwake and sets it to null in OnDestroy.
 */
using UnityEngine;

public class YouJianTanChuangUIPanel : UI.PanelBase {
	[HideInInspector]
	public UISprite tiShiTips_sp;
	public override void OnAwake (GameObject viewGO) {
		base.OnAwake(viewGO);
		tiShiTips_sp=mTransform.Find("tiShiTips_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy () {
		base.OnDestroy();
		tiShiTips_sp=null;
	}
}
