/*
 * Resolves and releases the 52 view references of a panel with several sections. In hierarchy
 * order, OnAwake walks fixed paths under mTransform: four small tab buttons under xiaoYeQian_go,
 * then five large tab buttons under daYeQian_go. Next come Btn_qmbjl_sp with its AllGoal_go child,
 * daoJiShi_txt and a close sprite. Last are an equipment scroll area and a shop block
 * (Obj_Shop_go) with a buy button, an icon, a name and two price labels. OnDestroy nulls the same
 * 52 fields, so they are meaningful only between those two calls.
 */
using UnityEngine;
using UI;


public class KaiFuJiaNianHuaUIPanel : PanelBase
{
	/// <summary>
	/// Root of the four small tabs. Each tab repeats the same pattern: a btn_n_sp sprite, two
	/// labels (btn_n_1_txt and btn_n_2_txt) and a ToggleXiao0n_go child.
	/// </summary>
	[HideInInspector]
	public GameObject xiaoYeQian_go;
	[HideInInspector]
	public UISprite btn_1_sp;
	[HideInInspector]
	public UILabel btn_1_1_txt;
	[HideInInspector]
	public UILabel btn_1_2_txt;
	[HideInInspector]
	public GameObject ToggleXiao01_go;
	[HideInInspector]
	public UISprite btn_2_sp;
	[HideInInspector]
	public UILabel btn_2_1_txt;
	[HideInInspector]
	public UILabel btn_2_2_txt;
	[HideInInspector]
	public GameObject ToggleXiao02_go;
	[HideInInspector]
	public UISprite btn_3_sp;
	[HideInInspector]
	public UILabel btn_3_1_txt;
	[HideInInspector]
	public UILabel btn_3_2_txt;
	[HideInInspector]
	public GameObject ToggleXiao03_go;
	[HideInInspector]
	public UISprite btn_4_sp;
	[HideInInspector]
	public UILabel btn_4_1_txt;
	[HideInInspector]
	public UILabel btn_4_2_txt;
	[HideInInspector]
	public GameObject ToggleXiao04_go;
	/// <summary>
	/// Root of the five large tabs. Each Btn_n_go carries a kai sprite, a feng sprite and a
	/// Toggle0n_go child.
	/// </summary>
	[HideInInspector]
	public GameObject daYeQian_go;
	[HideInInspector]
	public GameObject Btn_1_go;
	[HideInInspector]
	public UISprite Btn_1_kai_sp;
	[HideInInspector]
	public UISprite Btn_1_feng_sp;
	[HideInInspector]
	public GameObject Toggle01_go;
	[HideInInspector]
	public GameObject Btn_2_go;
	[HideInInspector]
	public UISprite Btn_2_kai_sp;
	[HideInInspector]
	public UISprite Btn_2_feng_sp;
	[HideInInspector]
	public GameObject Toggle02_go;
	[HideInInspector]
	public GameObject Btn_3_go;
	[HideInInspector]
	public UISprite Btn_3_kai_sp;
	[HideInInspector]
	public UISprite Btn_3_feng_sp;
	[HideInInspector]
	public GameObject Toggle03_go;
	[HideInInspector]
	public GameObject Btn_4_go;
	[HideInInspector]
	public UISprite Btn_4_kai_sp;
	[HideInInspector]
	public UISprite Btn_4_feng_sp;
	[HideInInspector]
	public GameObject Toggle04_go;
	[HideInInspector]
	public GameObject Btn_5_go;
	[HideInInspector]
	public UISprite Btn_5_kai_sp;
	[HideInInspector]
	public UISprite Btn_5_feng_sp;
	[HideInInspector]
	public GameObject Toggle05_go;
	[HideInInspector]
	public UISprite Btn_qmbjl_sp;
	[HideInInspector]
	public GameObject AllGoal_go;
	[HideInInspector]
	public UILabel daoJiShi_txt;
	[HideInInspector]
	public UISprite btn_guanBi_sp;
	/// <summary>
	/// The equipment section nests three levels deep: a container object, a UIPanel inside it, and
	/// a grid object inside that panel.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_equip_go;
	[HideInInspector]
	public UIPanel Panel_equip_pn;
	[HideInInspector]
	public GameObject Grid_equip_go;
	/// <summary>
	/// Root of the shop block. Its children below are found through Icon, Shop and direct paths.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_Shop_go;
	[HideInInspector]
	public UIButton Buy_btn;
	[HideInInspector]
	public GameObject ShopIcon_go;
	[HideInInspector]
	public UILabel ShopName_txt;
	[HideInInspector]
	public UILabel OldPrice_txt;
	[HideInInspector]
	public UILabel NewPrice_txt;
	[HideInInspector]
	public UISprite DisBuy_sp;

    public override void OnAwake(GameObject viewGO)

