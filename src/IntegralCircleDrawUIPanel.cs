/*
 * Binds the widgets of one view to public fields by path under mTransform in OnAwake, and sets
 * every field back to null in OnDestroy. Most fields sit under a handful of grouping children
 * (countdown, RightIntegralPanel, CenterPanel, itemPanel, IntegralBoxItem) that have no field of
 * their own. Sixteen CircleDrawItem children each contribute two effect objects, giving 32
 * separate fields rather than a collection. Every field stays null until OnAwake runs, and each
 * lookup, assignment and null-out line must be kept in step with the declarations when the prefab
 * changes.
 */
using UnityEngine;

//==========================================================
//
// IntegralCircleDrawUIPanel
//
//==========================================================

public class IntegralCircleDrawUIPanel : UI.PanelBase
{
	//===============================

		[HideInInspector]
		public UISprite		Help_sp;					// UISprite
		/// <summary>
		/// Like every field in this class, it is hidden from the Inspector and overwritten in
		/// OnAwake, so a value set in the editor does not survive.
		/// </summary>
		[HideInInspector]
		public UILabel			countdown_txt;					// UILabel
		[HideInInspector]
		public GameObject		ItemList_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UIPanel			ItemPanel_pn;					// UIPanel
		/// <summary>
		/// Sits three levels deep, under ItemPanel_pn inside ItemList_go; all three fields are
		/// looked up separately, and each depends on that nesting.
		/// </summary>
		[HideInInspector]
		public GameObject		Grid_item_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			totalCount_txt;					// UILabel
		[HideInInspector]
		public GameObject		Exchange_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			TitleLabel_txt;					// UILabel
		[HideInInspector]
		public UILabel			onceMoney_txt;					// UILabel
		[HideInInspector]
		public UILabel			tenMoney_txt;					// UILabel
		/// <summary>
		/// The two button objects are held as GameObjects; their labels once_txt and ten_txt are
		/// children of them and are held separately.
		/// </summary>
		[HideInInspector]
		public GameObject		onceBtn_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			once_txt;					// UILabel
		[HideInInspector]
		public GameObject		tenBtn_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UILabel			ten_txt;					// UILabel
		[HideInInspector]
		public UILabel			freeTime_txt;					// UILabel
		/// <summary>
		/// Parent of UIEffectCur_go and UIEffectAll_go; deactivating it also hides both of those,
		/// because Unity deactivates a whole subtree.
		/// </summary>
		[HideInInspector]
		public GameObject		SelectIcon_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffectCur_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffectAll_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		itemTable_go;					// UnityEngine.GameObject
		/// <summary>
		/// The 32 UIEffect fields from here on come in pairs, one pair per CircleDrawItem1 to
		/// CircleDrawItem16; the number in a field's name matches the number in its parent's name.
		/// Adding a seventeenth item means a new field pair, a new lookup pair and a new pair of
		/// null assignments.
		/// </summary>
		[HideInInspector]
		public GameObject		UIEffect1_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect1_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect2_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect2_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect3_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect3_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect4_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect4_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect5_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect5_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect6_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect6_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect7_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect7_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect8_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect8_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect9_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect9_hong_go;					// UnityEngine.GameObject
		/// <summary>
		/// Within a pair, the _hong_ and _cai_ members alternate in which comes first; nothing
		/// depends on that order, since each declaration and assignment is independent.
		/// </summary>
		[HideInInspector]
		public GameObject		UIEffect10_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect10_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect11_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect11_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect12_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect12_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect13_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect13_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect14_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect14_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect15_cai_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect15_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect16_hong_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		UIEffect16_cai_go;					// UnityEngine.GameObject
		/// <summary>
		/// The last three fields all sit under IntegralBoxItem, which has no field of its own.
		/// </summary>
		[HideInInspector]
		public UILabel			IntegralBox_txt;					// UILabel
		[HideInInspector]
		public GameObject		IntegralBox_go;					// UnityEngine.GameObject
		[HideInInspector]
		public GameObject		effect_go;					// UnityEngine.GameObject

