/*
 * Caches references to the widgets of a larger view. These are header labels under bg, standalone
 * labels and sprites at the root, nine numbered sprite, label and GameObject groups, and a UIPanel
 * branch holding a hero GameObject and two sprite entries. Two sections each wrap a grid in its
 * own UIPanel. OnAwake resolves every reference by a fixed hierarchy path under mTransform, and
 * OnDestroy clears them all after the base teardown, so the fields are null before wake and after
 * destroy.
 */
using UnityEngine;

public class XianShiBaoXiangUIPanel : UI.PanelBase 
{
	
	/// <summary>
	/// Hidden from the Inspector and filled only by OnAwake, which overwrites any value serialized
	/// in the prefab.
	/// </summary>
	[HideInInspector]
	public UILabel paiHangBangBiaoTi_txt;
	[HideInInspector]
	public UILabel paiHangJiangLi_txt;
	[HideInInspector]
	public UILabel BT_shiJian_txt;
	[HideInInspector]
	public UILabel BT_paiMing_txt;
	[HideInInspector]
	public UILabel BT_jiFeng_txt;
	[HideInInspector]
	public UILabel BT_yongYou_txt;
	[HideInInspector]
	public UILabel shiJian_txt;
	[HideInInspector]
	public UISprite tianShu_sp;
	[HideInInspector]
	public UILabel paiMing_txt;
	[HideInInspector]
	public UILabel jiFeng_txt;
	[HideInInspector]
	public UILabel yongYou_txt;
	[HideInInspector]
	public UISprite jingDu_sp;
	[HideInInspector]
	public UILabel context_txt;
	/// <summary>
	/// Fields come in nine groups numbered 1 to 9. Each group is a sprite plus a label and a
	/// GameObject, and both of those are children of the sprite, so hiding the sprite's node hides
	/// the whole group.
	/// </summary>
	[HideInInspector]
	public UISprite baoXiang_1_sp;
	[HideInInspector]
	public GameObject baoXiang_1_go;
	[HideInInspector]
	public UILabel baoXiang_1_txt;
	[HideInInspector]
	public UISprite baoXiang_2_sp;
	[HideInInspector]
	public UILabel baoXiang_2_txt;
	[HideInInspector]
	public GameObject baoXiang_2_go;
	[HideInInspector]
	public UISprite baoXiang_3_sp;
	[HideInInspector]
	public UILabel baoXiang_3_txt;
	[HideInInspector]
	public GameObject baoXiang_3_go;
	[HideInInspector]
	public UISprite baoXiang_4_sp;
	[HideInInspector]
	public UILabel baoXiang_4_txt;
	[HideInInspector]
	public GameObject baoXiang_4_go;
	[HideInInspector]
	public UISprite baoXiang_5_sp;
	[HideInInspector]
	public UILabel baoXiang_5_txt;
	[HideInInspector]
	public GameObject baoXiang_5_go;
	[HideInInspector]
	public UISprite baoXiang_6_sp;
	[HideInInspector]
	public UILabel baoXiang_6_txt;
	[HideInInspector]
	public GameObject baoXiang_6_go;
	[HideInInspector]
	public UISprite baoXiang_7_sp;
	[HideInInspector]
	public UILabel baoXiang_7_txt;
	[HideInInspector]
	public GameObject baoXiang_7_go;
	[HideInInspector]
	public UISprite baoXiang_8_sp;
	[HideInInspector]
	public UILabel baoXiang_8_txt;
	[HideInInspector]
	public GameObject baoXiang_8_go;
	[HideInInspector]
	public UISprite baoXiang_9_sp;
	[HideInInspector]
	public UILabel baoXiang_9_txt;
	[HideInInspector]
	public GameObject baoXiang_9_go;
	/// <summary>
	/// JueSeMoXing_pn is the parent of every entry from Texture_hero_go down to help_sp, so
	/// deactivating it hides all of them together.
	/// </summary>
	[HideInInspector]
	public UIPanel JueSeMoXing_pn;
	[HideInInspector]
	public GameObject Texture_hero_go;
	[HideInInspector]
	public UISprite Btn_kaiXiangYiCi_sp;
	[HideInInspector]
	public UISprite Btn_kaiXiangShiCi_sp;
	[HideInInspector]
	public UILabel yiCiYuanBao_txt;
	[HideInInspector]
	public UILabel shiCiYuanBao_txt;
	[HideInInspector]
	public UISprite openbox_sp;
	[HideInInspector]
	public UILabel openbox_txt;
	[HideInInspector]
	public UISprite help_sp;
	[HideInInspector]
	public UISprite Sprite_county_sp;
	[HideInInspector]
	public UISprite guanBiBtn_sp;
	[HideInInspector]
	public GameObject Obj_PHJL_go;
	[HideInInspector]
	public UIPanel Panel_PHJL_pn;
	[HideInInspector]
	public GameObject Grid_PHJL_go;
	[HideInInspector]
	public GameObject Obj_JFJL_go;
	[HideInInspector]
	public UIPanel Panel_JFJL_pn;
	[HideInInspector]
	public GameObject Grid_JFJL_go;
	[HideInInspector]
	public UISprite Btn_shuaxing_sp;
	[HideInInspector]
	public UISprite herosShow_sp;

