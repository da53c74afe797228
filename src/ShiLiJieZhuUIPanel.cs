/*
 * Caches the widgets of a panel view: OnAwake resolves named children under mTransform into public
 * sprite, label, particle-system and GameObject fields, and OnDestroy clears those fields after
 * the base teardown. The hierarchy has five root-level buttons, a gongGao_go text area and two
 * hui_ sprites, plus four particle systems under a child named "New Sprite" and the zuo_go,
 * you_go, shang_go and xia_go groups holding further buttons and labels. Fields are unset before
 * OnAwake and null after OnDestroy.
 */
using UnityEngine;

public class ShiLiJieZhuUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UISprite Btn_shiLi_sp;

	[HideInInspector]
	public UISprite Btn_shiLiHuoDong_sp;

	/// <summary>
	/// A child of the Btn_shiLiHuoDong_sp button object, so it moves with that button and is
	/// inactive whenever the button is.
	/// </summary>
	[HideInInspector]
	public GameObject shiliHuoDongNp_go;

	[HideInInspector]
	public UISprite Btn_shiLiJiBai_sp;

	[HideInInspector]
	public UISprite Btn_shiLiZhan_sp;

	[HideInInspector]
	public UISprite Btn_shiLiFuBen_sp;

	[HideInInspector]
	public GameObject gongGao_go;

	[HideInInspector]
	public UILabel gongGaoNeiRong_txt;

	[HideInInspector]
	public UISprite hui_fuBen_sp;

	[HideInInspector]
	public UISprite hui_huoDong_sp;

	[HideInInspector]
	public ParticleSystem ui_xuanwo_ps;

	[HideInInspector]
	public ParticleSystem ui_jitan_ps;

	[HideInInspector]
	public ParticleSystem ui_huohua_ps;

	[HideInInspector]
	public ParticleSystem ui_deng_ps;

	[HideInInspector]
	public GameObject zuo_go;

	[HideInInspector]
	public UISprite Btn_paiHangBang_sp;

	[HideInInspector]
	public UISprite Btn_shiLiShangDian_sp;

	[HideInInspector]
	public UISprite Btn_TodayInfo_sp;

	[HideInInspector]
	public GameObject you_go;

	[HideInInspector]
	public UISprite Btn_meiRiLingQu_sp;

	/// <summary>
	/// Nested two levels deep, under Btn_meiRiLingQu_sp inside you_go, so it follows that button's
	/// position and active state.
	/// </summary>
	[HideInInspector]
	public GameObject Btn_LingquNotify_go;

	[HideInInspector]
	public GameObject shang_go;

	[HideInInspector]
	public UILabel name_txt;

	[HideInInspector]
	public UILabel shuLiang_txt;

	/// <summary>
	/// Container for changeShiliName_txt, inside shang_go next to name_txt and shuLiang_txt.
	/// </summary>
	[HideInInspector]
	public GameObject changeShiliName_go;

	[HideInInspector]
	public UILabel changeShiliName_txt;

	[HideInInspector]
	public GameObject xia_go;

	[HideInInspector]
	public UISprite Btn_gongGao_sp;

	[HideInInspector]
	public UISprite Btn_shuoMing_sp;

	/// <summary>
	/// Runs base.OnAwake before any lookup; a child missing from the hierarchy makes Find return
	/// null, and the chained GetComponent or gameObject access then throws, leaving later fields
	/// unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Btn_shiLi_sp = mTransform.Find("Btn_shiLi_sp").GetComponent<UISprite>();
		Btn_shiLiHuoDong_sp = mTransform.Find("Btn_shiLiHuoDong_sp").GetComponent<UISprite>();
		shiliHuoDongNp_go = mTransform.Find("Btn_shiLiHuoDong_sp/shiliHuoDongNp_go").gameObject;
		Btn_shiLiJiBai_sp = mTransform.Find("Btn_shiLiJiBai_sp").GetComponent<UISprite>();
		Btn_shiLiZhan_sp = mTransform.Find("Btn_shiLiZhan_sp").GetComponent<UISprite>();
		Btn_shiLiFuBen_sp = mTransform.Find("Btn_shiLiFuBen_sp").GetComponent<UISprite>();
		gongGao_go = mTransform.Find("gongGao_go").gameObject;
		gongGaoNeiRong_txt = mTransform.Find("gongGao_go/gongGaoNeiRong_txt").GetComponent<UILabel>();
		hui_fuBen_sp = mTransform.Find("hui_fuBen_sp").GetComponent<UISprite>();
		hui_huoDong_sp = mTransform.Find("hui_huoDong_sp").GetComponent<UISprite>();
		// The parent name "New Sprite" contains a space, and Find matches names exactly, so
		// renaming that object breaks all four particle lookups.
		ui_xuanwo_ps = mTransform.Find("New Sprite/ui_xuanwo_ps").GetComponent<ParticleSystem>();
		ui_jitan_ps = mTransform.Find("New Sprite/ui_jitan_ps").GetComponent<ParticleSystem>();
		ui_huohua_ps = mTransform.Find("New Sprite/ui_huohua_ps").GetComponent<ParticleSystem>();
		ui_deng_ps = mTransform.Find("New Sprite/ui_deng_ps").GetComponent<ParticleSystem>();
		zuo_go = mTransform.Find("zuo_go").gameObject;
		Btn_paiHangBang_sp = mTransform.Find("zuo_go/Btn_paiHangBang_sp").GetComponent<UISprite>();
		Btn_shiLiShangDian_sp = mTransform.Find("zuo_go/Btn_shiLiShangDian_sp").GetComponent<UISprite>();
		Btn_TodayInfo_sp = mTransform.Find("zuo_go/Btn_TodayInfo_sp").GetComponent<UISprite>();
		you_go = mTransform.Find("you_go").gameObject;
		Btn_meiRiLingQu_sp = mTransform.Find("you_go/Btn_meiRiLingQu_sp").GetComponent<UISprite>();
		Btn_LingquNotify_go = mTransform.Find("you_go/Btn_meiRiLingQu_sp/Btn_LingquNotify_go").gameObject;
		shang_go = mTransform.Find("shang_go").gameObject;
		name_txt = mTransform.Find("shang_go/name_txt").GetComponent<UILabel>();
		shuLiang_txt = mTransform.Find("shang_go/shuLiang_txt").GetComponent<UILabel>();
		changeShiliName_go = mTransform.Find("shang_go/changeShiliName_go").gameObject;
		changeShiliName_txt = mTransform.Find("shang_go/changeShiliName_go/changeShiliName_txt").GetComponent<UILabel>();
		xia_go = mTransform.Find("xia_go").gameObject;
		Btn_gongGao_sp = mTransform.Find("xia_go/Btn_gongGao_sp").GetComponent<UISprite>();
		Btn_shuoMing_sp = mTransform.Find("xia_go/Btn_shuoMing_sp").GetComponent<UISprite>();
	}

	/// <summary>
	/// Only drops references after the base teardown; the widgets themselves are not destroyed
	/// here.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Btn_shiLi_sp = null;
		Btn_shiLiHuoDong_sp = null;
		shiliHuoDongNp_go = null;
		Btn_shiLiJiBai_sp = null;
		Btn_shiLiZhan_sp = null;
		Btn_shiLiFuBen_sp = null;
		gongGao_go = null;
		gongGaoNeiRong_txt = null;
		hui_fuBen_sp = null;
		hui_huoDong_sp = null;
		ui_xuanwo_ps = null;
		ui_jitan_ps = null;
		ui_huohua_ps = null;
		ui_deng_ps = null;
		zuo_go = null;
		Btn_paiHangBang_sp = null;
		Btn_shiLiShangDian_sp = null;
		Btn_TodayInfo_sp = null;
		you_go = null;
		Btn_meiRiLingQu_sp = null;
		Btn_LingquNotify_go = null;
		shang_go = null;
		name_txt = null;
		shuLiang_txt = null;
		changeShiliName_go = null;
		changeShiliName_txt = null;
		xia_go = null;
		Btn_gongGao_sp = null;
		Btn_shuoMing_sp = null;
	}
}