	//===============================
	public override void OnAwake(GameObject viewGO)
	{
		// The base call stays first, so the base class's setup runs before the lookups below read
		// mTransform, which this class does not declare.
		base.OnAwake(viewGO);
		
		// Transform.Find returns null for a missing path, so a renamed or moved child throws
		// NullReferenceException here. An existing child that lacks the requested component leaves
		// the field null without any error.
		Help_sp						= mTransform.Find("Help_sp").GetComponent< UISprite >();
		// countdown is only a path segment with no field; moving countdown_txt to another parent
		// needs only this string changed.
		countdown_txt				= mTransform.Find("countdown/countdown_txt").GetComponent< UILabel >();
		// ItemList_go, ItemPanel_pn and Grid_item_go are found by three separate full paths rather
		// than relative to each other, so renaming RightIntegralPanel or ItemList_go means editing
		// all three strings.
		ItemList_go					= mTransform.Find("RightIntegralPanel/ItemList_go").gameObject;
		ItemPanel_pn				= mTransform.Find("RightIntegralPanel/ItemList_go/ItemPanel_pn").GetComponent< UIPanel >();
		Grid_item_go				= mTransform.Find("RightIntegralPanel/ItemList_go/ItemPanel_pn/Grid_item_go").gameObject;
		// The total label and Exchange_go share the TotalIntegral parent, which has no field of
		// its own.
		totalCount_txt				= mTransform.Find("RightIntegralPanel/TotalIntegral/totalCount_txt").GetComponent< UILabel >();
		Exchange_go					= mTransform.Find("RightIntegralPanel/TotalIntegral/Exchange_go").gameObject;
		// The eight CenterPanel lookups from here to freeTime_txt all break together if
		// CenterPanel is renamed.
		TitleLabel_txt				= mTransform.Find("CenterPanel/TitleLabel_txt").GetComponent< UILabel >();
		onceMoney_txt				= mTransform.Find("CenterPanel/onceMoney_txt").GetComponent< UILabel >();
		tenMoney_txt				= mTransform.Find("CenterPanel/tenMoney_txt").GetComponent< UILabel >();
		onceBtn_go					= mTransform.Find("CenterPanel/onceBtn_go").gameObject;
		// The label is found under its button, so it moves with the button in the hierarchy.
		once_txt					= mTransform.Find("CenterPanel/onceBtn_go/once_txt").GetComponent< UILabel >();
		tenBtn_go					= mTransform.Find("CenterPanel/tenBtn_go").gameObject;
		ten_txt						= mTransform.Find("CenterPanel/tenBtn_go/ten_txt").GetComponent< UILabel >();
		freeTime_txt				= mTransform.Find("CenterPanel/freeTime_txt").GetComponent< UILabel >();
		// SelectIcon_go and itemTable_go are siblings under itemPanel; the effect objects below
		// belong to itemTable_go's CircleDrawItem children, not to SelectIcon_go.
		SelectIcon_go				= mTransform.Find("itemPanel/SelectIcon_go").gameObject;
		UIEffectCur_go				= mTransform.Find("itemPanel/SelectIcon_go/UIEffectCur_go").gameObject;
		UIEffectAll_go				= mTransform.Find("itemPanel/SelectIcon_go/UIEffectAll_go").gameObject;
		itemTable_go				= mTransform.Find("itemPanel/itemTable_go").gameObject;
		// When copying one of these lines for a new item, both numbers in the path and the number
		// in the field name must be changed together; a mismatch binds the wrong item's effect
		// without any error.
		UIEffect1_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem1/UIEffect1_hong_go").gameObject;
		UIEffect1_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem1/UIEffect1_cai_go").gameObject;
		UIEffect2_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem2/UIEffect2_cai_go").gameObject;
		UIEffect2_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem2/UIEffect2_hong_go").gameObject;
		UIEffect3_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem3/UIEffect3_cai_go").gameObject;
		UIEffect3_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem3/UIEffect3_hong_go").gameObject;
		UIEffect4_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem4/UIEffect4_cai_go").gameObject;
		UIEffect4_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem4/UIEffect4_hong_go").gameObject;
		UIEffect5_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem5/UIEffect5_cai_go").gameObject;
		UIEffect5_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem5/UIEffect5_hong_go").gameObject;
		// From here the order of hong and cai swaps for some items; this changes nothing, since
		// each line stands alone.
		UIEffect6_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem6/UIEffect6_hong_go").gameObject;
		UIEffect6_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem6/UIEffect6_cai_go").gameObject;
		UIEffect7_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem7/UIEffect7_cai_go").gameObject;
		UIEffect7_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem7/UIEffect7_hong_go").gameObject;
		UIEffect8_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem8/UIEffect8_hong_go").gameObject;
		UIEffect8_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem8/UIEffect8_cai_go").gameObject;
		UIEffect9_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem9/UIEffect9_cai_go").gameObject;
		UIEffect9_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem9/UIEffect9_hong_go").gameObject;
		UIEffect10_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem10/UIEffect10_hong_go").gameObject;
		UIEffect10_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem10/UIEffect10_cai_go").gameObject;
		UIEffect11_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem11/UIEffect11_cai_go").gameObject;
		UIEffect11_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem11/UIEffect11_hong_go").gameObject;
		UIEffect12_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem12/UIEffect12_hong_go").gameObject;
		UIEffect12_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem12/UIEffect12_cai_go").gameObject;
		UIEffect13_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem13/UIEffect13_cai_go").gameObject;
		UIEffect13_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem13/UIEffect13_hong_go").gameObject;
		UIEffect14_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem14/UIEffect14_hong_go").gameObject;
		UIEffect14_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem14/UIEffect14_cai_go").gameObject;
		UIEffect15_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem15/UIEffect15_cai_go").gameObject;
		UIEffect15_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem15/UIEffect15_hong_go").gameObject;
		UIEffect16_hong_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem16/UIEffect16_hong_go").gameObject;
		UIEffect16_cai_go			= mTransform.Find("itemPanel/itemTable_go/CircleDrawItem16/UIEffect16_cai_go").gameObject;
		// The last three lookups share the IntegralBoxItem parent.
		IntegralBox_txt				= mTransform.Find("IntegralBoxItem/IntegralBox_txt").GetComponent< UILabel >();
		IntegralBox_go				= mTransform.Find("IntegralBoxItem/IntegralBox_go").gameObject;
		effect_go					= mTransform.Find("IntegralBoxItem/effect_go").gameObject;
	}
	//-------------------------------

