/*
 * Caches the widgets of a panel with a name label, five position sprites, four stat value labels
 * for ATK, DEF, HP and RES, and two arrow sprites. OnAwake finds them by fixed path after the base
 * setup, and OnDestroy clears them after the base teardown.
 */
using UnityEngine;
using UI;

public class SanGuoZhiUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel BeiDouName_txt;
	[HideInInspector]
	public UISprite starPos01_sp;
	[HideInInspector]
	public UISprite starPos02_sp;
	[HideInInspector]
	public UISprite starPos03_sp;
	[HideInInspector]
	public UISprite starPos04_sp;
	[HideInInspector]
	public UISprite starPos05_sp;
	[HideInInspector]
	public UILabel ATK_txt;
	[HideInInspector]
	public UILabel DEF_txt;
	[HideInInspector]
	public UILabel HP_txt;
	[HideInInspector]
	public UILabel RES_txt;
	[HideInInspector]
	public UISprite RightArrow_sp;
	[HideInInspector]
	public UISprite LeftArrow_sp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BeiDouName_txt = mTransform.Find("BeiDouStar/BeiDouName_txt").GetComponent<UILabel>();
		starPos01_sp = mTransform.Find("StarPos/starPos01_sp").GetComponent<UISprite>();
		starPos02_sp = mTransform.Find("StarPos/starPos02_sp").GetComponent<UISprite>();
		starPos03_sp = mTransform.Find("StarPos/starPos03_sp").GetComponent<UISprite>();
		starPos04_sp = mTransform.Find("StarPos/starPos04_sp").GetComponent<UISprite>();
		starPos05_sp = mTransform.Find("StarPos/starPos05_sp").GetComponent<UISprite>();
		// Each stat label sits one level inside a same-named node under
		// SanGuoInfo/XingHunProperty, so the label and its container can be moved or hidden
		// separately.
		ATK_txt = mTransform.Find("SanGuoInfo/XingHunProperty/ATK/ATK_txt").GetComponent<UILabel>();
		DEF_txt = mTransform.Find("SanGuoInfo/XingHunProperty/DEF/DEF_txt").GetComponent<UILabel>();
		HP_txt = mTransform.Find("SanGuoInfo/XingHunProperty/HP/HP_txt").GetComponent<UILabel>();
		RES_txt = mTransform.Find("SanGuoInfo/XingHunProperty/RES/RES_txt").GetComponent<UILabel>();
		// The arrows are fetched as UISprite, not as bare GameObjects, so each object must carry
		// that component or the field stays null.
		RightArrow_sp = mTransform.Find("RightArrow_sp").GetComponent<UISprite>();
		LeftArrow_sp = mTransform.Find("LeftArrow_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		BeiDouName_txt = null;
		starPos01_sp = null;
		starPos02_sp = null;
		starPos03_sp = null;
		starPos04_sp = null;
		starPos05_sp = null;
		ATK_txt = null;
		DEF_txt = null;
		HP_txt = null;
		RES_txt = null;
		RightArrow_sp = null;
		LeftArrow_sp = null;
	}
}
