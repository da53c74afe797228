/*
 * Binds the named children of a card view to public fields when the view wakes, and drops them
 * again when it is destroyed. OnAwake follows fixed paths under mTransform with Transform.Find and
 * keeps either the GameObject or a ParticleSystem, UIButton, UILabel or UISprite component.
 * OnDestroy sets every field back to null. The paths mirror the prefab hierarchy, so renaming or
 * moving a node there means editing the matching string here.
 */
using UnityEngine;

public class XianShiBaoXiangCardUIPanel : UI.PanelBase 
{
	
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector; their values come from
	/// OnAwake, which overwrites anything serialized.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_PublicUp_go;
	[HideInInspector]
	public GameObject CardTenIcon_go;
	[HideInInspector]
	public GameObject CardIconItem01_go;
	[HideInInspector]
	public GameObject CardIconItem02_go;
	[HideInInspector]
	public GameObject CardIconItem03_go;
	[HideInInspector]
	public GameObject CardIconItem04_go;
	[HideInInspector]
	public GameObject CardIconItem05_go;
	[HideInInspector]
	public GameObject CardIconItem06_go;
	[HideInInspector]
	public GameObject CardIconItem07_go;
	[HideInInspector]
	public GameObject CardIconItem08_go;
	[HideInInspector]
	public GameObject CardIconItem09_go;
	[HideInInspector]
	public GameObject CardIconItem10_go;
	[HideInInspector]
	public GameObject CardOneIcon_go;
	[HideInInspector]
	public GameObject CardIconItemMy_go;
	[HideInInspector]
	public GameObject CardIcon_go;
	[HideInInspector]
	public GameObject OneEffect_go;
	[HideInInspector]
	public ParticleSystem CardIcon_ps;
	[HideInInspector]
	public GameObject Obj_Card_go;
	[HideInInspector]
	public GameObject Obj_CardDown_go;
	[HideInInspector]
	public UIButton CardAgainOne_btn;
	[HideInInspector]
	public UIButton CardAgainTen_btn;
	[HideInInspector]
	public UILabel CardAgainOneCost_txt;
	[HideInInspector]
	public UISprite CardAgainOneCost_sp;
	[HideInInspector]
	public UILabel CardAgainTenCost_txt;
	[HideInInspector]
	public UISprite CardAgainTenCost_sp;
	[HideInInspector]
	public UILabel jiFeng_txt;

    /// <summary>
    /// Each lookup is independent, so their order does not matter. If a path is absent,
    /// Transform.Find returns null, and the chained .gameObject or GetComponent then throws
    /// NullReferenceException, leaving every later field unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base wake logic runs before any lookup below reads mTransform.
        base.OnAwake(viewGO);
		Obj_PublicUp_go = mTransform.Find("Obj_Public/Obj_PublicUp_go").gameObject;
		CardTenIcon_go = mTransform.Find("Obj_Public/CardTenIcon_go").gameObject;
		// Ten item slots, 01 to 10, sit under CardTenIcon_go, so toggling that parent shows or
		// hides all ten at once; Transform.Find still finds them while they are inactive.
		CardIconItem01_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem01_go").gameObject;
		CardIconItem02_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem02_go").gameObject;
		CardIconItem03_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem03_go").gameObject;
		CardIconItem04_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem04_go").gameObject;
		CardIconItem05_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem05_go").gameObject;
		CardIconItem06_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem06_go").gameObject;
		CardIconItem07_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem07_go").gameObject;
		CardIconItem08_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem08_go").gameObject;
		CardIconItem09_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem09_go").gameObject;
		CardIconItem10_go = mTransform.Find("Obj_Public/CardTenIcon_go/CardIconItem10_go").gameObject;
		// The single-item branch nests three levels deep: CardIcon_go lies inside
		// CardIconItemMy_go, which lies inside CardOneIcon_go.
		CardOneIcon_go = mTransform.Find("Obj_Public/CardOneIcon_go").gameObject;
		CardIconItemMy_go = mTransform.Find("Obj_Public/CardOneIcon_go/CardIconItemMy_go").gameObject;
		CardIcon_go = mTransform.Find("Obj_Public/CardOneIcon_go/CardIconItemMy_go/CardIcon_go").gameObject;
		OneEffect_go = mTransform.Find("Obj_Public/CardOneIcon_go/OneEffect_go").gameObject;
		// GetComponent yields no component if the node carries no ParticleSystem, so CardIcon_ps
		// can be empty even when the path exists.
		CardIcon_ps = mTransform.Find("Obj_Public/CardOneIcon_go/OneEffect_go/CardIcon_ps").GetComponent<ParticleSystem>();
		Obj_Card_go = mTransform.Find("Obj_Card_go").gameObject;
		Obj_CardDown_go = mTransform.Find("Obj_Card_go/Obj_CardDown_go").gameObject;
		// Both repeat buttons and their cost label and sprite pairs sit under Obj_CardDown_go, and
		// each cost sprite is a child of its label.
		CardAgainOne_btn = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOne_btn").GetComponent<UIButton>();
		CardAgainTen_btn = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTen_btn").GetComponent<UIButton>();
		CardAgainOneCost_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOneCost_txt").GetComponent<UILabel>();
		CardAgainOneCost_sp = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOneCost_txt/CardAgainOneCost_sp").GetComponent<UISprite>();
		CardAgainTenCost_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTenCost_txt").GetComponent<UILabel>();
		CardAgainTenCost_sp = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTenCost_txt/CardAgainTenCost_sp").GetComponent<UISprite>();
		// jiFeng_txt hangs directly off the root, outside both Obj_Public and Obj_Card_go, so
		// hiding either branch leaves it visible.
		jiFeng_txt = mTransform.Find("jiFeng_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // After the base teardown every reference is cleared, so this object no longer points at
        // the destroyed view's objects, and any later use of a field throws
        // NullReferenceException.
        base.OnDestroy();
		Obj_PublicUp_go = null;
		CardTenIcon_go = null;
		CardIconItem01_go = null;
		CardIconItem02_go = null;
		CardIconItem03_go = null;
		CardIconItem04_go = null;
		CardIconItem05_go = null;
		CardIconItem06_go = null;
		CardIconItem07_go = null;
		CardIconItem08_go = null;
		CardIconItem09_go = null;
		CardIconItem10_go = null;
		CardOneIcon_go = null;
		CardIconItemMy_go = null;
		CardIcon_go = null;
		OneEffect_go = null;
		CardIcon_ps = null;
		Obj_Card_go = null;
		Obj_CardDown_go = null;
		CardAgainOne_btn = null;
		CardAgainTen_btn = null;
		CardAgainOneCost_txt = null;
		CardAgainOneCost_sp = null;
		CardAgainTenCost_txt = null;
		CardAgainTenCost_sp = null;
		jiFeng_txt = null;
    }
}
