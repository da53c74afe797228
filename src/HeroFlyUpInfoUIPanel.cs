/*
 * Caches references to this panel's widgets so other code can use them without searching the
 * hierarchy. OnAwake runs the base setup and then looks up each field by a fixed child path under
 * mTransform. The paths fall into a left column, a right column, a name banner, an effect node and
 * one top-level object. OnDestroy runs the base teardown and sets every field back to null. The
 * fields can be relied on only between those two calls, and every path must match the child names
 * in the hierarchy exactly.
 */
using UnityEngine;
using UI;
/// <summary>
/// This class has been auto generated, do not modify it
/// </summary>
public class HeroFlyUpInfoUIPanel : PanelBase
{
	/// <summary>
	/// Each field is public but hidden in the Inspector, so it is set by the path lookup in OnAwake
	/// rather than assigned by hand.
	/// </summary>
	[HideInInspector]
	public GameObject LeftPanel_go;
	[HideInInspector]
	public UIFBXDisplaySprite Texture_hero_fbx;
	[HideInInspector]
	public UILabel	Tip_txt;
	[HideInInspector]
	public UISprite	Look_sp;
	[HideInInspector]
	public UILabel	LookBtnName_txt;
	[HideInInspector]
	public UISprite	type_sp;
	[HideInInspector]
	public UILabel	TypeValue_txt;
	[HideInInspector]
	public UISprite	TypeTxt_sp;
	/// <summary>
	/// PointTip_go groups the tip widget with its five point sprites and the line widget with its
	/// four line sprites; the lookups below reach them through pointTip_wid and Line_wid.
	/// </summary>
	[HideInInspector]
	public GameObject PointTip_go;
	[HideInInspector]
	public UIWidget	pointTip_wid;
	[HideInInspector]
	public UISprite	pointLevel_sp;
	[HideInInspector]
	public UISprite	Select_sp;
	[HideInInspector]
	public GameObject Ref_go;
	[HideInInspector]
	public UISprite	pointStarLevel_sp;
	[HideInInspector]
	public UISprite	pointEvolveColor_sp;
	[HideInInspector]
	public UISprite	pointSkillLevel_sp;
	[HideInInspector]
	public UISprite	pointSuiPianNum_sp;
	[HideInInspector]
	public UIWidget	Line_wid;
	[HideInInspector]
	public UISprite	Line_sp;
	[HideInInspector]
	public UISprite	Line1_sp;
	[HideInInspector]
	public UISprite	Line2_sp;
	[HideInInspector]
	public UISprite	Line3_sp;
	/// <summary>
	/// RightPanel_go is the root of the right column, and all of its cached children are found
	/// through paths that start with "RightPanel_go/".
	/// </summary>
	[HideInInspector]
	public GameObject RightPanel_go;
	[HideInInspector]
	public UIButton	LevelUp_btn;
	[HideInInspector]
	public GameObject SuiPian_go;
	[HideInInspector]
	public UILabel	SuiPianValue_txt;
	[HideInInspector]
	public UILabel	ShuXingName_txt;
	[HideInInspector]
	public UILabel	ShuXingValue_txt;
	[HideInInspector]
	public GameObject SkillPanel_go;
	[HideInInspector]
	public UIScrollView	SkillPanel_scl;
	/// <summary>
	/// SkillWarp_warp is found under SkillPanel_scl, so the wrap content sits inside the scroll
	/// view in the hierarchy.
	/// </summary>
	[HideInInspector]
	public MUIWrapContent	SkillWarp_warp;
	[HideInInspector]
	public GameObject NameBG_go;
	[HideInInspector]
	public UISprite	HeroName_sp;
	/// <summary>
	/// The four particle systems are all looked up under a UIEffect child that has no field of its
	/// own.
	/// </summary>
	[HideInInspector]
	public ParticleSystem	wujiangchange_ps;
	[HideInInspector]
	public ParticleSystem	UI_shenjiang_feisheng_boom_ps;
	[HideInInspector]
	public ParticleSystem	UI_shenjiang_feisheng_di_ps;
	[HideInInspector]
	public ParticleSystem	jiuguan_chouka_ss_ps;
	/// <summary>
	/// zhezhao_go sits directly under the panel root, beside LeftPanel_go, RightPanel_go and
	/// NameBG_go.
	/// </summary>
	[HideInInspector]
	public GameObject zhezhao_go;
	// 初始化，一般用于注册按钮事件
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes first, ahead of every lookup that reads the inherited mTransform.
		base.OnAwake(viewGO);
		// Each path is relative to mTransform, and each '/' steps down one child. If any step is
		// missing, Find returns null and the following .gameObject or GetComponent call throws,
		// which stops OnAwake and leaves every later field unset.
		LeftPanel_go = mTransform.Find("LeftPanel_go").gameObject;
		Texture_hero_fbx = mTransform.Find("LeftPanel_go/Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
		Tip_txt = mTransform.Find("LeftPanel_go/Tip_txt").GetComponent<UILabel>();
		Look_sp = mTransform.Find("LeftPanel_go/Look_sp").GetComponent<UISprite>();
		LookBtnName_txt = mTransform.Find("LeftPanel_go/Look_sp/LookBtnName_txt").GetComponent<UILabel>();
		// HeroType is an intermediate node with no field; only its three children are cached, and
		// HeroInfo on the right side is handled the same way.
		type_sp = mTransform.Find("LeftPanel_go/HeroType/type_sp").GetComponent<UISprite>();
		TypeValue_txt = mTransform.Find("LeftPanel_go/HeroType/TypeValue_txt").GetComponent<UILabel>();
		TypeTxt_sp = mTransform.Find("LeftPanel_go/HeroType/TypeTxt_sp").GetComponent<UISprite>();
		PointTip_go = mTransform.Find("LeftPanel_go/PointTip_go").gameObject;
		// The lookups follow the hierarchy depth: pointTip_wid lies under PointTip_go, and each
		// point sprite lies under pointTip_wid.
		pointTip_wid = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid").GetComponent<UIWidget>();
		pointLevel_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointLevel_sp").GetComponent<UISprite>();
		Select_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointLevel_sp/Select_sp").GetComponent<UISprite>();
		Ref_go = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointLevel_sp/Ref_go").gameObject;
		pointStarLevel_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointStarLevel_sp").GetComponent<UISprite>();
		Select_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointStarLevel_sp/Select_sp").GetComponent<UISprite>();
		Ref_go = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointStarLevel_sp/Ref_go").gameObject;
		pointEvolveColor_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointEvolveColor_sp").GetComponent<UISprite>();
		Select_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointEvolveColor_sp/Select_sp").GetComponent<UISprite>();
		Ref_go = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointEvolveColor_sp/Ref_go").gameObject;
		pointSkillLevel_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSkillLevel_sp").GetComponent<UISprite>();
		Select_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSkillLevel_sp/Select_sp").GetComponent<UISprite>();
		Ref_go = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSkillLevel_sp/Ref_go").gameObject;
		pointSuiPianNum_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSuiPianNum_sp").GetComponent<UISprite>();
		Select_sp = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSuiPianNum_sp/Select_sp").GetComponent<UISprite>();
		Ref_go = mTransform.Find("LeftPanel_go/PointTip_go/pointTip_wid/pointSuiPianNum_sp/Ref_go").gameObject;
		Line_wid = mTransform.Find("LeftPanel_go/PointTip_go/Line_wid").GetComponent<UIWidget>();
		Line_sp = mTransform.Find("LeftPanel_go/PointTip_go/Line_wid/Line_sp").GetComponent<UISprite>();
		Line1_sp = mTransform.Find("LeftPanel_go/PointTip_go/Line_wid/Line1_sp").GetComponent<UISprite>();
		Line2_sp = mTransform.Find("LeftPanel_go/PointTip_go/Line_wid/Line2_sp").GetComponent<UISprite>();
		Line3_sp = mTransform.Find("LeftPanel_go/PointTip_go/Line_wid/Line3_sp").GetComponent<UISprite>();
		RightPanel_go = mTransform.Find("RightPanel_go").gameObject;
		// GetComponent returns null rather than throwing when the object exists but lacks that
		// component, so a wrong component type shows up only when the field is first used.
		LevelUp_btn = mTransform.Find("RightPanel_go/LevelUp_btn").GetComponent<UIButton>();
		SuiPian_go = mTransform.Find("RightPanel_go/SuiPian_go").gameObject;
		SuiPianValue_txt = mTransform.Find("RightPanel_go/SuiPian_go/SuiPianValue_txt").GetComponent<UILabel>();
		ShuXingName_txt = mTransform.Find("RightPanel_go/HeroInfo/ShuXingName_txt").GetComponent<UILabel>();
		ShuXingValue_txt = mTransform.Find("RightPanel_go/HeroInfo/ShuXingValue_txt").GetComponent<UILabel>();
		SkillPanel_go = mTransform.Find("RightPanel_go/SkillPanel_go").gameObject;
		SkillPanel_scl = mTransform.Find("RightPanel_go/SkillPanel_go/SkillPanel_scl").GetComponent<UIScrollView>();
		SkillWarp_warp = mTransform.Find("RightPanel_go/SkillPanel_go/SkillPanel_scl/SkillWarp_warp").GetComponent<MUIWrapContent>();
		NameBG_go = mTransform.Find("NameBG_go").gameObject;
		HeroName_sp = mTransform.Find("NameBG_go/HeroName_sp").GetComponent<UISprite>();
		wujiangchange_ps = mTransform.Find("UIEffect/wujiangchange_ps").GetComponent<ParticleSystem>();
		UI_shenjiang_feisheng_boom_ps = mTransform.Find("UIEffect/UI_shenjiang_feisheng_boom_ps").GetComponent<ParticleSystem>();
		UI_shenjiang_feisheng_di_ps = mTransform.Find("UIEffect/UI_shenjiang_feisheng_di_ps").GetComponent<ParticleSystem>();
		jiuguan_chouka_ss_ps = mTransform.Find("UIEffect/jiuguan_chouka_ss_ps").GetComponent<ParticleSystem>();
		zhezhao_go = mTransform.Find("zhezhao_go").gameObject;
	}

