/*
 * Binds the widgets of a view split into left and right parts plus several root-level buttons and
 * labels: OnAwake finds each one by path under mTransform, and OnDestroy clears every reference.
 * No state is kept beyond these fields, so they are valid only between the two calls, and a path
 * that no longer exists throws during OnAwake.
 */
using UnityEngine;

public class GrabInterServiceUIPanel : UI.PanelBase 
{
	[HideInInspector] public UILabel rank_txt;
	/// <summary>
	/// Each of the four icon slots is a UIWidget with a sprite child named after it, and the slot
	/// and its sprite are bound as a pair.
	/// </summary>
	[HideInInspector] public UIWidget Icon1_inicon;
	[HideInInspector] public UISprite Icon1null_sp;
	[HideInInspector] public UIWidget Icon2_inicon;
	[HideInInspector] public UISprite Icon2null_sp;
	[HideInInspector] public UIWidget Icon3_inicon;
	[HideInInspector] public UISprite Icon3null_sp;
	[HideInInspector] public UIWidget Icon4_inicon;
	[HideInInspector] public UISprite Icon4null_sp;
	[HideInInspector] public UISprite areaIcon1_sp;
	[HideInInspector] public UISprite areaIcon2_sp;
	[HideInInspector] public UISprite areaIcon3_sp;
	[HideInInspector] public UISprite ChangeBtn_sp;
	[HideInInspector] public UILabel change_txt;
	[HideInInspector] public UISprite TopBtn_sp;
	[HideInInspector] public UISprite IntegralTopBtn_sp;
	[HideInInspector] public UISprite helpbtn_sp;
	[HideInInspector] public UISprite findrewardbtn_sp;
	[HideInInspector] public UILabel challcetCount_txt;
	[HideInInspector] public UILabel CrossOpenTips_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		rank_txt = mTransform.Find("left/rank_txt").GetComponent<UILabel>();
		// Icon paths run left/IconN_inicon, then left/IconN_inicon/IconNnull_sp; slot 3, for
		// example, reads left/Icon3_inicon/Icon3null_sp.
		Icon1_inicon = mTransform.Find("left/Icon1_inicon").GetComponent<UIWidget>();
		Icon1null_sp = mTransform.Find("left/Icon1_inicon/Icon1null_sp").GetComponent<UISprite>();
		Icon2_inicon = mTransform.Find("left/Icon2_inicon").GetComponent<UIWidget>();
		Icon2null_sp = mTransform.Find("left/Icon2_inicon/Icon2null_sp").GetComponent<UISprite>();
		Icon3_inicon = mTransform.Find("left/Icon3_inicon").GetComponent<UIWidget>();
		Icon3null_sp = mTransform.Find("left/Icon3_inicon/Icon3null_sp").GetComponent<UISprite>();
		Icon4_inicon = mTransform.Find("left/Icon4_inicon").GetComponent<UIWidget>();
		Icon4null_sp = mTransform.Find("left/Icon4_inicon/Icon4null_sp").GetComponent<UISprite>();
		// The three area sprites live under right, apart from the left slots, and no child nodes
		// of theirs are bound.
		areaIcon1_sp = mTransform.Find("right/areaIcon1_sp").GetComponent<UISprite>();
		areaIcon2_sp = mTransform.Find("right/areaIcon2_sp").GetComponent<UISprite>();
		areaIcon3_sp = mTransform.Find("right/areaIcon3_sp").GetComponent<UISprite>();
		// The remaining buttons and labels sit directly under the root; change_txt is the one
		// nested node, inside ChangeBtn_sp.
		ChangeBtn_sp = mTransform.Find("ChangeBtn_sp").GetComponent<UISprite>();
		change_txt = mTransform.Find("ChangeBtn_sp/change_txt").GetComponent<UILabel>();
		TopBtn_sp = mTransform.Find("TopBtn_sp").GetComponent<UISprite>();
		IntegralTopBtn_sp = mTransform.Find("IntegralTopBtn_sp").GetComponent<UISprite>();
		helpbtn_sp = mTransform.Find("helpbtn_sp").GetComponent<UISprite>();
		findrewardbtn_sp = mTransform.Find("findrewardbtn_sp").GetComponent<UISprite>();
		challcetCount_txt = mTransform.Find("challcetCount_txt").GetComponent<UILabel>();
		CrossOpenTips_txt = mTransform.Find("CrossOpenTips_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Clears every field set in OnAwake, so the two lists must be changed together when a widget
	/// is added or removed.
	/// </summary>
	public override void OnDestroy() 
	{
		base.OnDestroy();
		rank_txt = null;
		Icon1_inicon = null;
		Icon1null_sp = null;
		Icon2_inicon = null;
		Icon2null_sp = null;
		Icon3_inicon = null;
		Icon3null_sp = null;
		Icon4_inicon = null;
		Icon4null_sp = null;
		areaIcon1_sp = null;
		areaIcon2_sp = null;
		areaIcon3_sp = null;
		ChangeBtn_sp = null;
		change_txt = null;
		TopBtn_sp = null;
		IntegralTopBtn_sp = null;
		helpbtn_sp = null;
		findrewardbtn_sp = null;
		challcetCount_txt = null;
		CrossOpenTips_txt = null;
	}
}
