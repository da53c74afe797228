/// <summary>
/// Binds named nodes of the panel's view hierarchy to public fields when the panel awakes, and
/// releases them when it is destroyed. The class has no logic beyond these lookups. OnAwake
/// resolves each field from mTransform by a fixed child path, keeping either the GameObject or a
/// UISprite, UILabel, UITexture or UIPanel component, so other code can read the fields after the
/// panel has awoken. The hierarchy has an effect branch under UIEffect_go, three tab sprites under
/// btn_yeQie, three content roots (sheTuan_go, faHongBao_go and qiangHongBao_go) and a few
/// top-level sprites. OnDestroy clears every field that OnAwake sets, so the fields are usable only
/// between those two calls.
/// </summary>
public class ShiLiHongBaoUIPanel : UI.PanelBase
{
	/// <summary>
	/// Each field is public so other scripts can read it, and HideInInspector keeps it out of the
	/// Inspector. OnAwake always assigns the value from code, so anything set in the editor is
	/// overwritten.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject shilihongbao_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject hongbao_kai_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject hongbao_guan_go;
	[UnityEngine.HideInInspector]
	public UITexture fullmask_tex;
	[UnityEngine.HideInInspector]
	public UISprite help_sp;
	[UnityEngine.HideInInspector]
	public UISprite guanBi_sp;
	[UnityEngine.HideInInspector]
	public UISprite sheTuan_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject shiliNP_go;
	[UnityEngine.HideInInspector]
	public UISprite fa_sp;
	[UnityEngine.HideInInspector]
	public UISprite qiang_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject qiangNP_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject sheTuan_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject s_jingBi_go;
	[UnityEngine.HideInInspector]
	public UISprite JB_qiangGuo_sp;
	[UnityEngine.HideInInspector]
	public UISprite JB_qiangWan_sp;
	[UnityEngine.HideInInspector]
	public UILabel JB_BT_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel JB_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel JB_BT_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel JB_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel JB_BT_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UILabel JB_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject s_yuanBao_go;
	[UnityEngine.HideInInspector]
	public UISprite YB_qiangWan_sp;
	[UnityEngine.HideInInspector]
	public UISprite YB_qiangGuo_sp;
	[UnityEngine.HideInInspector]
	public UILabel YB_BT_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel YB_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel YB_BT_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel YB_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel YB_BT_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UILabel YB_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject s_wuHun_go;
	[UnityEngine.HideInInspector]
	public UISprite WH_qiangWan_sp;
	[UnityEngine.HideInInspector]
	public UISprite WH_qiangGuo_sp;
	[UnityEngine.HideInInspector]
	public UILabel WH_BT_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel WH_zongLiang_txt;
	[UnityEngine.HideInInspector]
	public UILabel WH_BT_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel WH_geShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel WH_BT_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UILabel WH_zuiGao_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject faHongBao_go;
	[UnityEngine.HideInInspector]
	public UILabel BT_faHongBaotiShi_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject f_jingBi_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject f_yuanBao_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject f_wuHun_go;
	[UnityEngine.HideInInspector]
	public UILabel BT_faFangCiShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel faFangCiShu_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject qiangHongBao_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_equip_go;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_equip_pn;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Grid_equip_go;
	[UnityEngine.HideInInspector]
	public UILabel BT_qiangHaongBaoCiShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel ciShu_txt;
	[UnityEngine.HideInInspector]
	public UILabel BT_faHongBaoWJ_txt;
	[UnityEngine.HideInInspector]
	public UILabel BT_hongBaoShu_txt;
	[UnityEngine.HideInInspector]
	public UIPanel gongGao_pn;
	[UnityEngine.HideInInspector]
	public UILabel qiangDaoDeHongBao_txt;
	[UnityEngine.HideInInspector]
	public UISprite Btn_paiHang_sp;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// The lookups below all read mTransform, so they must stay after this base call.
		base.OnAwake(viewGO);
		// Transform.Find takes a slash-separated path and walks down from mTransform one child at
		// a time. If any name on the path is missing it returns null, and the chained .gameObject
		// or GetComponent then throws. A renamed or moved prefab node therefore stops OnAwake at
		// that line and leaves every later field unassigned.
		UIEffect_go = mTransform.Find("UIEffect_go").gameObject;
		shilihongbao_go = mTransform.Find("UIEffect_go/shilihongbao_go").gameObject;
		hongbao_kai_go = mTransform.Find("UIEffect_go/shilihongbao_go/hongbao_kai_go").gameObject;
		// The path passes through hongbao_guan, which has no field of its own, but that node must
		// still exist for the lookup to succeed.
		hongbao_guan_go = mTransform.Find("UIEffect_go/shilihongbao_go/hongbao_guan/hongbao_guan_go").gameObject;
		// If the node exists but has no UITexture, GetComponent returns null instead of throwing.
		// The error then shows only when fullmask_tex is first used.
		fullmask_tex = mTransform.Find("UIEffect_go/shilihongbao_go/fullmask_tex").GetComponent<UITexture>();
		help_sp = mTransform.Find("help_sp").GetComponent<UISprite>();
		guanBi_sp = mTransform.Find("guanBi_sp").GetComponent<UISprite>();
		// The three tab sprites sit under btn_yeQie. Two of them, sheTuan_sp and qiang_sp, each
		// have an NP child, which is looked up right after its parent.
		sheTuan_sp = mTransform.Find("btn_yeQie/sheTuan_sp").GetComponent<UISprite>();
		shiliNP_go = mTransform.Find("btn_yeQie/sheTuan_sp/shiliNP_go").gameObject;
		fa_sp = mTransform.Find("btn_yeQie/fa_sp").GetComponent<UISprite>();
		qiang_sp = mTransform.Find("btn_yeQie/qiang_sp").GetComponent<UISprite>();
		qiangNP_go = mTransform.Find("btn_yeQie/qiang_sp/qiangNP_go").gameObject;
		sheTuan_go = mTransform.Find("sheTuan_go").gameObject;
		// s_jingBi_go, s_yuanBao_go and s_wuHun_go under sheTuan_go share one layout: two sprites
		// and three BT/value label pairs, prefixed JB_, YB_ and WH_. A layout change in one group
		// needs the matching change in the other two blocks and in OnDestroy.
		s_jingBi_go = mTransform.Find("sheTuan_go/s_jingBi_go").gameObject;
		JB_qiangGuo_sp = mTransform.Find("sheTuan_go/s_jingBi_go/JB_qiangGuo_sp").GetComponent<UISprite>();
		JB_qiangWan_sp = mTransform.Find("sheTuan_go/s_jingBi_go/JB_qiangWan_sp").GetComponent<UISprite>();
		JB_BT_zongLiang_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_BT_zongLiang_txt").GetComponent<UILabel>();
		JB_zongLiang_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_zongLiang_txt").GetComponent<UILabel>();
		JB_BT_geShu_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_BT_geShu_txt").GetComponent<UILabel>();
		JB_geShu_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_geShu_txt").GetComponent<UILabel>();
		JB_BT_zuiGao_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_BT_zuiGao_txt").GetComponent<UILabel>();
		JB_zuiGao_txt = mTransform.Find("sheTuan_go/s_jingBi_go/JB_zuiGao_txt").GetComponent<UILabel>();
		s_yuanBao_go = mTransform.Find("sheTuan_go/s_yuanBao_go").gameObject;
		// This block finds qiangWan before qiangGuo, the reverse of the JB_ block. The order has
		// no effect, because each lookup is independent of the others.
		YB_qiangWan_sp = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_qiangWan_sp").GetComponent<UISprite>();
		YB_qiangGuo_sp = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_qiangGuo_sp").GetComponent<UISprite>();
		YB_BT_zongLiang_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_BT_zongLiang_txt").GetComponent<UILabel>();
		YB_zongLiang_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_zongLiang_txt").GetComponent<UILabel>();
		YB_BT_geShu_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_BT_geShu_txt").GetComponent<UILabel>();
		YB_geShu_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_geShu_txt").GetComponent<UILabel>();
		YB_BT_zuiGao_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_BT_zuiGao_txt").GetComponent<UILabel>();
		YB_zuiGao_txt = mTransform.Find("sheTuan_go/s_yuanBao_go/YB_zuiGao_txt").GetComponent<UILabel>();
		s_wuHun_go = mTransform.Find("sheTuan_go/s_wuHun_go").gameObject;
		WH_qiangWan_sp = mTransform.Find("sheTuan_go/s_wuHun_go/WH_qiangWan_sp").GetComponent<UISprite>();
		WH_qiangGuo_sp = mTransform.Find("sheTuan_go/s_wuHun_go/WH_qiangGuo_sp").GetComponent<UISprite>();
		WH_BT_zongLiang_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_BT_zongLiang_txt").GetComponent<UILabel>();
		WH_zongLiang_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_zongLiang_txt").GetComponent<UILabel>();
		WH_BT_geShu_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_BT_geShu_txt").GetComponent<UILabel>();
		WH_geShu_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_geShu_txt").GetComponent<UILabel>();
		WH_BT_zuiGao_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_BT_zuiGao_txt").GetComponent<UILabel>();
		WH_zuiGao_txt = mTransform.Find("sheTuan_go/s_wuHun_go/WH_zuiGao_txt").GetComponent<UILabel>();
		faHongBao_go = mTransform.Find("faHongBao_go").gameObject;
		// The path passes through a bg node, which has no field of its own.
		BT_faHongBaotiShi_txt = mTransform.Find("faHongBao_go/bg/BT_faHongBaotiShi_txt").GetComponent<UILabel>();
		f_jingBi_go = mTransform.Find("faHongBao_go/f_jingBi_go").gameObject;
		f_yuanBao_go = mTransform.Find("faHongBao_go/f_yuanBao_go").gameObject;
		f_wuHun_go = mTransform.Find("faHongBao_go/f_wuHun_go").gameObject;
		BT_faFangCiShu_txt = mTransform.Find("faHongBao_go/BT_faFangCiShu_txt").GetComponent<UILabel>();
		faFangCiShu_txt = mTransform.Find("faHongBao_go/faFangCiShu_txt").GetComponent<UILabel>();
		qiangHongBao_go = mTransform.Find("qiangHongBao_go").gameObject;
		// Obj_equip_go, Panel_equip_pn and Grid_equip_go form one parent-child chain. Renaming a
		// node higher in the chain breaks the lookups of all nodes below it.
		Obj_equip_go = mTransform.Find("qiangHongBao_go/Obj_equip_go").gameObject;
		Panel_equip_pn = mTransform.Find("qiangHongBao_go/Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		Grid_equip_go = mTransform.Find("qiangHongBao_go/Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
		BT_qiangHaongBaoCiShu_txt = mTransform.Find("qiangHongBao_go/BT_qiangHaongBaoCiShu_txt").GetComponent<UILabel>();
		ciShu_txt = mTransform.Find("qiangHongBao_go/ciShu_txt").GetComponent<UILabel>();
		BT_faHongBaoWJ_txt = mTransform.Find("qiangHongBao_go/BT_faHongBaoWJ_txt").GetComponent<UILabel>();
		BT_hongBaoShu_txt = mTransform.Find("qiangHongBao_go/BT_hongBaoShu_txt").GetComponent<UILabel>();
		// qiangDaoDeHongBao_txt is a child of this UIPanel, so the label is found by extending the
		// panel's path.
		gongGao_pn = mTransform.Find("qiangHongBao_go/gongGao_pn").GetComponent<UIPanel>();
		qiangDaoDeHongBao_txt = mTransform.Find("qiangHongBao_go/gongGao_pn/qiangDaoDeHongBao_txt").GetComponent<UILabel>();
		Btn_paiHang_sp = mTransform.Find("Btn_paiHang_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		// The base teardown runs first, and the fields are cleared afterwards.
		base.OnDestroy();
		// Nulling the fields drops the panel's references to the view objects. Any code that reads
		// a field after this gets null, so callers must not use the panel after OnDestroy. A field
		// added to the class needs a line here as well as a lookup in OnAwake.
		UIEffect_go = null;
		shilihongbao_go = null;
		hongbao_kai_go = null;
		hongbao_guan_go = null;
		fullmask_tex = null;
		help_sp = null;
		guanBi_sp = null;
		sheTuan_sp = null;
		shiliNP_go = null;
		fa_sp = null;
		qiang_sp = null;
		qiangNP_go = null;
		sheTuan_go = null;
		s_jingBi_go = null;
		JB_qiangGuo_sp = null;
		JB_qiangWan_sp = null;
		JB_BT_zongLiang_txt = null;
		JB_zongLiang_txt = null;
		JB_BT_geShu_txt = null;
		JB_geShu_txt = null;
		JB_BT_zuiGao_txt = null;
		JB_zuiGao_txt = null;
		s_yuanBao_go = null;
		YB_qiangWan_sp = null;
		YB_qiangGuo_sp = null;
		YB_BT_zongLiang_txt = null;
		YB_zongLiang_txt = null;
		YB_BT_geShu_txt = null;
		YB_geShu_txt = null;
		YB_BT_zuiGao_txt = null;
		YB_zuiGao_txt = null;
		s_wuHun_go = null;
		WH_qiangWan_sp = null;
		WH_qiangGuo_sp = null;
		WH_BT_zongLiang_txt = null;
		WH_zongLiang_txt = null;
		WH_BT_geShu_txt = null;
		WH_geShu_txt = null;
		WH_BT_zuiGao_txt = null;
		WH_zuiGao_txt = null;
		faHongBao_go = null;
		BT_faHongBaotiShi_txt = null;
		f_jingBi_go = null;
		f_yuanBao_go = null;
		f_wuHun_go = null;
		BT_faFangCiShu_txt = null;
		faFangCiShu_txt = null;
		qiangHongBao_go = null;
		Obj_equip_go = null;
		Panel_equip_pn = null;
		Grid_equip_go = null;
		BT_qiangHaongBaoCiShu_txt = null;
		ciShu_txt = null;
		BT_faHongBaoWJ_txt = null;
		BT_hongBaoShu_txt = null;
		gongGao_pn = null;
		qiangDaoDeHongBao_txt = null;
		Btn_paiHang_sp = null;
	}
}