	public override void OnDestroy()
	{
		// The base teardown runs before the fields are cleared.
		base.OnDestroy();
		// Setting a field to null only drops this panel's reference; the scene objects are not
		// destroyed here, and any use of a field after OnDestroy hits null.
		LeftPanel_go = null;
		Texture_hero_fbx = null;
		Tip_txt = null;
		Look_sp = null;
		LookBtnName_txt = null;
		type_sp = null;
		TypeValue_txt = null;
		TypeTxt_sp = null;
		PointTip_go = null;
		pointTip_wid = null;
		pointLevel_sp = null;
		Select_sp = null;
		Ref_go = null;
		pointStarLevel_sp = null;
		Select_sp = null;
		Ref_go = null;
		pointEvolveColor_sp = null;
		Select_sp = null;
		Ref_go = null;
		pointSkillLevel_sp = null;
		Select_sp = null;
		Ref_go = null;
		pointSuiPianNum_sp = null;
		Select_sp = null;
		Ref_go = null;
		Line_wid = null;
		Line_sp = null;
		Line1_sp = null;
		Line2_sp = null;
		Line3_sp = null;
		RightPanel_go = null;
		LevelUp_btn = null;
		SuiPian_go = null;
		SuiPianValue_txt = null;
		ShuXingName_txt = null;
		ShuXingValue_txt = null;
		SkillPanel_go = null;
		SkillPanel_scl = null;
		SkillWarp_warp = null;
		NameBG_go = null;
		HeroName_sp = null;
		wujiangchange_ps = null;
		UI_shenjiang_feisheng_boom_ps = null;
		UI_shenjiang_feisheng_di_ps = null;
		jiuguan_chouka_ss_ps = null;
		zhezhao_go = null;
	}
}
