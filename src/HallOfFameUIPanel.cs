// Auto Generated * please do not modified it!
using UnityEngine;
/// <summary>
/// Caches the widgets of a panel built from seven numbered hero slots of identical shape, plus
/// bg_go with its three sprites, power_txt, VipGift_sp with its label, Division_go and
/// FinishEffect_go.
/// </summary>
public class HallOfFameUIPanel : UI.PanelBase
{
	/// <summary>
	/// All fields are hidden from the Inspector and assigned only in OnAwake, so a value set on the
	/// prefab in the editor is overwritten there.
	/// </summary>
	[HideInInspector]
	public GameObject bg_go;
	[HideInInspector]
	public UISprite help_sp;
	[HideInInspector]
	public UISprite input_sp;
	[HideInInspector]
	public UISprite goods_sp;
	/// <summary>
	/// power_txt sits under a power node that has no field of its own.
	/// </summary>
	[HideInInspector]
	public UILabel power_txt;
	[HideInInspector]
	public UISprite VipGift_sp;
	[HideInInspector]
	public UILabel VipGift_txt;
	/// <summary>
	/// heros_go is the parent of all seven slots and of Division_go, so deactivating it in Unity
	/// deactivates every slot together.
	/// </summary>
	[HideInInspector]
	public GameObject heros_go;
	/// <summary>
	/// Slot n is hero{n}_go with a child herolable{n}_go. rank{n}_txt and name{n}_txt sit directly
	/// under the label node, and num{n}_txt sits one level deeper under numlable{n}, which has no
	/// field. For n = 1 that path is heros_go/hero1_go/herolable1_go/numlable1/num1_txt.
	/// </summary>
	[HideInInspector]
	public GameObject hero1_go;
	[HideInInspector]
	public GameObject herolable1_go;
	[HideInInspector]
	public UILabel rank1_txt;
	[HideInInspector]
	public UILabel name1_txt;
	[HideInInspector]
	public UILabel num1_txt;
	/// <summary>
	/// Slot 2 repeats the slot 1 layout with the digit 2 in every node name. Code that walks the
	/// slots by number depends on names and fields staying in step.
	/// </summary>
	[HideInInspector]
	public GameObject hero2_go;
	[HideInInspector]
	public GameObject herolable2_go;
	[HideInInspector]
	public UILabel rank2_txt;
	[HideInInspector]
	public UILabel name2_txt;
	[HideInInspector]
	public UILabel num2_txt;
	[HideInInspector]
	public GameObject hero3_go;
	[HideInInspector]
	public GameObject herolable3_go;
	[HideInInspector]
	public UILabel rank3_txt;
	[HideInInspector]
	public UILabel name3_txt;
	[HideInInspector]
	public UILabel num3_txt;
	[HideInInspector]
	public GameObject hero4_go;
	[HideInInspector]
	public GameObject herolable4_go;
	[HideInInspector]
	public UILabel rank4_txt;
	[HideInInspector]
	public UILabel name4_txt;
	[HideInInspector]
	public UILabel num4_txt;
	[HideInInspector]
	public GameObject hero5_go;
	[HideInInspector]
	public GameObject herolable5_go;
	[HideInInspector]
	public UILabel rank5_txt;
	[HideInInspector]
	public UILabel name5_txt;
	[HideInInspector]
	public UILabel num5_txt;
	[HideInInspector]
	public GameObject hero6_go;
	[HideInInspector]
	public GameObject herolable6_go;
	[HideInInspector]
	public UILabel rank6_txt;
	[HideInInspector]
	public UILabel name6_txt;
	[HideInInspector]
	public UILabel num6_txt;
	[HideInInspector]
	public GameObject hero7_go;
	[HideInInspector]
	public GameObject herolable7_go;
	[HideInInspector]
	public UILabel rank7_txt;
	[HideInInspector]
	public UILabel name7_txt;
	[HideInInspector]
	public UILabel num7_txt;
	/// <summary>
	/// Division_go is a direct child of heros_go, placed beside the slots rather than inside any of
	/// them.
	/// </summary>
	[HideInInspector]
	public GameObject Division_go;
	/// <summary>
	/// FinishEffect_go hangs off the panel root, outside heros_go.
	/// </summary>
	[HideInInspector]
	public GameObject FinishEffect_go;
	/// <summary>
	/// Lookups run parent before child, but each Find uses a full path from mTransform and never
	/// reuses an earlier result, so reordering these lines changes nothing. A missing node makes
	/// .gameObject or GetComponent throw at that line and leaves the fields after it unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// help_sp, input_sp and goods_sp are children of bg_go, but each is still found by its
		// full path.
		bg_go = mTransform.Find("bg_go").gameObject;
		help_sp = mTransform.Find("bg_go/help_sp").GetComponent<UISprite>();
		input_sp = mTransform.Find("bg_go/input_sp").GetComponent<UISprite>();
		goods_sp = mTransform.Find("bg_go/goods_sp").GetComponent<UISprite>();
		power_txt = mTransform.Find("power/power_txt").GetComponent<UILabel>();
		// VipGift_txt is found under VipGift_sp, so the label's node is a child of the sprite's
		// node.
		VipGift_sp = mTransform.Find("VipGift_sp").GetComponent<UISprite>();
		VipGift_txt = mTransform.Find("VipGift_sp/VipGift_txt").GetComponent<UILabel>();
		// From here, the hero lookups follow the slot pattern: hero{n}_go, then herolable{n}_go,
		// then rank, name and the deeper num label.
		heros_go = mTransform.Find("heros_go").gameObject;
		hero1_go = mTransform.Find("heros_go/hero1_go").gameObject;
		herolable1_go = mTransform.Find("heros_go/hero1_go/herolable1_go").gameObject;
		rank1_txt = mTransform.Find("heros_go/hero1_go/herolable1_go/rank1_txt").GetComponent<UILabel>();
		name1_txt = mTransform.Find("heros_go/hero1_go/herolable1_go/name1_txt").GetComponent<UILabel>();
		// The numlable1 segment is the only place where a slot path goes past its herolable node.
		// Slots 2 to 7 repeat the same shape.
		num1_txt = mTransform.Find("heros_go/hero1_go/herolable1_go/numlable1/num1_txt").GetComponent<UILabel>();
		hero2_go = mTransform.Find("heros_go/hero2_go").gameObject;
		herolable2_go = mTransform.Find("heros_go/hero2_go/herolable2_go").gameObject;
		rank2_txt = mTransform.Find("heros_go/hero2_go/herolable2_go/rank2_txt").GetComponent<UILabel>();
		name2_txt = mTransform.Find("heros_go/hero2_go/herolable2_go/name2_txt").GetComponent<UILabel>();
		num2_txt = mTransform.Find("heros_go/hero2_go/herolable2_go/numlable2/num2_txt").GetComponent<UILabel>();
		hero3_go = mTransform.Find("heros_go/hero3_go").gameObject;
		herolable3_go = mTransform.Find("heros_go/hero3_go/herolable3_go").gameObject;
		rank3_txt = mTransform.Find("heros_go/hero3_go/herolable3_go/rank3_txt").GetComponent<UILabel>();
		name3_txt = mTransform.Find("heros_go/hero3_go/herolable3_go/name3_txt").GetComponent<UILabel>();
		num3_txt = mTransform.Find("heros_go/hero3_go/herolable3_go/numlable3/num3_txt").GetComponent<UILabel>();
		hero4_go = mTransform.Find("heros_go/hero4_go").gameObject;
		herolable4_go = mTransform.Find("heros_go/hero4_go/herolable4_go").gameObject;
		rank4_txt = mTransform.Find("heros_go/hero4_go/herolable4_go/rank4_txt").GetComponent<UILabel>();
		name4_txt = mTransform.Find("heros_go/hero4_go/herolable4_go/name4_txt").GetComponent<UILabel>();
		num4_txt = mTransform.Find("heros_go/hero4_go/herolable4_go/numlable4/num4_txt").GetComponent<UILabel>();
		hero5_go = mTransform.Find("heros_go/hero5_go").gameObject;
		herolable5_go = mTransform.Find("heros_go/hero5_go/herolable5_go").gameObject;
		rank5_txt = mTransform.Find("heros_go/hero5_go/herolable5_go/rank5_txt").GetComponent<UILabel>();
		name5_txt = mTransform.Find("heros_go/hero5_go/herolable5_go/name5_txt").GetComponent<UILabel>();
		num5_txt = mTransform.Find("heros_go/hero5_go/herolable5_go/numlable5/num5_txt").GetComponent<UILabel>();
		hero6_go = mTransform.Find("heros_go/hero6_go").gameObject;
		herolable6_go = mTransform.Find("heros_go/hero6_go/herolable6_go").gameObject;
		rank6_txt = mTransform.Find("heros_go/hero6_go/herolable6_go/rank6_txt").GetComponent<UILabel>();
		name6_txt = mTransform.Find("heros_go/hero6_go/herolable6_go/name6_txt").GetComponent<UILabel>();
		num6_txt = mTransform.Find("heros_go/hero6_go/herolable6_go/numlable6/num6_txt").GetComponent<UILabel>();
		// Slot 7 is the last. An eighth slot needs a new field, a lookup here and a matching null
		// in OnDestroy.
		hero7_go = mTransform.Find("heros_go/hero7_go").gameObject;
		herolable7_go = mTransform.Find("heros_go/hero7_go/herolable7_go").gameObject;
		rank7_txt = mTransform.Find("heros_go/hero7_go/herolable7_go/rank7_txt").GetComponent<UILabel>();
		name7_txt = mTransform.Find("heros_go/hero7_go/herolable7_go/name7_txt").GetComponent<UILabel>();
		num7_txt = mTransform.Find("heros_go/hero7_go/herolable7_go/numlable7/num7_txt").GetComponent<UILabel>();
		Division_go = mTransform.Find("heros_go/Division_go").gameObject;
		FinishEffect_go = mTransform.Find("FinishEffect_go").gameObject;
	}
	/// <summary>
	/// Runs the base teardown first, then sets every field that OnAwake assigned to null, so reads
	/// after this see null instead of stale references to destroyed objects.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		bg_go = null;
		help_sp = null;
		input_sp = null;
		goods_sp = null;
		power_txt = null;
		VipGift_sp = null;
		VipGift_txt = null;
		heros_go = null;
		hero1_go = null;
		herolable1_go = null;
		rank1_txt = null;
		name1_txt = null;
		num1_txt = null;
		hero2_go = null;
		herolable2_go = null;
		rank2_txt = null;
		name2_txt = null;
		num2_txt = null;
		hero3_go = null;
		herolable3_go = null;
		rank3_txt = null;
		name3_txt = null;
		num3_txt = null;
		hero4_go = null;
		herolable4_go = null;
		rank4_txt = null;
		name4_txt = null;
		num4_txt = null;
		hero5_go = null;
		herolable5_go = null;
		rank5_txt = null;
		name5_txt = null;
		num5_txt = null;
		hero6_go = null;
		herolable6_go = null;
		rank6_txt = null;
		name6_txt = null;
		num6_txt = null;
		hero7_go = null;
		herolable7_go = null;
		rank7_txt = null;
		name7_txt = null;
		num7_txt = null;
		Division_go = null;
		FinishEffect_go = null;
	}
}
