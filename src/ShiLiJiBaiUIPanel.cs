/*
 * Binds a panel view to its widgets by path: OnAwake looks up named children under mTransform and
 * caches each sprite, label, collider, particle system or GameObject in a public field, and
 * OnDestroy clears those fields after the base teardown. The hierarchy covers a baoXiang area with
 * a jingDuTiao sprite and a reward box of eight item containers, and a jueKuan area with
 * iconBGPit_go and three parallel groups (shao_go, zhong_go, gao_go). It also has six particle
 * systems under qiZi, a root-level jiBaiChengGong sprite, the xia_go bar and the Obj_count_go
 * area. The fields are usable only between the two calls: they are unset before OnAwake and null
 * after OnDestroy.
 */
using UnityEngine;

/// <summary>
/// Adds no behaviour to UI.PanelBase beyond overriding its OnAwake and OnDestroy hooks to fill and
/// release these references.
/// </summary>
public class ShiLiJiBaiUIPanel : UI.PanelBase
{
	/// <summary>
	/// Every field is public but hidden from the Unity Inspector, and gets its value from the path
	/// lookups in OnAwake.
	/// </summary>
	[HideInInspector]
	public UISprite jingDuTiao_sp;

	/// <summary>
	/// The BoxCollider on the reward box container, whose transform is the parent of all eight
	/// BaoXiangItem objects.
	/// </summary>
	[HideInInspector]
	public BoxCollider Obj_reward_box;

	/// <summary>
	/// First of eight item containers, BaoXiangItem1_go to BaoXiangItem8_go, each with children
	/// named Btn_baoXiang_sp, baoXiang_txt and baoxiang_ps.
	/// </summary>
	[HideInInspector]
	public GameObject BaoXiangItem1_go;

	/// <summary>
	/// A single field for the same-named sprite that sits under each of the eight item containers;
	/// OnAwake assigns it once per container, in item order.
	/// </summary>
	[HideInInspector]
	public UISprite Btn_baoXiang_sp;

	[HideInInspector]
	public UILabel baoXiang_txt;

	[HideInInspector]
	public ParticleSystem baoxiang_ps;

	[HideInInspector]
	public GameObject BaoXiangItem2_go;

	[HideInInspector]
	public GameObject BaoXiangItem3_go;

	[HideInInspector]
	public GameObject BaoXiangItem4_go;

	[HideInInspector]
	public GameObject BaoXiangItem5_go;

	[HideInInspector]
	public GameObject BaoXiangItem6_go;

	[HideInInspector]
	public GameObject BaoXiangItem7_go;

	[HideInInspector]
	public GameObject BaoXiangItem8_go;

	[HideInInspector]
	public GameObject iconBGPit_go;

	/// <summary>
	/// Root of the first of three parallel groups under jueKuan; each group holds gongXian,
	/// jingYan, shengwang and yuanBao labels, a xiaoHao sprite and a button sprite, with the S_, Z_
	/// and G_ prefixes telling the groups apart.
	/// </summary>
	[HideInInspector]
	public GameObject shao_go;

	[HideInInspector]
	public UILabel S_gongXian_txt;

	[HideInInspector]
	public UILabel S_jingYan_txt;

	[HideInInspector]
	public UILabel S_shengwang_txt;

	[HideInInspector]
	public UILabel S_yuanBao_txt;

	[HideInInspector]
	public UISprite S_xiaoHao_sp;

	[HideInInspector]
	public UISprite Btn_shao_sp;

	[HideInInspector]
	public GameObject zhong_go;

	[HideInInspector]
	public UILabel Z_gongXian_txt;

	[HideInInspector]
	public UILabel Z_jingYan_txt;

	[HideInInspector]
	public UILabel Z_shengwang_txt;

	[HideInInspector]
	public UILabel Z_yuanBao_txt;

	[HideInInspector]
	public UISprite Z_xiaoHao_sp;

	[HideInInspector]
	public UISprite Btn_zhong_sp;

	/// <summary>
	/// The fields of this group are declared in a different order from the other two, with
	/// G_shengwang_txt last; that order has no effect, since each field is found by its own path.
	/// </summary>
	[HideInInspector]
	public GameObject gao_go;

	[HideInInspector]
	public UILabel G_gongXian_txt;

	[HideInInspector]
	public UILabel G_jingYan_txt;

	[HideInInspector]
	public UILabel G_yuanBao_txt;

	[HideInInspector]
	public UISprite G_xiaoHao_sp;

	[HideInInspector]
	public UISprite Btn_gao_sp;

	[HideInInspector]
	public UILabel G_shengwang_txt;

	/// <summary>
	/// Six particle systems under qiZi: Lv_ps, Lan_ps and Zi_ps, plus JiBai_ versions with the same
	/// three suffixes.
	/// </summary>
	[HideInInspector]
	public ParticleSystem Lv_ps;

