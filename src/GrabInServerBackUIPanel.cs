/*
 * Binds a panel's widgets by hierarchy path: OnAwake finds each child under mTransform and stores
 * its UILabel, UISprite, UIPanel, UIGrid or GameObject in a public field, and OnDestroy sets those
 * fields back to null. The class holds no state beyond these references, so other code reaches the
 * widgets only through them. The fields are valid only between OnAwake and OnDestroy, and every
 * lookup reads mTransform after the base setup has run.
 */
using UnityEngine;

public class GrabInServerBackUIPanel : UI.PanelBase 
{
	/// <summary>
	/// The fields are hidden from the Inspector because OnAwake assigns each one by path, which
	/// would overwrite any value set in the editor.
	/// </summary>
	[HideInInspector] public UILabel Countdown_txt;
	/// <summary>
	/// Parent of the seven day entries; each entry is a sprite with a NotSelected and a Selected
	/// label as children, found at Toggle_go, then the day sprite, then the label.
	/// </summary>
	[HideInInspector] public GameObject Toggle_go;
	/// <summary>
	/// All seven days, First through Seventh, follow one pattern, so adding or removing a day means
	/// changing the field, its path in OnAwake and its reset in OnDestroy together.
	/// </summary>
	[HideInInspector] public UISprite FirstDay_sp;
	[HideInInspector] public UILabel FirstNotSelected_txt;
	[HideInInspector] public UILabel FirstSelected_txt;
	[HideInInspector] public UISprite SecondDay_sp;
	[HideInInspector] public UILabel SecondNotSelected_txt;
	[HideInInspector] public UILabel SecondSelected_txt;
	[HideInInspector] public UISprite ThirdDay_sp;
	[HideInInspector] public UILabel ThirdNotSelected_txt;
	[HideInInspector] public UILabel ThirdSelected_txt;
	[HideInInspector] public UISprite FourthDay_sp;
	[HideInInspector] public UILabel FourthNotSelected_txt;
	[HideInInspector] public UILabel FourthSelected_txt;
	[HideInInspector] public UISprite FifthDay_sp;
	[HideInInspector] public UILabel FifthNotSelected_txt;
	[HideInInspector] public UILabel FifthSelected_txt;
	[HideInInspector] public UISprite SixthDay_sp;
	[HideInInspector] public UILabel SixthNotSelected_txt;
	[HideInInspector] public UILabel SixthSelected_txt;
	[HideInInspector] public UISprite SeventhDay_sp;
	[HideInInspector] public UILabel SeventhNotSelected_txt;
	[HideInInspector] public UILabel SeventhSelected_txt;
	/// <summary>
	/// Root of the main view; every field from here down is found under MainFace_go, and the three
	/// background sprites sit one level deeper under its BG child.
	/// </summary>
	[HideInInspector] public GameObject MainFace_go;
	[HideInInspector] public UISprite Main_sp;
	[HideInInspector] public UISprite LoginReward_sp;
	[HideInInspector] public UISprite OfferBack_sp;
	[HideInInspector] public UISprite Receive_sp;
	[HideInInspector] public UILabel Receive_txt;
	[HideInInspector] public UISprite Buy_sp;
	[HideInInspector] public UILabel Buy_txt;
	[HideInInspector] public UILabel OfferBack_txt;
	[HideInInspector] public UILabel OriginalPrice_txt;
	[HideInInspector] public UILabel NowPrice_txt;
	[HideInInspector] public UILabel Label_xiahuaxian_txt;
	/// <summary>
	/// The icon slots sit in two panel-and-grid pairs: three fixed children under GridLeft_grd and
	/// four under GridRight_grd, each bound by name rather than created at run time.
	/// </summary>
	[HideInInspector] public UIPanel PanelIconLeft_pn;
	[HideInInspector] public UIGrid GridLeft_grd;
	[HideInInspector] public GameObject LeftIcon1_go;
	[HideInInspector] public GameObject LeftIcon2_go;
	[HideInInspector] public GameObject LeftIcon3_go;
	[HideInInspector] public UIPanel PanelIconRight_pn;
	[HideInInspector] public UIGrid GridRight_grd;
	[HideInInspector] public GameObject RightIcon1_go;
	[HideInInspector] public GameObject RightIcon2_go;
	[HideInInspector] public GameObject RightIcon3_go;
	[HideInInspector] public GameObject RightIcon4_go;

