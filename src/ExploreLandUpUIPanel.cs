/*
 * Resolves a background, its effect child, an ensure button and a reward label by path when the
 * panel wakes. On destroy, it clears those four references after the base teardown has run.
 */
using UnityEngine;

public class ExploreLandUpUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public GameObject Ensure_go;
	[UnityEngine.HideInInspector]
	public UILabel RewardStr_txt;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BG_go = mTransform.Find("BG_go").gameObject;
		UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
		Ensure_go = mTransform.Find("Ensure_go").gameObject;
		RewardStr_txt = mTransform.Find("RewardStr_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		BG_go = null;
		UIEffect_go = null;
		Ensure_go = null;
		RewardStr_txt = null;

	}

}
