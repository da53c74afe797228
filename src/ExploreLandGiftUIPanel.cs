/*
 * Resolves the references of a small panel from child paths when it wakes and clears them on
 * destroy. It holds a background with an effect child, an ensure button and five text labels.
 */
using UnityEngine;

public class ExploreLandGiftUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public GameObject Ensure_go;
	[UnityEngine.HideInInspector]
	public UILabel LayerOld_txt;
	[UnityEngine.HideInInspector]
	public UILabel LastWeekLayer_txt;
	[UnityEngine.HideInInspector]
	public UILabel GiftDes_txt;
	[UnityEngine.HideInInspector]
	public UILabel Difficulty_txt;
	[UnityEngine.HideInInspector]
	public UILabel ShowMultiple_txt;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BG_go = mTransform.Find("BG_go").gameObject;
		// UIEffect_go is found under BG_go, so deactivating or moving that background also affects
		// the effect.
		UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
		Ensure_go = mTransform.Find("Ensure_go").gameObject;
		LayerOld_txt = mTransform.Find("LayerOld_txt").GetComponent<UILabel>();
		LastWeekLayer_txt = mTransform.Find("LastWeekLayer_txt").GetComponent<UILabel>();
		GiftDes_txt = mTransform.Find("GiftDes_txt").GetComponent<UILabel>();
		Difficulty_txt = mTransform.Find("Difficulty_txt").GetComponent<UILabel>();
		ShowMultiple_txt = mTransform.Find("ShowMultiple_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Fields are cleared after base.OnDestroy, so the base teardown still sees them set.
		BG_go = null;
		UIEffect_go = null;
		Ensure_go = null;
		LayerOld_txt = null;
		LastWeekLayer_txt = null;
		GiftDes_txt = null;
		Difficulty_txt = null;
		ShowMultiple_txt = null;

	}

}
