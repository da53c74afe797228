/*
 * Caches the panel's UI widgets in OnAwake by finding fixed child paths under mTransform, and
 * clears every cached reference in OnDestroy.
 */
using UnityEngine;
using UI;
public class TeamReinInfoUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public UILabel curRein01_txt;
	[HideInInspector]
	public UILabel curRein02_txt;
	[HideInInspector]
	public UILabel curRein03_txt;
	[HideInInspector]
	public UILabel curRein04_txt;
	[HideInInspector]
	public UISprite Sprite_bgDown_sp;
	[HideInInspector]
	public UILabel ReinAddInfo_txt;
	[HideInInspector]
	public UIPanel Panel_close_pn;
	[HideInInspector]
	public GameObject Close_go;
	/// <summary>
	/// The lookups run after base.OnAwake. Each path is relative to mTransform, and Find returns
	/// null for a missing node, so the chained GetComponent call would then throw. Renaming a node
	/// in the view needs the matching path changed here.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>();
		curRein01_txt = mTransform.Find("Info_pn/ReinInfoGO/curRein01_txt").GetComponent<UILabel>();
		curRein02_txt = mTransform.Find("Info_pn/ReinInfoGO/curRein02_txt").GetComponent<UILabel>();
		curRein03_txt = mTransform.Find("Info_pn/ReinInfoGO/curRein03_txt").GetComponent<UILabel>();
		curRein04_txt = mTransform.Find("Info_pn/ReinInfoGO/curRein04_txt").GetComponent<UILabel>();
		Sprite_bgDown_sp = mTransform.Find("Info_pn/ReinInfoGo/Sprite_bgDown_sp").GetComponent<UISprite>();
		ReinAddInfo_txt = mTransform.Find("Info_pn/ReinInfoGo/ReinAddInfo_txt").GetComponent<UILabel>();
		Panel_close_pn = mTransform.Find("Panel_close_pn").GetComponent<UIPanel>();
		// Only the GameObject is kept here, not a component.
		Close_go = mTransform.Find("Panel_close_pn/Close_go").gameObject;
	}
	/// <summary>
	/// base.OnDestroy runs first, then each field is set to null so the panel keeps no widget
	/// references after teardown.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Info_pn = null;
		curRein01_txt = null;
		curRein02_txt = null;
		curRein03_txt = null;
		curRein04_txt = null;
		Sprite_bgDown_sp = null;
		ReinAddInfo_txt = null;
		Panel_close_pn = null;
		Close_go = null;
	}
}
