/*
 * Caches references to one large view so other code can fill and toggle its parts without
 * searching at runtime. OnAwake runs the base setup and then resolves each node by a full path
 * from mTransform. The fields group by section under jieMian_go: the yeQie_grd button grid,
 * chengYuan_go, guanLi_go, dongTai_go, Build_go, and Science_go with its nested PropUI_pn. Each
 * lookup starts again at mTransform rather than at a stored parent field, so the lookups do not
 * depend on each other's order. OnDestroy runs the base teardown and then sets every field to
 * null.
 */
using UnityEngine;

public class YongYouShiLiUIPanel : UI.PanelBase {
	/// <summary>
	/// Every path in OnAwake begins with jieMian_go, so renaming or moving this node in the view
	/// makes every lookup in this class fail.
	/// </summary>
	[HideInInspector]
	public GameObject jieMian_go;
	/// <summary>
	/// This is the grid that parents the Bt_ button sprites, whose labels are looked up as children
	/// of each sprite.
	/// </summary>
	[HideInInspector]
	public UIGrid yeQie_grd;
	[HideInInspector]
	public UISprite Bt_chengYuan_sp;
	[HideInInspector]
	public UILabel Bt_chengYuan_txt;
	/// <summary>
	/// This label sits one level below Bt_chengYuan_txt, under a Bt_chengYuan node that has no
	/// field of its own; the dongTai and guanLi buttons use the same two-level layout.
	/// </summary>
	[HideInInspector]
	public UILabel Bt_chengYuan1_txt;
	[HideInInspector]
	public UISprite Bt_dongTai_sp;
	[HideInInspector]
	public UILabel Bt_dongTai_txt;
	[HideInInspector]
	public UILabel Bt_dongTai1_txt;
	[HideInInspector]
	public UISprite Bt_guanLi_sp;
	[HideInInspector]
	public UILabel Bt_guanLi_txt;
	[HideInInspector]
	public UILabel Bt_guanLi1_txt;
	[HideInInspector]
	public UISprite Bt_jianShe_sp;
	[HideInInspector]
	public UILabel Bt_jianShe_txt;
	[HideInInspector]
	public UISprite Bt_keJi_sp;
	[HideInInspector]
	public UILabel Bt_keJi_txt;
	/// <summary>
	/// The section root chengYuan_go has two unstored children: shiLiXinXi holds the info labels
	/// and buttons, and chengYuanLieBiao holds the list area.
	/// </summary>
	[HideInInspector]
	public GameObject chengYuan_go;
	[HideInInspector]
	public UISprite qiZhi_sp;
	[HideInInspector]
	public UILabel shiLiName_txt;
	[HideInInspector]
	public UILabel chengYuan_txt;
	[HideInInspector]
	public UILabel Bt_dengJi_txt;
	[HideInInspector]
	public UILabel dengJi_txt;
	[HideInInspector]
	public UILabel Bt_paiMing_txt;
	[HideInInspector]
	public UILabel paiMing_txt;
	[HideInInspector]
	public UISprite Bt_tuiChu_sp;
	[HideInInspector]
	public UILabel Bt_tuiChu_txt;
	/// <summary>
	/// Both this sprite and Label_pyLifeValue_txt sit under an unstored Sprite_slider node, so they
	/// must move together if that node is renamed.
	/// </summary>
	[HideInInspector]
	public UISprite Sprite_py_hp_sp;
	[HideInInspector]
	public UILabel Label_pyLifeValue_txt;
	[HideInInspector]
	public UILabel Bt_qqQun_txt;
	[HideInInspector]
	public UILabel qqQun_txt;
	[HideInInspector]
	public UISprite Btn_xiuGaiQqQun_sp;
	[HideInInspector]
	public GameObject Obj_equip_go;
	/// <summary>
	/// This UIPanel sits between Obj_equip_go and Grid_equip_go, so the grid's path runs through
	/// it; the shengQing, build and science groups follow the same three-level pattern.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_equip_pn;
	[HideInInspector]
	public GameObject Grid_equip_go;
	[HideInInspector]
	public GameObject guanLi_go;
	[HideInInspector]
	public UILabel Bt_biaoTi_txt;
	[HideInInspector]
	public GameObject Obj_shengQing_go;
	[HideInInspector]
	public UIPanel Panel_shengQing_pn;
	[HideInInspector]
	public GameObject Grid_shengQing_go;
	[HideInInspector]
	public UISprite Bt_sheZhi_sp;
	[HideInInspector]
	public UILabel Bt_sheZhi_txt;
	[HideInInspector]
	public UISprite Bt_juJue_sp;
	[HideInInspector]
	public UILabel Bt_juJue_txt;
	/// <summary>
	/// The dongTai_go section holds a title label and a gongGao_pn panel that contains the
	/// dongTai_txt label.
	/// </summary>
	[HideInInspector]
	public GameObject dongTai_go;
	[HideInInspector]
	public UILabel Bt_dongTaiBiaoTi_txt;
	[HideInInspector]
	public UIPanel gongGao_pn;
	[HideInInspector]
	public UILabel dongTai_txt;
	[HideInInspector]
	public GameObject Build_go;
	/// <summary>
	/// The path to this label runs through an unstored title node inside Build_go; Science_go has
	/// its own node with the same name.
	/// </summary>
	[HideInInspector]
	public UILabel totalBuildNum_txt;
	[HideInInspector]
	public GameObject Obj_Build_go;
	[HideInInspector]
	public UIPanel build_pn;
	[HideInInspector]
	public GameObject Grid_build_go;
	[HideInInspector]
	public GameObject btnGoBuild_go;
	[HideInInspector]
	public UISprite Help_sp;
	[HideInInspector]
	public GameObject Science_go;
	[HideInInspector]
	public GameObject btnGoScience_go;
	[HideInInspector]
	public GameObject btnadd_go;
	[HideInInspector]
	public GameObject Obj_Science_go;
	[HideInInspector]
	public UIPanel science_pn;
	[HideInInspector]
	public GameObject Grid_science_go;
	[HideInInspector]
	public UILabel totalScienceNum_txt;
	/// <summary>
	/// PropUI_pn is a UIPanel inside Science_go that parents Info_pn, another UIPanel, along with
	/// three plain objects: CloseSp_go, close_go and title_go.
	/// </summary>
	[HideInInspector]
	public UIPanel PropUI_pn;
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public UILabel Info_txt;
	[HideInInspector]
	public GameObject CloseSp_go;
	[HideInInspector]
	public GameObject close_go;
	[HideInInspector]
	public GameObject title_go;
	/// <summary>
	/// No lookup here uses a field filled earlier, because each path is walked from mTransform,
	/// which is read only after base.OnAwake(viewGO). A missing node makes Find return null, and
	/// the chained .gameObject or GetComponent then throws at that line. A node that exists but
	/// lacks the requested component gives a null field that fails only when it is used.
	/// </summary>
	public override void OnAwake (GameObject viewGO) {
		base.OnAwake(viewGO);
		jieMian_go=mTransform.Find("jieMian_go").gameObject;
		// A lookup that asks for a component type, such as UIGrid here, fails quietly if that
		// component is removed from the node in the view.
		yeQie_grd=mTransform.Find("jieMian_go/yeQie_grd").GetComponent<UIGrid>();
		Bt_chengYuan_sp=mTransform.Find("jieMian_go/yeQie_grd/Bt_chengYuan_sp").GetComponent<UISprite>();
		Bt_chengYuan_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_chengYuan_sp/Bt_chengYuan_txt").GetComponent<UILabel>();
		Bt_chengYuan1_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_chengYuan_sp/Bt_chengYuan/Bt_chengYuan1_txt").GetComponent<UILabel>();
		Bt_dongTai_sp=mTransform.Find("jieMian_go/yeQie_grd/Bt_dongTai_sp").GetComponent<UISprite>();
		Bt_dongTai_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_dongTai_sp/Bt_dongTai_txt").GetComponent<UILabel>();
		Bt_dongTai1_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_dongTai_sp/Bt_dongTai/Bt_dongTai1_txt").GetComponent<UILabel>();
		Bt_guanLi_sp=mTransform.Find("jieMian_go/yeQie_grd/Bt_guanLi_sp").GetComponent<UISprite>();
		Bt_guanLi_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_guanLi_sp/Bt_guanLi_txt").GetComponent<UILabel>();
		Bt_guanLi1_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_guanLi_sp/Bt_guanLi/Bt_guanLi1_txt").GetComponent<UILabel>();
		Bt_jianShe_sp=mTransform.Find("jieMian_go/yeQie_grd/Bt_jianShe_sp").GetComponent<UISprite>();
		Bt_jianShe_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_jianShe_sp/Bt_jianShe_txt").GetComponent<UILabel>();
		Bt_jianShe_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_jianShe_sp/Bt_jianShe/Bt_jianShe_txt").GetComponent<UILabel>();
		Bt_keJi_sp=mTransform.Find("jieMian_go/yeQie_grd/Bt_keJi_sp").GetComponent<UISprite>();
		Bt_keJi_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_keJi_sp/Bt_keJi_txt").GetComponent<UILabel>();
		Bt_keJi_txt=mTransform.Find("jieMian_go/yeQie_grd/Bt_keJi_sp/Bt_keJi/Bt_keJi_txt").GetComponent<UILabel>();
		chengYuan_go=mTransform.Find("jieMian_go/chengYuan_go").gameObject;
		// The path runs through shiLiXinXi, which has no field; renaming it means editing every
		// path in this group that contains it.
		qiZhi_sp=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/qiZhi_sp").GetComponent<UISprite>();
		shiLiName_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/shiLiName_txt").GetComponent<UILabel>();
		Bt_chengYuan_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_chengYuan_txt").GetComponent<UILabel>();
		chengYuan_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/chengYuan_txt").GetComponent<UILabel>();
		Bt_dengJi_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_dengJi_txt").GetComponent<UILabel>();
		dengJi_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/dengJi_txt").GetComponent<UILabel>();
		Bt_paiMing_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_paiMing_txt").GetComponent<UILabel>();
		paiMing_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/paiMing_txt").GetComponent<UILabel>();
		Bt_tuiChu_sp=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_tuiChu_sp").GetComponent<UISprite>();
		Bt_tuiChu_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_tuiChu_sp/Bt_tuiChu_txt").GetComponent<UILabel>();
		Sprite_py_hp_sp=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Sprite_slider/Sprite_py_hp_sp").GetComponent<UISprite>();
		Label_pyLifeValue_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Sprite_slider/Label_pyLifeValue_txt").GetComponent<UILabel>();
		Bt_qqQun_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Bt_qqQun_txt").GetComponent<UILabel>();
		qqQun_txt=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/qqQun_txt").GetComponent<UILabel>();
		Btn_xiuGaiQqQun_sp=mTransform.Find("jieMian_go/chengYuan_go/shiLiXinXi/Btn_xiuGaiQqQun_sp").GetComponent<UISprite>();
		// The path goes through chengYuanLieBiao, a list area node that has no field.
		Obj_equip_go=mTransform.Find("jieMian_go/chengYuan_go/chengYuanLieBiao/Obj_equip_go").gameObject;
		Panel_equip_pn=mTransform.Find("jieMian_go/chengYuan_go/chengYuanLieBiao/Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		// Grid_equip_go is kept as a GameObject rather than a component, so code that uses it
		// reads any grid component from it separately.
		Grid_equip_go=mTransform.Find("jieMian_go/chengYuan_go/chengYuanLieBiao/Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
		guanLi_go=mTransform.Find("jieMian_go/guanLi_go").gameObject;
		Bt_biaoTi_txt=mTransform.Find("jieMian_go/guanLi_go/Bt_biaoTi_txt").GetComponent<UILabel>();
		Obj_shengQing_go=mTransform.Find("jieMian_go/guanLi_go/Obj_shengQing_go").gameObject;
		Panel_shengQing_pn=mTransform.Find("jieMian_go/guanLi_go/Obj_shengQing_go/Panel_shengQing_pn").GetComponent<UIPanel>();
		Grid_shengQing_go=mTransform.Find("jieMian_go/guanLi_go/Obj_shengQing_go/Panel_shengQing_pn/Grid_shengQing_go").gameObject;
		Bt_sheZhi_sp=mTransform.Find("jieMian_go/guanLi_go/Bt_sheZhi_sp").GetComponent<UISprite>();
		Bt_sheZhi_txt=mTransform.Find("jieMian_go/guanLi_go/Bt_sheZhi_sp/Bt_sheZhi_txt").GetComponent<UILabel>();
		Bt_juJue_sp=mTransform.Find("jieMian_go/guanLi_go/Bt_juJue_sp").GetComponent<UISprite>();
		Bt_juJue_txt=mTransform.Find("jieMian_go/guanLi_go/Bt_juJue_sp/Bt_juJue_txt").GetComponent<UILabel>();
		dongTai_go=mTransform.Find("jieMian_go/dongTai_go").gameObject;
		Bt_dongTaiBiaoTi_txt=mTransform.Find("jieMian_go/dongTai_go/Bt_dongTaiBiaoTi_txt").GetComponent<UILabel>();
		gongGao_pn=mTransform.Find("jieMian_go/dongTai_go/gongGao_pn").GetComponent<UIPanel>();
		// The path runs through gongGao_pn, so this label must stay a child of that panel in the
		// view.
		dongTai_txt=mTransform.Find("jieMian_go/dongTai_go/gongGao_pn/dongTai_txt").GetComponent<UILabel>();
		Build_go=mTransform.Find("jieMian_go/Build_go").gameObject;
		// The path goes through Build_go/title, which is not the title node under Science_go.
		totalBuildNum_txt=mTransform.Find("jieMian_go/Build_go/title/totalBuildNum_txt").GetComponent<UILabel>();
		Obj_Build_go=mTransform.Find("jieMian_go/Build_go/Obj_Build_go").gameObject;
		build_pn=mTransform.Find("jieMian_go/Build_go/Obj_Build_go/build_pn").GetComponent<UIPanel>();
		Grid_build_go=mTransform.Find("jieMian_go/Build_go/Obj_Build_go/build_pn/Grid_build_go").gameObject;
		btnGoBuild_go=mTransform.Find("jieMian_go/Build_go/btnGoBuild_go").gameObject;
		Help_sp=mTransform.Find("jieMian_go/Build_go/Help_sp").GetComponent<UISprite>();
		Science_go=mTransform.Find("jieMian_go/Science_go").gameObject;
		btnGoScience_go=mTransform.Find("jieMian_go/Science_go/btnGoScience_go").gameObject;
		btnadd_go=mTransform.Find("jieMian_go/Science_go/btnadd_go").gameObject;
		Obj_Science_go=mTransform.Find("jieMian_go/Science_go/Obj_Science_go").gameObject;
		science_pn=mTransform.Find("jieMian_go/Science_go/Obj_Science_go/science_pn").GetComponent<UIPanel>();
		Grid_science_go=mTransform.Find("jieMian_go/Science_go/Obj_Science_go/science_pn/Grid_science_go").gameObject;
		// This path uses the title node under Science_go, not the one under Build_go, even though
		// both nodes share a name.
		totalScienceNum_txt=mTransform.Find("jieMian_go/Science_go/title/totalScienceNum_txt").GetComponent<UILabel>();
		PropUI_pn=mTransform.Find("jieMian_go/Science_go/PropUI_pn").GetComponent<UIPanel>();
		// Info_pn is a UIPanel nested inside PropUI_pn, and Info_txt, CloseSp_go, close_go and
		// title_go all resolve under PropUI_pn.
		Info_pn=mTransform.Find("jieMian_go/Science_go/PropUI_pn/Info_pn").GetComponent<UIPanel>();
		Info_txt=mTransform.Find("jieMian_go/Science_go/PropUI_pn/Info_pn/Info_txt").GetComponent<UILabel>();
		CloseSp_go=mTransform.Find("jieMian_go/Science_go/PropUI_pn/CloseSp_go").gameObject;
		close_go=mTransform.Find("jieMian_go/Science_go/PropUI_pn/close_go").gameObject;
		title_go=mTransform.Find("jieMian_go/Science_go/PropUI_pn/title_go").gameObject;
	}

	/// <summary>
	/// The fields are cleared only after the base teardown has run. Once this returns, every field
	/// reads as null, so any handler that still holds this panel must check before it touches them.
	/// </summary>
	public override void OnDestroy () {
		base.OnDestroy();
		jieMian_go=null;
		yeQie_grd=null;
		Bt_chengYuan_sp=null;
		Bt_chengYuan_txt=null;
		Bt_chengYuan1_txt=null;
		Bt_dongTai_sp=null;
		Bt_dongTai_txt=null;
		Bt_dongTai1_txt=null;
		Bt_guanLi_sp=null;
		Bt_guanLi_txt=null;
		Bt_guanLi1_txt=null;
		Bt_jianShe_sp=null;
		Bt_jianShe_txt=null;
		Bt_jianShe_txt=null;
		Bt_keJi_sp=null;
		Bt_keJi_txt=null;
		Bt_keJi_txt=null;
		chengYuan_go=null;
		qiZhi_sp=null;
		shiLiName_txt=null;
		Bt_chengYuan_txt=null;
		chengYuan_txt=null;
		Bt_dengJi_txt=null;
		dengJi_txt=null;
		Bt_paiMing_txt=null;
		paiMing_txt=null;
		Bt_tuiChu_sp=null;
		Bt_tuiChu_txt=null;
		Sprite_py_hp_sp=null;
		Label_pyLifeValue_txt=null;
		Bt_qqQun_txt=null;
		qqQun_txt=null;
		Btn_xiuGaiQqQun_sp=null;
		Obj_equip_go=null;
		Panel_equip_pn=null;
		Grid_equip_go=null;
		guanLi_go=null;
		Bt_biaoTi_txt=null;
		Obj_shengQing_go=null;
		Panel_shengQing_pn=null;
		Grid_shengQing_go=null;
		Bt_sheZhi_sp=null;
		Bt_sheZhi_txt=null;
		Bt_juJue_sp=null;
		Bt_juJue_txt=null;
		dongTai_go=null;
		Bt_dongTaiBiaoTi_txt=null;
		gongGao_pn=null;
		dongTai_txt=null;
		Build_go=null;
		totalBuildNum_txt=null;
		Obj_Build_go=null;
		build_pn=null;
		Grid_build_go=null;
		btnGoBuild_go=null;
		Help_sp=null;
		Science_go=null;
		btnGoScience_go=null;
		btnadd_go=null;
		Obj_Science_go=null;
		science_pn=null;
		Grid_science_go=null;
		totalScienceNum_txt=null;
		PropUI_pn=null;
		Info_pn=null;
		Info_txt=null;
		CloseSp_go=null;
		close_go=null;
		title_go=null;
	}
}
