/*
 * Binds the widgets of one view to public fields so other code can drive them. OnAwake runs the
 * base setup and then looks up each child by a fixed path under mTransform. For each field it
 * caches either a UISprite, UILabel or ParticleSystem component, or the GameObject itself.
 * OnDestroy runs the base teardown and sets every cached field back to null. The fields are only
 * usable between those two calls: they are null before OnAwake and null again after OnDestroy.
 */
using UnityEngine;

namespace UI
{
	public class MingGeShuXinPanel : PanelBase {
		/// <summary>
		/// HideInInspector keeps these public fields out of the Inspector while they stay public to
		/// code. OnAwake assigns each of them, so any value set in the editor is overwritten.
		/// </summary>
		[HideInInspector]public UISprite 			Icon_sp;
		[HideInInspector]public UISprite 			yuanFen_sp;
		[HideInInspector]public ParticleSystem 				CardIcon_ps;
		[HideInInspector]public UILabel 			dengJi_txt;
		[HideInInspector]public UILabel 			mingGeName_txt;
		[HideInInspector]public UILabel 			dengJiZhi_txt;
		[HideInInspector]public UILabel 			miaoShu_txt;
		[HideInInspector]public UILabel 			RuneInfo_txt;
		[HideInInspector]public UISprite 			button_1_sp;
		[HideInInspector]public UISprite 			button_2_sp;
		[HideInInspector]public UISprite 			hongDian_sp;
		[HideInInspector]public UISprite 			guanBi_sp;
		[HideInInspector]public UILabel 			shuXingName_1_txt;
		[HideInInspector]public UILabel 			shuXingName_2_txt;
		[HideInInspector]public UILabel 			shuXingZhi_1_txt;
		[HideInInspector]public UILabel 			shuXingZhi_2_txt;
		[HideInInspector]public UISprite 			shuXingUp_1_sp;
		[HideInInspector]public UISprite 			shuXingUp_2_sp;
		[HideInInspector]public UILabel 			shuXingUpZhi_1_txt;
		[HideInInspector]public UILabel 			shuXingUpZhi_2_txt;
		[HideInInspector]public GameObject 				fenJie_go;
		[HideInInspector]public UILabel 			xiaoHaoHunShiName_txt;
		[HideInInspector]public UILabel 			xiaoHaoHunShiZhi_txt;
		[HideInInspector]public UISprite 			Sprite_py_hp_sp;
		[HideInInspector]public UILabel 			Label_pyLifeValue_txt;
		[HideInInspector]public ParticleSystem 				ui_peiyang_guangchangtiao_hp_ps;
		[HideInInspector]public ParticleSystem 				ui_peiyang_guangchangtiao_hong_hp_ps;
		[HideInInspector]public GameObject 				ui_peiyang_green_manji_go;
		[HideInInspector]public UILabel 			level_txt;
		/// <summary>
		/// Each lookup is a Transform.Find path relative to mTransform. If a child is missing or
		/// renamed, Find returns null and the chained GetComponent or gameObject call throws. That
		/// stops OnAwake and leaves every later field unassigned, so these paths must match the
		/// hierarchy exactly.
		/// </summary>
		public override void OnAwake( GameObject viewGO ){
			base.OnAwake(viewGO);
			// A name without a slash is only searched among direct children, so the IconBeiJing
			// prefix is required for these three nested objects.
			Icon_sp	=	mTransform.Find("IconBeiJing/Icon_sp").GetComponent<UISprite>();
			yuanFen_sp	=	mTransform.Find("IconBeiJing/yuanFen_sp").GetComponent<UISprite>();
			CardIcon_ps	=	mTransform.Find("IconBeiJing/CardIcon_ps").GetComponent<ParticleSystem>();
			dengJi_txt	=	mTransform.Find("dengJi_txt").GetComponent<UILabel>();
			mingGeName_txt	=	mTransform.Find("mingGeName_txt").GetComponent<UILabel>();
			dengJiZhi_txt	=	mTransform.Find("dengJiZhi_txt").GetComponent<UILabel>();
			miaoShu_txt	=	mTransform.Find("miaoShu_txt").GetComponent<UILabel>();
			RuneInfo_txt	=	mTransform.Find("RuneInfo_txt").GetComponent<UILabel>();
			button_1_sp	=	mTransform.Find("button_1_sp").GetComponent<UISprite>();
			button_2_sp	=	mTransform.Find("button_2_sp").GetComponent<UISprite>();
			// hongDian_sp sits inside button_2_sp, so moving or renaming that button breaks this
			// path as well.
			hongDian_sp	=	mTransform.Find("button_2_sp/hongDian_sp").GetComponent<UISprite>();
			guanBi_sp	=	mTransform.Find("guanBi_sp").GetComponent<UISprite>();
			shuXingName_1_txt	=	mTransform.Find("shuXin/shuXingName_1_txt").GetComponent<UILabel>();
			shuXingName_2_txt	=	mTransform.Find("shuXin/shuXingName_2_txt").GetComponent<UILabel>();
			shuXingZhi_1_txt	=	mTransform.Find("shuXin/shuXingZhi_1_txt").GetComponent<UILabel>();
			shuXingZhi_2_txt	=	mTransform.Find("shuXin/shuXingZhi_2_txt").GetComponent<UILabel>();
			shuXingUp_1_sp	=	mTransform.Find("shuXin/shuXingUp_1_sp").GetComponent<UISprite>();
			shuXingUp_2_sp	=	mTransform.Find("shuXin/shuXingUp_2_sp").GetComponent<UISprite>();
			shuXingUpZhi_1_txt	=	mTransform.Find("shuXin/shuXingUpZhi_1_txt").GetComponent<UILabel>();
			shuXingUpZhi_2_txt	=	mTransform.Find("shuXin/shuXingUpZhi_2_txt").GetComponent<UILabel>();
			// fenJie_go is cached as a GameObject rather than a component, and the two labels
			// after it are reached through the same parent name.
			fenJie_go	=	mTransform.Find("fenJie_go").gameObject;
			xiaoHaoHunShiName_txt	=	mTransform.Find("fenJie_go/xiaoHaoHunShiName_txt").GetComponent<UILabel>();
			xiaoHaoHunShiZhi_txt	=	mTransform.Find("fenJie_go/xiaoHaoHunShiZhi_txt").GetComponent<UILabel>();
			// The remaining fields all live under Sprite_slider, which is not cached itself.
			Sprite_py_hp_sp	=	mTransform.Find("Sprite_slider/Sprite_py_hp_sp").GetComponent<UISprite>();
			Label_pyLifeValue_txt	=	mTransform.Find("Sprite_slider/Label_pyLifeValue_txt").GetComponent<UILabel>();
			// Path segments with a space and a bracketed number are literal object names and must
			// be spelled exactly, including the space.
			ui_peiyang_guangchangtiao_hp_ps	=	mTransform.Find("Sprite_slider/ui_peiyang_guangchangtiao (2)/ui_peiyang_guangchangtiao_hp_ps").GetComponent<ParticleSystem>();
			ui_peiyang_guangchangtiao_hong_hp_ps	=	mTransform.Find("Sprite_slider/ui_peiyang_guangchangtiao_hong (1)/ui_peiyang_guangchangtiao_hong_hp_ps").GetComponent<ParticleSystem>();
			ui_peiyang_green_manji_go	=	mTransform.Find("Sprite_slider/ui_peiyang_green_manji_go").gameObject;
			level_txt	=	mTransform.Find("Sprite_slider/level_txt").GetComponent<UILabel>();
		}
		/// <summary>
		/// Runs the base teardown first and then clears each field. This only drops the references
		/// and destroys none of the objects, which stay in the hierarchy.
		/// </summary>
		public override void OnDestroy(){
			base.OnDestroy();
			Icon_sp = 	null;
			yuanFen_sp = 	null;
			CardIcon_ps = 	null;
			dengJi_txt = 	null;
			mingGeName_txt = 	null;
			dengJiZhi_txt = 	null;
			miaoShu_txt = 	null;
			RuneInfo_txt = 	null;
			button_1_sp = 	null;
			button_2_sp = 	null;
			hongDian_sp = 	null;
			guanBi_sp = 	null;
			shuXingName_1_txt = 	null;
			shuXingName_2_txt = 	null;
			shuXingZhi_1_txt = 	null;
			shuXingZhi_2_txt = 	null;
			shuXingUp_1_sp = 	null;
			shuXingUp_2_sp = 	null;
			shuXingUpZhi_1_txt = 	null;
			shuXingUpZhi_2_txt = 	null;
			fenJie_go = 	null;
			xiaoHaoHunShiName_txt = 	null;
			xiaoHaoHunShiZhi_txt = 	null;
			Sprite_py_hp_sp = 	null;
			Label_pyLifeValue_txt = 	null;
			ui_peiyang_guangchangtiao_hp_ps = 	null;
			ui_peiyang_guangchangtiao_hong_hp_ps = 	null;
			ui_peiyang_green_manji_go = 	null;
			level_txt = 	null;
		}
	}
}