    {
        // The base setup runs before any lookup reads mTransform.
        base.OnAwake(viewGO);
        // Every lookup uses a literal path. If any path misses, Find returns null and the chained
        // call throws, leaving all later fields unset.
        xiaoYeQian_go = mTransform.Find("xiaoYeQian_go").gameObject;
        btn_1_sp = mTransform.Find("xiaoYeQian_go/btn_1_sp").GetComponent<UISprite>();
        btn_1_1_txt = mTransform.Find("xiaoYeQian_go/btn_1_sp/btn_1_1_txt").GetComponent<UILabel>();
        // The second label of each small tab sits under a node literally named "New Sprite". The
        // space is part of the path, so renaming that node breaks all four lookups of this form.
        btn_1_2_txt = mTransform.Find("xiaoYeQian_go/btn_1_sp/New Sprite/btn_1_2_txt").GetComponent<UILabel>();
        // Each ToggleXiao0n_go is a child of its btn_n_sp node, so deactivating that sprite's
        // GameObject also deactivates the toggle.
        ToggleXiao01_go = mTransform.Find("xiaoYeQian_go/btn_1_sp/ToggleXiao01_go").gameObject;
        btn_2_sp = mTransform.Find("xiaoYeQian_go/btn_2_sp").GetComponent<UISprite>();
        btn_2_1_txt = mTransform.Find("xiaoYeQian_go/btn_2_sp/btn_2_1_txt").GetComponent<UILabel>();
        btn_2_2_txt = mTransform.Find("xiaoYeQian_go/btn_2_sp/New Sprite/btn_2_2_txt").GetComponent<UILabel>();
        ToggleXiao02_go = mTransform.Find("xiaoYeQian_go/btn_2_sp/ToggleXiao02_go").gameObject;
        btn_3_sp = mTransform.Find("xiaoYeQian_go/btn_3_sp").GetComponent<UISprite>();
        btn_3_1_txt = mTransform.Find("xiaoYeQian_go/btn_3_sp/btn_3_1_txt").GetComponent<UILabel>();
        btn_3_2_txt = mTransform.Find("xiaoYeQian_go/btn_3_sp/New Sprite/btn_3_2_txt").GetComponent<UILabel>();
        ToggleXiao03_go = mTransform.Find("xiaoYeQian_go/btn_3_sp/ToggleXiao03_go").gameObject;
        btn_4_sp = mTransform.Find("xiaoYeQian_go/btn_4_sp").GetComponent<UISprite>();
        btn_4_1_txt = mTransform.Find("xiaoYeQian_go/btn_4_sp/btn_4_1_txt").GetComponent<UILabel>();
        btn_4_2_txt = mTransform.Find("xiaoYeQian_go/btn_4_sp/New Sprite/btn_4_2_txt").GetComponent<UILabel>();
        ToggleXiao04_go = mTransform.Find("xiaoYeQian_go/btn_4_sp/ToggleXiao04_go").gameObject;
        daYeQian_go = mTransform.Find("daYeQian_go").gameObject;
        // The large tabs are kept as plain GameObjects, but their kai and feng children are
        // fetched as UISprite, so each of those children must carry a UISprite component.
        Btn_1_go = mTransform.Find("daYeQian_go/Btn_1_go").gameObject;
        Btn_1_kai_sp = mTransform.Find("daYeQian_go/Btn_1_go/Btn_1_kai_sp").GetComponent<UISprite>();
        Btn_1_feng_sp = mTransform.Find("daYeQian_go/Btn_1_go/Btn_1_feng_sp").GetComponent<UISprite>();
        Toggle01_go = mTransform.Find("daYeQian_go/Btn_1_go/Toggle01_go").gameObject;
        Btn_2_go = mTransform.Find("daYeQian_go/Btn_2_go").gameObject;
        Btn_2_kai_sp = mTransform.Find("daYeQian_go/Btn_2_go/Btn_2_kai_sp").GetComponent<UISprite>();
        Btn_2_feng_sp = mTransform.Find("daYeQian_go/Btn_2_go/Btn_2_feng_sp").GetComponent<UISprite>();
        Toggle02_go = mTransform.Find("daYeQian_go/Btn_2_go/Toggle02_go").gameObject;
        Btn_3_go = mTransform.Find("daYeQian_go/Btn_3_go").gameObject;
        Btn_3_kai_sp = mTransform.Find("daYeQian_go/Btn_3_go/Btn_3_kai_sp").GetComponent<UISprite>();
        Btn_3_feng_sp = mTransform.Find("daYeQian_go/Btn_3_go/Btn_3_feng_sp").GetComponent<UISprite>();
        Toggle03_go = mTransform.Find("daYeQian_go/Btn_3_go/Toggle03_go").gameObject;
        Btn_4_go = mTransform.Find("daYeQian_go/Btn_4_go").gameObject;
        Btn_4_kai_sp = mTransform.Find("daYeQian_go/Btn_4_go/Btn_4_kai_sp").GetComponent<UISprite>();
        Btn_4_feng_sp = mTransform.Find("daYeQian_go/Btn_4_go/Btn_4_feng_sp").GetComponent<UISprite>();
        Toggle04_go = mTransform.Find("daYeQian_go/Btn_4_go/Toggle04_go").gameObject;
        Btn_5_go = mTransform.Find("daYeQian_go/Btn_5_go").gameObject;
        Btn_5_kai_sp = mTransform.Find("daYeQian_go/Btn_5_go/Btn_5_kai_sp").GetComponent<UISprite>();
        Btn_5_feng_sp = mTransform.Find("daYeQian_go/Btn_5_go/Btn_5_feng_sp").GetComponent<UISprite>();
        Toggle05_go = mTransform.Find("daYeQian_go/Btn_5_go/Toggle05_go").gameObject;
        Btn_qmbjl_sp = mTransform.Find("Btn_qmbjl_sp").GetComponent<UISprite>();
        // AllGoal_go is nested under Btn_qmbjl_sp, so it follows that button's active state in the
        // hierarchy.
        AllGoal_go = mTransform.Find("Btn_qmbjl_sp/AllGoal_go").gameObject;
        // daoJiShi_txt and btn_guanBi_sp are direct children of the root, outside both tab groups.
        daoJiShi_txt = mTransform.Find("daoJiShi_txt").GetComponent<UILabel>();
        btn_guanBi_sp = mTransform.Find("btn_guanBi_sp").GetComponent<UISprite>();
        Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;
        Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
        Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
        Obj_Shop_go = mTransform.Find("Obj_Shop_go").gameObject;
        // Buy_btn is the only button here fetched as a UIButton; the other buttons are read as
        // UISprite or kept as GameObject.
        Buy_btn = mTransform.Find("Obj_Shop_go/Buy_btn").GetComponent<UIButton>();
        // ShopIcon_go and ShopName_txt share the Icon parent. The two price labels sit under
        // different parents, Shop/OldShopPrice and Shop/GameObject, where "GameObject" is the
        // literal name of a node in the path.
        ShopIcon_go = mTransform.Find("Obj_Shop_go/Icon/ShopIcon_go").gameObject;
        ShopName_txt = mTransform.Find("Obj_Shop_go/Icon/ShopName_txt").GetComponent<UILabel>();
        OldPrice_txt = mTransform.Find("Obj_Shop_go/Shop/OldShopPrice/OldPrice_txt").GetComponent<UILabel>();
        NewPrice_txt = mTransform.Find("Obj_Shop_go/Shop/GameObject/NewPrice_txt").GetComponent<UILabel>();
        // DisBuy_sp is a sibling of Buy_btn directly under Obj_Shop_go.
        DisBuy_sp = mTransform.Find("Obj_Shop_go/DisBuy_sp").GetComponent<UISprite>();
    }


