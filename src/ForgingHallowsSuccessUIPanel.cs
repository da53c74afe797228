/*
 * Caches the Ensure_go node and two info groups, LargeSoulJadeInfo_go and SoulJadeInfo_go, both
 * under Content. Each group pairs Front or Font widgets with Back widgets, and the second group
 * also has a Value row. OnAwake fills all eighteen fields through mTransform after base.OnAwake,
 * and OnDestroy nulls the same eighteen after base.OnDestroy, so callers must not read them once
 * the panel is gone.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 锻造武魂成功ui
/// </summary>
public class ForgingHallowsSuccessUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Ensure_go;

	/// <summary>
	/// This node is the parent of every Large* field below, so deactivating it hides all of them.
	/// </summary>
	[HideInInspector]
	public GameObject LargeSoulJadeInfo_go;

	[HideInInspector]
	public GameObject LargeSoulJadeIcon_go;

	/// <summary>
	/// LargeLevelFont_txt and LargeLevelBack_txt are separate labels under the same LevelInfo node,
	/// next to LargeSoulJadeIcon_go.
	/// </summary>
	[HideInInspector]
	public UILabel LargeLevelFont_txt;

	[HideInInspector]
	public UILabel LargeLevelBack_txt;

	[HideInInspector]
	public UILabel LargeSoulJadeName_txt;

	[HideInInspector]
	public UILabel LargeSoulJadeAttitudeFont_txt;

	[HideInInspector]
	public UILabel LargeSoulJadeAttitudeBack_txt;

	/// <summary>
	/// This node is the parent of the SoulJade* sprites and labels, which are split across the
	/// SoulJadeFront, SoulJadeBack and Value nodes.
	/// </summary>
	[HideInInspector]
	public GameObject SoulJadeInfo_go;

	[HideInInspector]
	public UISprite SoulJadeFront_sp;

	[HideInInspector]
	public UISprite SoulJadeLightingFront_sp;

	[HideInInspector]
	public UILabel SoulJadeFrontName_txt;

	[HideInInspector]
	public UISprite SoulJadeBack_sp;

	[HideInInspector]
	public UISprite SoulJadeLightingBack_sp;

	[HideInInspector]
	public UILabel SoulJadeBackName_txt;

	[HideInInspector]
	public UILabel SoulJadeValueName_txt;

	[HideInInspector]
	public UILabel SoulJadeFontValue_txt;

	[HideInInspector]
	public UILabel SoulJadeBackValue_txt;

	/// <summary>
	/// A wrong path makes Find return null and the chained call throw. That stops OnAwake and
	/// leaves every later field unset, so keep these strings in step with the prefab hierarchy.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Ensure_go = mTransform.Find("Ensure_go").gameObject;
		LargeSoulJadeInfo_go = mTransform.Find("Content/LargeSoulJadeInfo_go").gameObject;
		LargeSoulJadeIcon_go = mTransform.Find("Content/LargeSoulJadeInfo_go/LevelInfo/LargeSoulJadeIcon_go").gameObject;
		LargeLevelFont_txt = mTransform.Find("Content/LargeSoulJadeInfo_go/LevelInfo/LargeLevelFont_txt").GetComponent<UILabel>();
		LargeLevelBack_txt = mTransform.Find("Content/LargeSoulJadeInfo_go/LevelInfo/LargeLevelBack_txt").GetComponent<UILabel>();
		LargeSoulJadeName_txt = mTransform.Find("Content/LargeSoulJadeInfo_go/LargeSoulJadeAttitudeInfo/LargeSoulJadeName_txt").GetComponent<UILabel>();
		LargeSoulJadeAttitudeFont_txt = mTransform.Find("Content/LargeSoulJadeInfo_go/LargeSoulJadeAttitudeInfo/LargeSoulJadeAttitudeFont_txt").GetComponent<UILabel>();
		LargeSoulJadeAttitudeBack_txt = mTransform.Find("Content/LargeSoulJadeInfo_go/LargeSoulJadeAttitudeInfo/LargeSoulJadeAttitudeBack_txt").GetComponent<UILabel>();
		SoulJadeInfo_go = mTransform.Find("Content/SoulJadeInfo_go").gameObject;
		// Front and Back each get a sprite, a lighting sprite and a name label, looked up in the
		// same order.
		SoulJadeFront_sp = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeFront/SoulJadeFront_sp").GetComponent<UISprite>();
		SoulJadeLightingFront_sp = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeFront/SoulJadeLightingFront_sp").GetComponent<UISprite>();
		SoulJadeFrontName_txt = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeFront/SoulJadeFrontName_txt").GetComponent<UILabel>();
		SoulJadeBack_sp = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeBack/SoulJadeBack_sp").GetComponent<UISprite>();
		SoulJadeLightingBack_sp = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeBack/SoulJadeLightingBack_sp").GetComponent<UISprite>();
		SoulJadeBackName_txt = mTransform.Find("Content/SoulJadeInfo_go/SoulJadeBack/SoulJadeBackName_txt").GetComponent<UILabel>();
		// The three Value labels share the Value node, which is separate from the Front and Back
		// nodes.
		SoulJadeValueName_txt = mTransform.Find("Content/SoulJadeInfo_go/Value/SoulJadeValueName_txt").GetComponent<UILabel>();
		SoulJadeFontValue_txt = mTransform.Find("Content/SoulJadeInfo_go/Value/SoulJadeFontValue_txt").GetComponent<UILabel>();
		SoulJadeBackValue_txt = mTransform.Find("Content/SoulJadeInfo_go/Value/SoulJadeBackValue_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Ensure_go = null;
		LargeSoulJadeInfo_go = null;
		LargeSoulJadeIcon_go = null;
		LargeLevelFont_txt = null;
		LargeLevelBack_txt = null;
		LargeSoulJadeName_txt = null;
		LargeSoulJadeAttitudeFont_txt = null;
		LargeSoulJadeAttitudeBack_txt = null;
		SoulJadeInfo_go = null;
		SoulJadeFront_sp = null;
		SoulJadeLightingFront_sp = null;
		SoulJadeFrontName_txt = null;
		SoulJadeBack_sp = null;
		SoulJadeLightingBack_sp = null;
		SoulJadeBackName_txt = null;
		SoulJadeValueName_txt = null;
		SoulJadeFontValue_txt = null;
		SoulJadeBackValue_txt = null;
	}
}
