/*
 * Caches seven label and sprite components of the view by child path once base.OnAwake has run,
 * and clears them after base.OnDestroy. Other code sets the text and sprites through the public
 * fields between those two calls.
 */
using UnityEngine;
using UI;

public class UnionInfoPanel : UI.PanelBase {
	[HideInInspector]
	public UISprite Sprite_Bace_sp;
	[HideInInspector]
	public UILabel UnionName_txt;
	[HideInInspector]
	public UILabel DeaconName_txt;
	[HideInInspector]
	public UILabel Info_txt;
	[HideInInspector]
	public UISprite icon_sp;
	[HideInInspector]
	public UILabel Rank_txt;
	[HideInInspector]
	public UILabel Peopson_txt;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		Sprite_Bace_sp = mTransform.Find("Sprite_Bace_sp").GetComponent<UISprite>();
		UnionName_txt = mTransform.Find("UnionName_txt").GetComponent<UILabel>();
		DeaconName_txt = mTransform.Find("DeaconName_txt").GetComponent<UILabel>();
		Info_txt = mTransform.Find("Info_txt").GetComponent<UILabel>();
		icon_sp = mTransform.Find("icon_sp").GetComponent<UISprite>();
		// Rank_txt and Peopson_txt are nested under the nodes RankLable and PeopsonLable, which
		// get no field. Those segment names have to match the hierarchy character for character.
		Rank_txt = mTransform.Find("RankLable/Rank_txt").GetComponent<UILabel>();
		Peopson_txt = mTransform.Find("PeopsonLable/Peopson_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		Sprite_Bace_sp = null;
		UnionName_txt = null;
		DeaconName_txt = null;
		Info_txt = null;
		icon_sp = null;
		Rank_txt = null;
		Peopson_txt = null;
	}
}
