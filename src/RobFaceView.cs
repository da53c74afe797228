/*
 * Binds the rob panel's widgets into typed fields after the base panel wakes, and clears them
 * again on teardown. OnAwake resolves the scroll view, two button sprites, a click effect and a
 * goods icon wrapper, then gathers inherited per-slot widgets into parallel arrays for layouts of
 * six, five, four and three slots. Within one size, the sprite, count label, name label,
 * background and effect arrays share an index, so slot k is entry k of all five. OnDestroy tears
 * down the icon wrapper, then the base panel, then drops every reference.
 */
using CEvent;
using UnityEngine;

public class RobFaceView : RobUIPanel
{
	public UIScrollView scrollView_sv;
	/// <summary>
	/// Unsized counterpart of the per-size arrays; OnAwake assigns neither this nor Labnums,
	/// debris_bg, LabName or debris_effects, though OnDestroy nulls them all.
	/// </summary>
	public UISprite[] debris;
	public UISprite[] debris6;
	public UISprite[] debris5;
	public UISprite[] debris4;
	public UISprite[] debris3;
	/// <summary>
	/// One container object per layout size, copied from the inherited debris_N_go members in
	/// OnAwake.
	/// </summary>
	public GameObject debris6_parent;
	public GameObject debris5_parent;
	public GameObject debris4_parent;
	public GameObject debris3_parent;
	public UILabel[] Labnums;
	public UILabel[] Labnums6;
	public UILabel[] Labnums5;
	public UILabel[] Labnums4;
	public UILabel[] Labnums3;
	public UISprite[] debris_bg;
	public UISprite[] debris6_bg;
	public UISprite[] debris5_bg;
	public UISprite[] debris4_bg;
	public UISprite[] debris3_bg;
	public UILabel[] LabName;
	public UILabel[] LabName6;
	public UILabel[] LabName5;
	public UILabel[] LabName4;
	public UILabel[] LabName3;
	public GameObject[] debris_effects;
	public GameObject[] debris6_effects;
	public GameObject[] debris5_effects;
	public GameObject[] debris4_effects;
	public GameObject[] debris3_effects;
	public UISprite btn_Compose_sp;
	public UISprite btn_OneKeyRob_sp;
	/// <summary>
	/// Wraps InsIcon_inicon as a goods icon; it is released through its own OnDestroy before the
	/// base panel is torn down.
	/// </summary>
	public InstanceIconItem InsIcon;
	public GameObject effect;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// The path is relative to this panel's transform; Find returns null for a missing child,
		// so this line would throw rather than leave the field null.
		scrollView_sv = this.mTransform.Find("ScrollView_sp/RobScrollView_pn").GetComponent<UIScrollView>();
		btn_Compose_sp = Button_Compose_go.GetComponent<UISprite>();
		btn_OneKeyRob_sp = Button_OnekeyRob_go.GetComponent<UISprite>();
		// Uses a nested child of Effect_pn rather than Effect_pn itself, so toggling this field
		// affects only that child.
		effect = Effect_pn.transform.Find("UIEffect_go/ui_huishou_xuanwo_dianji_ps").gameObject;
		InsIcon = new InstanceIconItem(InsIcon_inicon, IconType.Icon_goods);
		// Array order is slot order: element k pairs with Labnums6[k], LabName6[k], debris6_bg[k]
		// and debris6_effects[k], so reordering one array misaligns every slot.
		debris6 = new UISprite[]
		{
			Item6_1_sp,
			Item6_2_sp,
			Item6_3_sp,
			Item6_4_sp,
			Item6_5_sp,
			Item6_6_sp
		};
		debris5 = new UISprite[]
		{
			Item5_1_sp,
			Item5_2_sp,
			Item5_3_sp,
			Item5_4_sp,
			Item5_5_sp
		};
		debris4 = new UISprite[]
		{
			Item4_1_sp,
			Item4_2_sp,
			Item4_3_sp,
			Item4_4_sp
		};
		debris3 = new UISprite[]
		{
			Item3_1_sp,
			Item3_2_sp,
			Item3_3_sp
		};
		Labnums6 = new UILabel[]
		{
			Item6_01_txt,
			Item6_02_txt,
			Item6_03_txt,
			Item6_04_txt,
			Item6_05_txt,
			Item6_06_txt
		};
		Labnums5 = new UILabel[]
		{
			Item5_01_txt,
			Item5_02_txt,
			Item5_03_txt,
			Item5_04_txt,
			Item5_05_txt
		};
		Labnums4 = new UILabel[]
		{
			Item4_01_txt,
			Item4_02_txt,
			Item4_03_txt,
			Item4_04_txt
		};
		Labnums3 = new UILabel[]
		{
			Item3_01_txt,
			Item3_02_txt,
			Item3_03_txt
		};
		LabName3 = new UILabel[]
		{
			Item3_1_Name_txt,
			Item3_2_Name_txt,
			Item3_3_Name_txt
		};
		LabName4 = new UILabel[]
		{
			Item4_1_Name_txt,
			Item4_2_Name_txt,
			Item4_3_Name_txt,
			Item4_4_Name_txt
		};
		LabName5 = new UILabel[]
		{
			Item5_1_Name_txt,
			Item5_2_Name_txt,
			Item5_3_Name_txt,
			Item5_4_Name_txt,
			Item5_5_Name_txt
		};
		LabName6 = new UILabel[]
		{
			Item6_1_Name_txt,
			Item6_2_Name_txt,
			Item6_3_Name_txt,
			Item6_4_Name_txt,
			Item6_5_Name_txt,
			Item6_6_Name_txt
		};
		debris6_parent = debris_6_go;
		debris5_parent = debris_5_go;
		debris4_parent = debris_4_go;
		debris3_parent = debris_3_go;
		debris6_bg = new UISprite[]
		{
			Item6_bg1_sp,
			Item6_bg2_sp,
			Item6_bg3_sp,
			Item6_bg4_sp,
			Item6_bg5_sp,
			Item6_bg6_sp
		};
		debris5_bg = new UISprite[]
		{
			Item5_bg1_sp,
			Item5_bg2_sp,
			Item5_bg3_sp,
			Item5_bg4_sp,
			Item5_bg5_sp
		};
		debris4_bg = new UISprite[]
		{
			Item4_bg1_sp,
			Item4_bg2_sp,
			Item4_bg3_sp,
			Item4_bg4_sp
		};
		debris3_bg = new UISprite[]
		{
			Item3_bg1_sp,
			Item3_bg2_sp,
			Item3_bg3_sp
		};
		debris6_effects = new GameObject[]
		{
			UIEffect6_1_go,
			UIEffect6_2_go,
			UIEffect6_3_go,
			UIEffect6_4_go,
			UIEffect6_5_go,
			UIEffect6_6_go
		};
		debris5_effects = new GameObject[]
		{
			UIEffect5_1_go,
			UIEffect5_2_go,
			UIEffect5_3_go,
			UIEffect5_4_go,
			UIEffect5_5_go
		};
		debris4_effects = new GameObject[]
		{
			UIEffect4_1_go,
			UIEffect4_2_go,
			UIEffect4_3_go,
			UIEffect4_4_go
		};
		debris3_effects = new GameObject[]
		{
			UIEffect3_1_go,
			UIEffect3_2_go,
			UIEffect3_3_go
		};
	}
	public override void OnDestroy()
	{
		// The icon wrapper is torn down while its reference is still set; the other fields are
		// only dropped after base.OnDestroy.
		InsIcon.OnDestroy();
		InsIcon = null;
		base.OnDestroy();
		scrollView_sv = null;
		debris = null;
		debris6 = null;
		debris5 = null;
		debris4 = null;
		debris3 = null;
		debris6_parent = null;
		debris5_parent = null;
		debris4_parent = null;
		debris3_parent = null;
		Labnums = null;
		Labnums6 = null;
		Labnums5 = null;
		Labnums4 = null;
		Labnums3 = null;
		debris_bg = null;
		debris6_bg = null;
		debris5_bg = null;
		debris4_bg = null;
		debris3_bg = null;
		LabName = null;
		LabName6 = null;
		LabName5 = null;
		LabName4 = null;
		LabName3 = null;
		btn_Compose_sp = null;
		btn_OneKeyRob_sp = null;
		effect = null;
	}
}