    /// <summary>
    /// A missing or renamed node makes Transform.Find return null; the chained .gameObject or
    /// GetComponent then throws NullReferenceException, and every later field stays unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		// These six labels live under bg, a node that gets no field of its own and serves only as
		// a path segment.
		paiHangBangBiaoTi_txt = mTransform.Find("bg/paiHangBangBiaoTi_txt").GetComponent<UILabel>();
		paiHangJiangLi_txt = mTransform.Find("bg/paiHangJiangLi_txt").GetComponent<UILabel>();
		BT_shiJian_txt = mTransform.Find("bg/BT_shiJian_txt").GetComponent<UILabel>();
		BT_paiMing_txt = mTransform.Find("bg/BT_paiMing_txt").GetComponent<UILabel>();
		BT_jiFeng_txt = mTransform.Find("bg/BT_jiFeng_txt").GetComponent<UILabel>();
		BT_yongYou_txt = mTransform.Find("bg/BT_yongYou_txt").GetComponent<UILabel>();
		// These entries hang directly off the root with no shared parent node, so each one must be
		// shown or hidden by itself.
		shiJian_txt = mTransform.Find("shiJian_txt").GetComponent<UILabel>();
		tianShu_sp = mTransform.Find("tianShu_sp").GetComponent<UISprite>();
		paiMing_txt = mTransform.Find("paiMing_txt").GetComponent<UILabel>();
		jiFeng_txt = mTransform.Find("jiFeng_txt").GetComponent<UILabel>();
		yongYou_txt = mTransform.Find("yongYou_txt").GetComponent<UILabel>();
		jingDu_sp = mTransform.Find("jingDu_sp").GetComponent<UISprite>();
		context_txt = mTransform.Find("context_txt").GetComponent<UILabel>();
		// Each group is found sprite first and then its children by the longer path.
		// Transform.Find locates children even when they are inactive, so hidden groups still
		// bind.
		baoXiang_1_sp = mTransform.Find("baoXiang/baoXiang_1_sp").GetComponent<UISprite>();
		// Group 1 binds _go before _txt, while groups 2 to 9 bind _txt first. Every lookup is
		// independent, so this order has no effect.
		baoXiang_1_go = mTransform.Find("baoXiang/baoXiang_1_sp/baoXiang_1_go").gameObject;
		baoXiang_1_txt = mTransform.Find("baoXiang/baoXiang_1_sp/baoXiang_1_txt").GetComponent<UILabel>();
		baoXiang_2_sp = mTransform.Find("baoXiang/baoXiang_2_sp").GetComponent<UISprite>();
		baoXiang_2_txt = mTransform.Find("baoXiang/baoXiang_2_sp/baoXiang_2_txt").GetComponent<UILabel>();
		baoXiang_2_go = mTransform.Find("baoXiang/baoXiang_2_sp/baoXiang_2_go").gameObject;
		baoXiang_3_sp = mTransform.Find("baoXiang/baoXiang_3_sp").GetComponent<UISprite>();
		baoXiang_3_txt = mTransform.Find("baoXiang/baoXiang_3_sp/baoXiang_3_txt").GetComponent<UILabel>();
		baoXiang_3_go = mTransform.Find("baoXiang/baoXiang_3_sp/baoXiang_3_go").gameObject;
		baoXiang_4_sp = mTransform.Find("baoXiang/baoXiang_4_sp").GetComponent<UISprite>();
		baoXiang_4_txt = mTransform.Find("baoXiang/baoXiang_4_sp/baoXiang_4_txt").GetComponent<UILabel>();
		baoXiang_4_go = mTransform.Find("baoXiang/baoXiang_4_sp/baoXiang_4_go").gameObject;
		baoXiang_5_sp = mTransform.Find("baoXiang/baoXiang_5_sp").GetComponent<UISprite>();
		baoXiang_5_txt = mTransform.Find("baoXiang/baoXiang_5_sp/baoXiang_5_txt").GetComponent<UILabel>();
		baoXiang_5_go = mTransform.Find("baoXiang/baoXiang_5_sp/baoXiang_5_go").gameObject;
		baoXiang_6_sp = mTransform.Find("baoXiang/baoXiang_6_sp").GetComponent<UISprite>();
		baoXiang_6_txt = mTransform.Find("baoXiang/baoXiang_6_sp/baoXiang_6_txt").GetComponent<UILabel>();
		baoXiang_6_go = mTransform.Find("baoXiang/baoXiang_6_sp/baoXiang_6_go").gameObject;
		baoXiang_7_sp = mTransform.Find("baoXiang/baoXiang_7_sp").GetComponent<UISprite>();
		baoXiang_7_txt = mTransform.Find("baoXiang/baoXiang_7_sp/baoXiang_7_txt").GetComponent<UILabel>();
		baoXiang_7_go = mTransform.Find("baoXiang/baoXiang_7_sp/baoXiang_7_go").gameObject;
		baoXiang_8_sp = mTransform.Find("baoXiang/baoXiang_8_sp").GetComponent<UISprite>();
		baoXiang_8_txt = mTransform.Find("baoXiang/baoXiang_8_sp/baoXiang_8_txt").GetComponent<UILabel>();
		baoXiang_8_go = mTransform.Find("baoXiang/baoXiang_8_sp/baoXiang_8_go").gameObject;
		baoXiang_9_sp = mTransform.Find("baoXiang/baoXiang_9_sp").GetComponent<UISprite>();
		baoXiang_9_txt = mTransform.Find("baoXiang/baoXiang_9_sp/baoXiang_9_txt").GetComponent<UILabel>();
		baoXiang_9_go = mTransform.Find("baoXiang/baoXiang_9_sp/baoXiang_9_go").gameObject;
		JueSeMoXing_pn = mTransform.Find("JueSeMoXing_pn").GetComponent<UIPanel>();
		Texture_hero_go = mTransform.Find("JueSeMoXing_pn/Texture_hero_go").gameObject;
		// Both entries are bound as UISprite components rather than UIButton, and this class
		// attaches no click handling to them.
		Btn_kaiXiangYiCi_sp = mTransform.Find("JueSeMoXing_pn/Btn_kaiXiangYiCi_sp").GetComponent<UISprite>();
		Btn_kaiXiangShiCi_sp = mTransform.Find("JueSeMoXing_pn/Btn_kaiXiangShiCi_sp").GetComponent<UISprite>();
		yiCiYuanBao_txt = mTransform.Find("JueSeMoXing_pn/yiCiYuanBao_txt").GetComponent<UILabel>();
		shiCiYuanBao_txt = mTransform.Find("JueSeMoXing_pn/shiCiYuanBao_txt").GetComponent<UILabel>();
		openbox_sp = mTransform.Find("JueSeMoXing_pn/openbox_sp").GetComponent<UISprite>();
		// openbox_txt is a child of openbox_sp, so it moves and hides together with that sprite.
		openbox_txt = mTransform.Find("JueSeMoXing_pn/openbox_sp/openbox_txt").GetComponent<UILabel>();
		help_sp = mTransform.Find("JueSeMoXing_pn/help_sp").GetComponent<UISprite>();
		Sprite_county_sp = mTransform.Find("Sprite_county_sp").GetComponent<UISprite>();
		guanBiBtn_sp = mTransform.Find("guanBiBtn_sp").GetComponent<UISprite>();
		// Two parallel sections share the same three-level shape: an outer GameObject, a UIPanel
		// inside it, and a grid GameObject inside that panel.
		Obj_PHJL_go = mTransform.Find("Obj_PHJL_go").gameObject;
		Panel_PHJL_pn = mTransform.Find("Obj_PHJL_go/Panel_PHJL_pn").GetComponent<UIPanel>();
		Grid_PHJL_go = mTransform.Find("Obj_PHJL_go/Panel_PHJL_pn/Grid_PHJL_go").gameObject;
		Obj_JFJL_go = mTransform.Find("Obj_JFJL_go").gameObject;
		Panel_JFJL_pn = mTransform.Find("Obj_JFJL_go/Panel_JFJL_pn").GetComponent<UIPanel>();
		Grid_JFJL_go = mTransform.Find("Obj_JFJL_go/Panel_JFJL_pn/Grid_JFJL_go").gameObject;
		// Btn_shuaxing_sp sits beside Panel_JFJL_pn under Obj_JFJL_go, not inside the panel or its
		// grid.
		Btn_shuaxing_sp = mTransform.Find("Obj_JFJL_go/Btn_shuaxing_sp").GetComponent<UISprite>();
		herosShow_sp = mTransform.Find("herosShow_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        // The base teardown runs first. Clearing every field afterwards means nothing here still
        // refers to the destroyed view's objects, and any later access throws
        // NullReferenceException.
        base.OnDestroy();
		paiHangBangBiaoTi_txt = null;
		paiHangJiangLi_txt = null;
		BT_shiJian_txt = null;
		BT_paiMing_txt = null;
		BT_jiFeng_txt = null;
		BT_yongYou_txt = null;
		shiJian_txt = null;
		tianShu_sp = null;
		paiMing_txt = null;
		jiFeng_txt = null;
		yongYou_txt = null;
		jingDu_sp = null;
		context_txt = null;
		baoXiang_1_sp = null;
		baoXiang_1_go = null;
		baoXiang_1_txt = null;
		baoXiang_2_sp = null;
		baoXiang_2_txt = null;
		baoXiang_2_go = null;
		baoXiang_3_sp = null;
		baoXiang_3_txt = null;
		baoXiang_3_go = null;
		baoXiang_4_sp = null;
		baoXiang_4_txt = null;
		baoXiang_4_go = null;
		baoXiang_5_sp = null;
		baoXiang_5_txt = null;
		baoXiang_5_go = null;
		baoXiang_6_sp = null;
		baoXiang_6_txt = null;
		baoXiang_6_go = null;
		baoXiang_7_sp = null;
		baoXiang_7_txt = null;
		baoXiang_7_go = null;
		baoXiang_8_sp = null;
		baoXiang_8_txt = null;
		baoXiang_8_go = null;
		baoXiang_9_sp = null;
		baoXiang_9_txt = null;
		baoXiang_9_go = null;
		JueSeMoXing_pn = null;
		Texture_hero_go = null;
		Btn_kaiXiangYiCi_sp = null;
		Btn_kaiXiangShiCi_sp = null;
		yiCiYuanBao_txt = null;
		shiCiYuanBao_txt = null;
		openbox_sp = null;
		openbox_txt = null;
		help_sp = null;
		Sprite_county_sp = null;
		guanBiBtn_sp = null;
		Obj_PHJL_go = null;
		Panel_PHJL_pn = null;
		Grid_PHJL_go = null;
		Obj_JFJL_go = null;
		Panel_JFJL_pn = null;
		Grid_JFJL_go = null;
		Btn_shuaxing_sp = null;
		herosShow_sp = null;
    }
}