    /// <summary>
    /// The 52 fields are nulled after the base teardown, in the same order as OnAwake. A field
    /// added to OnAwake needs a matching line here, or the panel keeps holding that reference.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        xiaoYeQian_go = null;
        btn_1_sp = null;
        btn_1_1_txt = null;
        btn_1_2_txt = null;
        ToggleXiao01_go = null;
        btn_2_sp = null;
        btn_2_1_txt = null;
        btn_2_2_txt = null;
        ToggleXiao02_go = null;
        btn_3_sp = null;
        btn_3_1_txt = null;
        btn_3_2_txt = null;
        ToggleXiao03_go = null;
        btn_4_sp = null;
        btn_4_1_txt = null;
        btn_4_2_txt = null;
        ToggleXiao04_go = null;
        daYeQian_go = null;
        Btn_1_go = null;
        Btn_1_kai_sp = null;
        Btn_1_feng_sp = null;
        Toggle01_go = null;
        Btn_2_go = null;
        Btn_2_kai_sp = null;
        Btn_2_feng_sp = null;
        Toggle02_go = null;
        Btn_3_go = null;
        Btn_3_kai_sp = null;
        Btn_3_feng_sp = null;
        Toggle03_go = null;
        Btn_4_go = null;
        Btn_4_kai_sp = null;
        Btn_4_feng_sp = null;
        Toggle04_go = null;
        Btn_5_go = null;
        Btn_5_kai_sp = null;
        Btn_5_feng_sp = null;
        Toggle05_go = null;
        Btn_qmbjl_sp = null;
        AllGoal_go = null;
        daoJiShi_txt = null;
        btn_guanBi_sp = null;
        Obj_equip_go = null;
        Panel_equip_pn = null;
        Grid_equip_go = null;
        Obj_Shop_go = null;
        Buy_btn = null;
        ShopIcon_go = null;
        ShopName_txt = null;
        OldPrice_txt = null;
        NewPrice_txt = null;
        DisBuy_sp = null;
    }



 
}
