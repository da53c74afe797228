/*
 * Binds the widgets of one view to public fields by path in OnAwake and sets all 28 fields back to
 * null in OnDestroy. Six item objects sit under Grid_go. Six matching down groups, each with one
 * value label and one tip object, sit under GridBg_go, a sibling of Grid_go rather than its child.
 * The only link between item n and down group n is the shared number in their names. Nothing may
 * read the fields before OnAwake has run or after OnDestroy.
 */
using UnityEngine;

//==========================================================
//
// IntegralExchangeUIPanel
//
//==========================================================

public class IntegralExchangeUIPanel : UI.PanelBase
{
	//===============================

		[HideInInspector]
		public UILabel			totalValue_txt;					// UILabel
		/// <summary>
		/// Like every field in this class, it is hidden from the Inspector and overwritten in
		/// OnAwake.
		/// </summary>
		[HideInInspector]
		public GameObject		Grid_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item1_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item2_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item3_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item4_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item5_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		item6_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		GridBg_go;					// UnityEngine.GameObject
		/// <summary>
		/// For each n from 1 to 6, downn_go holds valuen_txt and tipn_go as children; all three are
		/// held as separate fields.
		/// </summary>
		[HideInInspector]
		public GameObject		down1_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value1_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip1_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		down2_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value2_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip2_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		down3_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value3_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip3_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		down4_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value4_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip4_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		down5_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value5_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip5_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		down6_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			value6_txt;					// UILabel
		[HideInInspector]
		public GameObject		tip6_go;					// UnityEngine.GameObject
		/// <summary>
		/// CloseSp_go is the only field found directly under the root rather than under Obj_Bg.
		/// </summary>
		[HideInInspector]
		public GameObject		CloseSp_go;					// UnityEngine.GameObject

	//===============================
	public override void OnAwake(GameObject viewGO)
	{
		// The base call stays first, so the base class's setup runs before the lookups below read
		// mTransform.
		base.OnAwake(viewGO);
		
		// Transform.Find returns null for a missing path, so a renamed child throws
		// NullReferenceException here. An existing child that lacks a UILabel leaves the field
		// null without any error.
		totalValue_txt				= mTransform.Find("Obj_Bg/Sprite/totalValue_txt").GetComponent< UILabel >();
		Grid_go						= mTransform.Find("Obj_Bg/Grid_go").gameObject;
		// The six items are found by explicit names, not by iterating Grid_go's children, so a
		// seventh child under Grid_go is ignored unless a field and lookup are added.
		item1_go					= mTransform.Find("Obj_Bg/Grid_go/item1_go").gameObject;
		item2_go					= mTransform.Find("Obj_Bg/Grid_go/item2_go").gameObject;
		item3_go					= mTransform.Find("Obj_Bg/Grid_go/item3_go").gameObject;
		item4_go					= mTransform.Find("Obj_Bg/Grid_go/item4_go").gameObject;
		item5_go					= mTransform.Find("Obj_Bg/Grid_go/item5_go").gameObject;
		item6_go					= mTransform.Find("Obj_Bg/Grid_go/item6_go").gameObject;
		GridBg_go					= mTransform.Find("Obj_Bg/GridBg_go").gameObject;
		// Each value and tip lookup repeats its down group's full path, so moving one down group
		// means editing three strings.
		down1_go					= mTransform.Find("Obj_Bg/GridBg_go/down1_go").gameObject;
		value1_txt					= mTransform.Find("Obj_Bg/GridBg_go/down1_go/value1_txt").GetComponent< UILabel >();
		tip1_go						= mTransform.Find("Obj_Bg/GridBg_go/down1_go/tip1_go").gameObject;
		down2_go					= mTransform.Find("Obj_Bg/GridBg_go/down2_go").gameObject;
		value2_txt					= mTransform.Find("Obj_Bg/GridBg_go/down2_go/value2_txt").GetComponent< UILabel >();
		tip2_go						= mTransform.Find("Obj_Bg/GridBg_go/down2_go/tip2_go").gameObject;
		down3_go					= mTransform.Find("Obj_Bg/GridBg_go/down3_go").gameObject;
		value3_txt					= mTransform.Find("Obj_Bg/GridBg_go/down3_go/value3_txt").GetComponent< UILabel >();
		tip3_go						= mTransform.Find("Obj_Bg/GridBg_go/down3_go/tip3_go").gameObject;
		down4_go					= mTransform.Find("Obj_Bg/GridBg_go/down4_go").gameObject;
		value4_txt					= mTransform.Find("Obj_Bg/GridBg_go/down4_go/value4_txt").GetComponent< UILabel >();
		tip4_go						= mTransform.Find("Obj_Bg/GridBg_go/down4_go/tip4_go").gameObject;
		down5_go					= mTransform.Find("Obj_Bg/GridBg_go/down5_go").gameObject;
		value5_txt					= mTransform.Find("Obj_Bg/GridBg_go/down5_go/value5_txt").GetComponent< UILabel >();
		tip5_go						= mTransform.Find("Obj_Bg/GridBg_go/down5_go/tip5_go").gameObject;
		down6_go					= mTransform.Find("Obj_Bg/GridBg_go/down6_go").gameObject;
		value6_txt					= mTransform.Find("Obj_Bg/GridBg_go/down6_go/value6_txt").GetComponent< UILabel >();
		tip6_go						= mTransform.Find("Obj_Bg/GridBg_go/down6_go/tip6_go").gameObject;
		// Found at the root, so moving it under Obj_Bg would need this path changed.
		CloseSp_go					= mTransform.Find("CloseSp_go").gameObject;
	}
	//-------------------------------

	public override void OnDestroy()
	{
		// The base cleanup runs first; the fields are cleared after it.
		base.OnDestroy(); 

		// From here on every field is null, so code still holding the panel must not read them.
		this.totalValue_txt				= null;
		this.Grid_go					= null;
		this.item1_go					= null;
		this.item2_go					= null;
		this.item3_go					= null;
		this.item4_go					= null;
		this.item5_go					= null;
		this.item6_go					= null;
		this.GridBg_go					= null;
		this.down1_go					= null;
		this.value1_txt					= null;
		this.tip1_go					= null;
		this.down2_go					= null;
		this.value2_txt					= null;
		this.tip2_go					= null;
		this.down3_go					= null;
		this.value3_txt					= null;
		this.tip3_go					= null;
		this.down4_go					= null;
		this.value4_txt					= null;
		this.tip4_go					= null;
		this.down5_go					= null;
		this.value5_txt					= null;
		this.tip5_go					= null;
		this.down6_go					= null;
		this.value6_txt					= null;
		this.tip6_go					= null;
		this.CloseSp_go					= null;
	}
}
