/*
 * Binds the widgets of one view to public fields by path in OnAwake: a title label, two sprites,
 * and three icon widgets that each have a quantity label as a child. OnDestroy sets all nine back
 * to null. The fields stay null until OnAwake runs.
 */
using UnityEngine;

//==========================================================
//
// JiangLiNeiRongUIPanel
//
//==========================================================

public class JiangLiNeiRongUIPanel : UI.PanelBase
{
	//===============================

		[HideInInspector]
		public UILabel			BiaoTi_txt;					// UILabel
		/// <summary>
		/// Like every field in this class, it is hidden from the Inspector and overwritten in
		/// OnAwake.
		/// </summary>
		[HideInInspector]
		public UISprite		Btn_guanBi_sp;					// UISprite
		/// <summary>
		/// Held as UIWidget rather than a more specific type, so GetComponent accepts any component
		/// derived from UIWidget.
		/// </summary>
		[HideInInspector]
		public UIWidget		InsIcon_1_inicon;					// UIWidget
		[HideInInspector]
		public UILabel			shuLiang_1_txt;					// UILabel
		[HideInInspector]
		public UIWidget		InsIcon_2_inicon;					// UIWidget
		[HideInInspector]
		public UILabel			shuLiang_2_txt;					// UILabel
		[HideInInspector]
		public UIWidget		InsIcon_3_inicon;					// UIWidget
		[HideInInspector]
		public UILabel			shuLiang_3_txt;					// UILabel
		[HideInInspector]
		public UISprite		Btn_Close_sp;					// UISprite

	//===============================
	public override void OnAwake(GameObject viewGO)
	{
		// The base call stays first, so the base class's setup runs before the lookups read
		// mTransform.
		base.OnAwake(viewGO);
		
		// Transform.Find returns null for a missing path, so a renamed child throws
		// NullReferenceException here. An existing child without the requested component leaves
		// the field null without any error.
		BiaoTi_txt					= mTransform.Find("bg/BiaoTi_txt").GetComponent< UILabel >();
		Btn_guanBi_sp				= mTransform.Find("Btn_guanBi_sp").GetComponent< UISprite >();
		InsIcon_1_inicon			= mTransform.Find("InsIcon_1_inicon").GetComponent< UIWidget >();
		// Each quantity label is found under its icon, so the numbers in the two names must match.
		shuLiang_1_txt				= mTransform.Find("InsIcon_1_inicon/shuLiang_1_txt").GetComponent< UILabel >();
		InsIcon_2_inicon			= mTransform.Find("InsIcon_2_inicon").GetComponent< UIWidget >();
		shuLiang_2_txt				= mTransform.Find("InsIcon_2_inicon/shuLiang_2_txt").GetComponent< UILabel >();
		InsIcon_3_inicon			= mTransform.Find("InsIcon_3_inicon").GetComponent< UIWidget >();
		shuLiang_3_txt				= mTransform.Find("InsIcon_3_inicon/shuLiang_3_txt").GetComponent< UILabel >();
		Btn_Close_sp				= mTransform.Find("Btn_Close_sp").GetComponent< UISprite >();
	}
	//-------------------------------

	public override void OnDestroy()
	{
		// The base cleanup runs first; the fields are cleared after it.
		base.OnDestroy(); 

		this.BiaoTi_txt					= null;
		this.Btn_guanBi_sp				= null;
		this.InsIcon_1_inicon			= null;
		this.shuLiang_1_txt				= null;
		this.InsIcon_2_inicon			= null;
		this.shuLiang_2_txt				= null;
		this.InsIcon_3_inicon			= null;
		this.shuLiang_3_txt				= null;
		this.Btn_Close_sp				= null;
	}
}