	public override void OnDestroy()
	{
		// The base cleanup runs first; the fields are cleared after it.
		base.OnDestroy(); 

		// Every one of the 54 fields is set to null here, so code still holding the panel must not
		// read them after destroy.
		this.Help_sp					= null;
		this.countdown_txt				= null;
		this.ItemList_go				= null;
		this.ItemPanel_pn				= null;
		this.Grid_item_go				= null;
		this.totalCount_txt				= null;
		this.Exchange_go				= null;
		this.TitleLabel_txt				= null;
		this.onceMoney_txt				= null;
		this.tenMoney_txt				= null;
		this.onceBtn_go					= null;
		this.once_txt					= null;
		this.tenBtn_go					= null;
		this.ten_txt					= null;
		this.freeTime_txt				= null;
		this.SelectIcon_go				= null;
		this.UIEffectCur_go				= null;
		this.UIEffectAll_go				= null;
		this.itemTable_go				= null;
		// The null-outs for the effect fields follow the same per-item order as the lookups; a
		// field left out here would keep its reference after destroy.
		this.UIEffect1_hong_go			= null;
		this.UIEffect1_cai_go			= null;
		this.UIEffect2_cai_go			= null;
		this.UIEffect2_hong_go			= null;
		this.UIEffect3_cai_go			= null;
		this.UIEffect3_hong_go			= null;
		this.UIEffect4_cai_go			= null;
		this.UIEffect4_hong_go			= null;
		this.UIEffect5_cai_go			= null;
		this.UIEffect5_hong_go			= null;
		this.UIEffect6_hong_go			= null;
		this.UIEffect6_cai_go			= null;
		this.UIEffect7_cai_go			= null;
		this.UIEffect7_hong_go			= null;
		this.UIEffect8_hong_go			= null;
		this.UIEffect8_cai_go			= null;
		this.UIEffect9_cai_go			= null;
		this.UIEffect9_hong_go			= null;
		this.UIEffect10_hong_go			= null;
		this.UIEffect10_cai_go			= null;
		this.UIEffect11_cai_go			= null;
		this.UIEffect11_hong_go			= null;
		this.UIEffect12_hong_go			= null;
		this.UIEffect12_cai_go			= null;
		this.UIEffect13_cai_go			= null;
		this.UIEffect13_hong_go			= null;
		this.UIEffect14_hong_go			= null;
		this.UIEffect14_cai_go			= null;
		this.UIEffect15_cai_go			= null;
		this.UIEffect15_hong_go			= null;
		this.UIEffect16_hong_go			= null;
		this.UIEffect16_cai_go			= null;
		// The IntegralBoxItem fields are cleared last, matching their position in the
		// declarations.
		this.IntegralBox_txt			= null;
		this.IntegralBox_go				= null;
		this.effect_go					= null;
	}
}