	/// <summary>
	/// Transform.Find returns null for a missing path, so the .gameObject or GetComponent call on
	/// that line throws and every field after it stays unassigned; a node that exists but lacks the
	/// component gives null instead of throwing.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// Base setup runs first; every lookup below reads mTransform.
		base.OnAwake(viewGO);
		// Paths are relative to mTransform and made of slash-separated child names, e.g.
		// Countdown/Countdown_txt finds Countdown_txt under the child Countdown.
		Countdown_txt = mTransform.Find("Countdown/Countdown_txt").GetComponent<UILabel>();
		Toggle_go = mTransform.Find("Toggle_go").gameObject;
		// Each day's sprite is looked up before its two labels, and each label path is the sprite
		// path plus one more segment.
		FirstDay_sp = mTransform.Find("Toggle_go/FirstDay_sp").GetComponent<UISprite>();
		FirstNotSelected_txt = mTransform.Find("Toggle_go/FirstDay_sp/FirstNotSelected_txt").GetComponent<UILabel>();
		FirstSelected_txt = mTransform.Find("Toggle_go/FirstDay_sp/FirstSelected_txt").GetComponent<UILabel>();
		SecondDay_sp = mTransform.Find("Toggle_go/SecondDay_sp").GetComponent<UISprite>();
		SecondNotSelected_txt = mTransform.Find("Toggle_go/SecondDay_sp/SecondNotSelected_txt").GetComponent<UILabel>();
		SecondSelected_txt = mTransform.Find("Toggle_go/SecondDay_sp/SecondSelected_txt").GetComponent<UILabel>();
		ThirdDay_sp = mTransform.Find("Toggle_go/ThirdDay_sp").GetComponent<UISprite>();
		ThirdNotSelected_txt = mTransform.Find("Toggle_go/ThirdDay_sp/ThirdNotSelected_txt").GetComponent<UILabel>();
		ThirdSelected_txt = mTransform.Find("Toggle_go/ThirdDay_sp/ThirdSelected_txt").GetComponent<UILabel>();
		FourthDay_sp = mTransform.Find("Toggle_go/FourthDay_sp").GetComponent<UISprite>();
		FourthNotSelected_txt = mTransform.Find("Toggle_go/FourthDay_sp/FourthNotSelected_txt").GetComponent<UILabel>();
		FourthSelected_txt = mTransform.Find("Toggle_go/FourthDay_sp/FourthSelected_txt").GetComponent<UILabel>();
		FifthDay_sp = mTransform.Find("Toggle_go/FifthDay_sp").GetComponent<UISprite>();
		FifthNotSelected_txt = mTransform.Find("Toggle_go/FifthDay_sp/FifthNotSelected_txt").GetComponent<UILabel>();
		FifthSelected_txt = mTransform.Find("Toggle_go/FifthDay_sp/FifthSelected_txt").GetComponent<UILabel>();
		SixthDay_sp = mTransform.Find("Toggle_go/SixthDay_sp").GetComponent<UISprite>();
		SixthNotSelected_txt = mTransform.Find("Toggle_go/SixthDay_sp/SixthNotSelected_txt").GetComponent<UILabel>();
		SixthSelected_txt = mTransform.Find("Toggle_go/SixthDay_sp/SixthSelected_txt").GetComponent<UILabel>();
		SeventhDay_sp = mTransform.Find("Toggle_go/SeventhDay_sp").GetComponent<UISprite>();
		SeventhNotSelected_txt = mTransform.Find("Toggle_go/SeventhDay_sp/SeventhNotSelected_txt").GetComponent<UILabel>();
		SeventhSelected_txt = mTransform.Find("Toggle_go/SeventhDay_sp/SeventhSelected_txt").GetComponent<UILabel>();
		// MainFace_go is stored as the GameObject itself, not a component on it.
		MainFace_go = mTransform.Find("MainFace_go").gameObject;
		Main_sp = mTransform.Find("MainFace_go/BG/Main_sp").GetComponent<UISprite>();
		LoginReward_sp = mTransform.Find("MainFace_go/BG/LoginReward_sp").GetComponent<UISprite>();
		OfferBack_sp = mTransform.Find("MainFace_go/BG/OfferBack_sp").GetComponent<UISprite>();
		Receive_sp = mTransform.Find("MainFace_go/Receive_sp").GetComponent<UISprite>();
		Receive_txt = mTransform.Find("MainFace_go/Receive_sp/Receive_txt").GetComponent<UILabel>();
		Buy_sp = mTransform.Find("MainFace_go/Buy_sp").GetComponent<UISprite>();
		Buy_txt = mTransform.Find("MainFace_go/Buy_sp/Buy_txt").GetComponent<UILabel>();
		OfferBack_txt = mTransform.Find("MainFace_go/OfferBack_txt").GetComponent<UILabel>();
		OriginalPrice_txt = mTransform.Find("MainFace_go/OriginalPrice_txt").GetComponent<UILabel>();
		NowPrice_txt = mTransform.Find("MainFace_go/NowPrice_txt").GetComponent<UILabel>();
		Label_xiahuaxian_txt = mTransform.Find("MainFace_go/Label_xiahuaxian_txt").GetComponent<UILabel>();
		// The left panel and its grid are bound before the icons inside them, and the icons are
		// stored as bare GameObjects.
		PanelIconLeft_pn = mTransform.Find("MainFace_go/PanelIconLeft_pn").GetComponent<UIPanel>();
		GridLeft_grd = mTransform.Find("MainFace_go/PanelIconLeft_pn/GridLeft_grd").GetComponent<UIGrid>();
		LeftIcon1_go = mTransform.Find("MainFace_go/PanelIconLeft_pn/GridLeft_grd/LeftIcon1_go").gameObject;
		LeftIcon2_go = mTransform.Find("MainFace_go/PanelIconLeft_pn/GridLeft_grd/LeftIcon2_go").gameObject;
		LeftIcon3_go = mTransform.Find("MainFace_go/PanelIconLeft_pn/GridLeft_grd/LeftIcon3_go").gameObject;
		PanelIconRight_pn = mTransform.Find("MainFace_go/PanelIconRight_pn").GetComponent<UIPanel>();
		GridRight_grd = mTransform.Find("MainFace_go/PanelIconRight_pn/GridRight_grd").GetComponent<UIGrid>();
		RightIcon1_go = mTransform.Find("MainFace_go/PanelIconRight_pn/GridRight_grd/RightIcon1_go").gameObject;
		RightIcon2_go = mTransform.Find("MainFace_go/PanelIconRight_pn/GridRight_grd/RightIcon2_go").gameObject;
		RightIcon3_go = mTransform.Find("MainFace_go/PanelIconRight_pn/GridRight_grd/RightIcon3_go").gameObject;
		RightIcon4_go = mTransform.Find("MainFace_go/PanelIconRight_pn/GridRight_grd/RightIcon4_go").gameObject;
	}

	/// <summary>
	/// Base teardown first, then each widget reference is set to null so the panel keeps no link to
	/// the destroyed hierarchy.
	/// </summary>
	public override void OnDestroy() 
	{
		base.OnDestroy();
		// Code that reads these fields after this point gets null, so the panel must not be used
		// once it has been destroyed.
		Countdown_txt = null;
		Toggle_go = null;
		FirstDay_sp = null;
		FirstNotSelected_txt = null;
		FirstSelected_txt = null;
		SecondDay_sp = null;
		SecondNotSelected_txt = null;
		SecondSelected_txt = null;
		ThirdDay_sp = null;
		ThirdNotSelected_txt = null;
		ThirdSelected_txt = null;
		FourthDay_sp = null;
		FourthNotSelected_txt = null;
		FourthSelected_txt = null;
		FifthDay_sp = null;
		FifthNotSelected_txt = null;
		FifthSelected_txt = null;
		SixthDay_sp = null;
		SixthNotSelected_txt = null;
		SixthSelected_txt = null;
		SeventhDay_sp = null;
		SeventhNotSelected_txt = null;
		SeventhSelected_txt = null;
		// References are cleared in the same order they were assigned; the order carries no
		// meaning, only that every field set in OnAwake is covered here.
		MainFace_go = null;
		Main_sp = null;
		LoginReward_sp = null;
		OfferBack_sp = null;
		Receive_sp = null;
		Receive_txt = null;
		Buy_sp = null;
		Buy_txt = null;
		OfferBack_txt = null;
		OriginalPrice_txt = null;
		NowPrice_txt = null;
		Label_xiahuaxian_txt = null;
		PanelIconLeft_pn = null;
		GridLeft_grd = null;
		LeftIcon1_go = null;
		LeftIcon2_go = null;
		LeftIcon3_go = null;
		PanelIconRight_pn = null;
		GridRight_grd = null;
		RightIcon1_go = null;
		RightIcon2_go = null;
		RightIcon3_go = null;
		RightIcon4_go = null;
	}
}