	[HideInInspector]
	public ParticleSystem Lan_ps;

	[HideInInspector]
	public ParticleSystem Zi_ps;

	[HideInInspector]
	public ParticleSystem JiBai_Lv_ps;

	[HideInInspector]
	public ParticleSystem JiBai_Lan_ps;

	[HideInInspector]
	public ParticleSystem JiBai_Zi_ps;

	/// <summary>
	/// A direct child of the panel root, outside every group, so its path is just its name.
	/// </summary>
	[HideInInspector]
	public UISprite jiBaiChengGong_sp;

	[HideInInspector]
	public GameObject xia_go;

	[HideInInspector]
	public UISprite btn_jiBai_sp;

	[HideInInspector]
	public UISprite Help_sp;

	/// <summary>
	/// Container for tileDes_txt and count_txt; it sits at the root, separate from xia_go.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_count_go;

	[HideInInspector]
	public UILabel tileDes_txt;

	[HideInInspector]
	public UILabel count_txt;

	/// <summary>
	/// Resolves every field from a fixed path relative to mTransform. Transform.Find returns null
	/// for a missing path, so a renamed or moved child makes the following GetComponent or
	/// gameObject access throw NullReferenceException. Every field after that point is then left
	/// unassigned, while GetComponent on an object that lacks the requested component returns null
	/// without throwing.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		// Runs before any lookup, so the base class has handled viewGO before the paths below are
		// resolved against mTransform.
		base.OnAwake(viewGO);
		// Sits directly under baoXiang, beside BaoXiangPanel rather than inside the reward box.
		jingDuTiao_sp = mTransform.Find("baoXiang/jingDuTiao_sp").GetComponent<UISprite>();
		Obj_reward_box = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box").GetComponent<BoxCollider>();
		// Each of the eight four-line blocks from here repeats the same lookups with only the item
		// number in the path changing: the container goes to its own numbered field and the three
		// children go to the shared Btn_baoXiang_sp, baoXiang_txt and baoxiang_ps fields.
		BaoXiangItem1_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem1_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem1_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem1_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem1_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem2_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem2_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem2_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem2_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem2_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem3_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem3_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem3_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem3_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem3_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem4_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem4_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem4_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem4_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem4_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem5_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem5_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem5_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem5_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem5_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem6_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem6_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem6_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem6_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem6_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem7_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem7_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem7_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem7_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem7_go/baoxiang_ps").GetComponent<ParticleSystem>();
		BaoXiangItem8_go = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem8_go").gameObject;
		Btn_baoXiang_sp = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem8_go/Btn_baoXiang_sp").GetComponent<UISprite>();
		baoXiang_txt = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem8_go/baoXiang_txt").GetComponent<UILabel>();
		baoxiang_ps = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem8_go/baoxiang_ps").GetComponent<ParticleSystem>();
		// Lookups switch to the jueKuan subtree; each group's children are found through the
		// group's own path, so moving a label between groups means changing its path here.
		iconBGPit_go = mTransform.Find("jueKuan/iconBGPit_go").gameObject;
		shao_go = mTransform.Find("jueKuan/shao_go").gameObject;
		S_gongXian_txt = mTransform.Find("jueKuan/shao_go/S_gongXian_txt").GetComponent<UILabel>();
		S_jingYan_txt = mTransform.Find("jueKuan/shao_go/S_jingYan_txt").GetComponent<UILabel>();
		S_shengwang_txt = mTransform.Find("jueKuan/shao_go/S_shengwang_txt").GetComponent<UILabel>();
		S_yuanBao_txt = mTransform.Find("jueKuan/shao_go/S_yuanBao_txt").GetComponent<UILabel>();
		S_xiaoHao_sp = mTransform.Find("jueKuan/shao_go/S_xiaoHao_sp").GetComponent<UISprite>();
		Btn_shao_sp = mTransform.Find("jueKuan/shao_go/Btn_shao_sp").GetComponent<UISprite>();
		zhong_go = mTransform.Find("jueKuan/zhong_go").gameObject;
		Z_gongXian_txt = mTransform.Find("jueKuan/zhong_go/Z_gongXian_txt").GetComponent<UILabel>();
		Z_jingYan_txt = mTransform.Find("jueKuan/zhong_go/Z_jingYan_txt").GetComponent<UILabel>();
		Z_shengwang_txt = mTransform.Find("jueKuan/zhong_go/Z_shengwang_txt").GetComponent<UILabel>();
		Z_yuanBao_txt = mTransform.Find("jueKuan/zhong_go/Z_yuanBao_txt").GetComponent<UILabel>();
		Z_xiaoHao_sp = mTransform.Find("jueKuan/zhong_go/Z_xiaoHao_sp").GetComponent<UISprite>();
		Btn_zhong_sp = mTransform.Find("jueKuan/zhong_go/Btn_zhong_sp").GetComponent<UISprite>();
		gao_go = mTransform.Find("jueKuan/gao_go").gameObject;
		G_gongXian_txt = mTransform.Find("jueKuan/gao_go/G_gongXian_txt").GetComponent<UILabel>();
		G_jingYan_txt = mTransform.Find("jueKuan/gao_go/G_jingYan_txt").GetComponent<UILabel>();
		G_yuanBao_txt = mTransform.Find("jueKuan/gao_go/G_yuanBao_txt").GetComponent<UILabel>();
		G_xiaoHao_sp = mTransform.Find("jueKuan/gao_go/G_xiaoHao_sp").GetComponent<UISprite>();
		Btn_gao_sp = mTransform.Find("jueKuan/gao_go/Btn_gao_sp").GetComponent<UISprite>();
		// Looked up last in the gao group, matching its declaration position rather than the order
		// used for the shao and zhong groups.
		G_shengwang_txt = mTransform.Find("jueKuan/gao_go/G_shengwang_txt").GetComponent<UILabel>();
		// All six particle systems are siblings under qiZi, so renaming that parent breaks every
		// lookup in this block.
		Lv_ps = mTransform.Find("qiZi/Lv_ps").GetComponent<ParticleSystem>();
		Lan_ps = mTransform.Find("qiZi/Lan_ps").GetComponent<ParticleSystem>();
		Zi_ps = mTransform.Find("qiZi/Zi_ps").GetComponent<ParticleSystem>();
		JiBai_Lv_ps = mTransform.Find("qiZi/JiBai_Lv_ps").GetComponent<ParticleSystem>();
		JiBai_Lan_ps = mTransform.Find("qiZi/JiBai_Lan_ps").GetComponent<ParticleSystem>();
		JiBai_Zi_ps = mTransform.Find("qiZi/JiBai_Zi_ps").GetComponent<ParticleSystem>();
		jiBaiChengGong_sp = mTransform.Find("jiBaiChengGong_sp").GetComponent<UISprite>();
		// The bottom bar, whose children btn_jiBai_sp and Help_sp are found through it on the next
		// two lines.
		xia_go = mTransform.Find("xia_go").gameObject;
		btn_jiBai_sp = mTransform.Find("xia_go/btn_jiBai_sp").GetComponent<UISprite>();
		Help_sp = mTransform.Find("xia_go/Help_sp").GetComponent<UISprite>();
		Obj_count_go = mTransform.Find("Obj_count_go").gameObject;
		tileDes_txt = mTransform.Find("Obj_count_go/tileDes_txt").GetComponent<UILabel>();
		count_txt = mTransform.Find("Obj_count_go/count_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Calls the base teardown first, then clears each cached reference. Setting a field to null
	/// only drops this panel's reference, and the UI objects themselves are not destroyed here.
	/// Afterwards every field reads null until OnAwake runs again.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		jingDuTiao_sp = null;
		Obj_reward_box = null;
		// The three shared item-child fields are cleared once per container, mirroring the lookup
		// order in OnAwake; every clear after the first leaves them null as before.
		BaoXiangItem1_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem2_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem3_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem4_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem5_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem6_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem7_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		BaoXiangItem8_go = null;
		Btn_baoXiang_sp = null;
		baoXiang_txt = null;
		baoxiang_ps = null;
		iconBGPit_go = null;
		// The three jueKuan groups are cleared in the same order as they were looked up.
		shao_go = null;
		S_gongXian_txt = null;
		S_jingYan_txt = null;
		S_shengwang_txt = null;
		S_yuanBao_txt = null;
		S_xiaoHao_sp = null;
		Btn_shao_sp = null;
		zhong_go = null;
		Z_gongXian_txt = null;
		Z_jingYan_txt = null;
		Z_shengwang_txt = null;
		Z_yuanBao_txt = null;
		Z_xiaoHao_sp = null;
		Btn_zhong_sp = null;
		gao_go = null;
		G_gongXian_txt = null;
		G_jingYan_txt = null;
		G_yuanBao_txt = null;
		G_xiaoHao_sp = null;
		Btn_gao_sp = null;
		G_shengwang_txt = null;
		// Clearing these fields neither stops nor destroys the particle systems; it only releases
		// this panel's hold on them.
		Lv_ps = null;
		Lan_ps = null;
		Zi_ps = null;
		JiBai_Lv_ps = null;
		JiBai_Lan_ps = null;
		JiBai_Zi_ps = null;
		jiBaiChengGong_sp = null;
		xia_go = null;
		btn_jiBai_sp = null;
		Help_sp = null;
		// The last three fields cleared belong to the root-level count area, so after this line no
		// widget reference remains on the panel.
		Obj_count_go = null;
		tileDes_txt = null;
		count_txt = null;
	}
}
