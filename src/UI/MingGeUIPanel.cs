/*
 * Caches references to the sprites, labels, sub-panels, grids and particle effects of a larger
 * view so other code can reach them by field. OnAwake runs the base setup, then resolves each
 * child by a fixed path under mTransform. Each field stores one UISprite, UILabel, UIPanel,
 * UIGrid, ParticleSystem or plain GameObject. The fields mirror the hierarchy: four mingGe
 * containers holding 4, 5, 6 and 6 fuWen sprites, an equip area with its own panels and effect,
 * and a hero list with three sprite-and-grid pairs. OnDestroy clears each field again, so the
 * fields are only usable between the two calls.
 */
using UnityEngine;

namespace UI
{
	public class MingGeUIPanel : PanelBase {
		/// <summary>
		/// All fields are public but hidden from the Inspector. OnAwake assigns each one, so values
		/// set in the editor would be overwritten.
		/// </summary>
		[HideInInspector]public GameObject 				ren_go;
		[HideInInspector]public GameObject 				di_go;
		[HideInInspector]public GameObject 				tian_go;
		[HideInInspector]public GameObject 				MingGeBUT_go;
		[HideInInspector]public GameObject 				mgBUT_1_go;
		[HideInInspector]public GameObject 				mgBUT_2_go;
		[HideInInspector]public GameObject 				mgBUT_3_go;
		[HideInInspector]public GameObject 				mgBUT_4_go;
		[HideInInspector]public UISprite 			ShuXing_sp;
		[HideInInspector]public UISprite 			QiYuan_sp;
		[HideInInspector]public GameObject 				QiYuanRedPoint_go;
		[HideInInspector]public UISprite 			YiJieZhuangBei_sp;
		[HideInInspector]public UISprite 			YiJieFenJie_sp;
		/// <summary>
		/// The fuWen sprites are numbered 1 to 21 straight across the four mingGe containers rather
		/// than restarting per container. So 5 is the first under mingGe_2_go, 10 the first under
		/// mingGe_3_go and 16 the first under mingGe_4_go.
		/// </summary>
		[HideInInspector]public GameObject 				mingGe_1_go;
		[HideInInspector]public UISprite 			fuWen_1_sp;
		[HideInInspector]public UISprite 			fuWen_2_sp;
		[HideInInspector]public UISprite 			fuWen_3_sp;
		[HideInInspector]public UISprite 			fuWen_4_sp;
		[HideInInspector]public GameObject 				mingGe_2_go;
		[HideInInspector]public UISprite 			fuWen_5_sp;
		[HideInInspector]public UISprite 			fuWen_6_sp;
		[HideInInspector]public UISprite 			fuWen_7_sp;
		[HideInInspector]public UISprite 			fuWen_8_sp;
		[HideInInspector]public UISprite 			fuWen_9_sp;
		[HideInInspector]public GameObject 				mingGe_3_go;
		[HideInInspector]public UISprite 			fuWen_10_sp;
		[HideInInspector]public UISprite 			fuWen_11_sp;
		[HideInInspector]public UISprite 			fuWen_12_sp;
		[HideInInspector]public UISprite 			fuWen_13_sp;
		[HideInInspector]public UISprite 			fuWen_14_sp;
		[HideInInspector]public UISprite 			fuWen_15_sp;
		[HideInInspector]public GameObject 				mingGe_4_go;
		[HideInInspector]public UISprite 			fuWen_16_sp;
		[HideInInspector]public UISprite 			fuWen_17_sp;
		[HideInInspector]public UISprite 			fuWen_18_sp;
		[HideInInspector]public UISprite 			fuWen_19_sp;
		[HideInInspector]public UISprite 			fuWen_20_sp;
		[HideInInspector]public UISprite 			fuWen_21_sp;
		/// <summary>
		/// Obj_equip_go contains two separate UIPanel children: Panel_equip_pn, which holds the
		/// Grid_equip_go container, and teXiao_pn, which holds the fenJie_ps effect.
		/// </summary>
		[HideInInspector]public GameObject 				Obj_equip_go;
		[HideInInspector]public UIPanel 			Panel_equip_pn;
		[HideInInspector]public GameObject 				Grid_equip_go;
		[HideInInspector]public UIPanel 			teXiao_pn;
		[HideInInspector]public ParticleSystem 				fenJie_ps;
		[HideInInspector]public UILabel 			hunShiShuLiangZhi_txt;
		[HideInInspector]public UILabel 			mingGeShuLiangZhi_txt;
		[HideInInspector]public GameObject 				zhongYang_go;
		[HideInInspector]public ParticleSystem 				ui_mingge_liang_ps;
		[HideInInspector]public ParticleSystem 				ui_mingge_lan_ps;
		[HideInInspector]public ParticleSystem 				ui_mingge_zi_ps;
		[HideInInspector]public ParticleSystem 				ui_mingge_huang_ps;
		[HideInInspector]public GameObject 				UIEffect111_go;
		[HideInInspector]public ParticleSystem 				ui_mingge_fenjie_ps;
		[HideInInspector]public ParticleSystem 				ui_mingge_fenjie_hunshi_ps;
		[HideInInspector]public GameObject 				UIEffect_go;
		[HideInInspector]public ParticleSystem 				fenJieTuoWei_ps;
		/// <summary>
		/// Panel_heroList_pn holds one GameObject and three background sprites. Each sprite has a
		/// UIGrid child that is found through that sprite's path.
		/// </summary>
		[HideInInspector]public UIPanel 			Panel_heroList_pn;
		[HideInInspector]public GameObject 				iconBGPit_go;
		[HideInInspector]public UISprite 			Sprite_fight_ditu_sp;
		[HideInInspector]public UIGrid 			Grid_fight_grd;
		[HideInInspector]public UISprite 			Sprite_rescue_ditu_sp;
		[HideInInspector]public UIGrid 			Grid_rescue_grd;
		[HideInInspector]public UISprite 			Sprite_unFight_ditu_sp;
		[HideInInspector]public UIGrid 			Grid_unFight_grd;
		[HideInInspector]public UISprite 			YiJieXieZai_sp;
		/// <summary>
		/// Find walks the slash-separated path one name at a time from mTransform. If any segment
		/// is missing, Find returns null and the chained GetComponent or gameObject call throws,
		/// leaving every later field unassigned. If the object exists but lacks the requested
		/// component, GetComponent returns null and the field is quietly left null.
		/// </summary>
		public override void OnAwake( GameObject viewGO ){
			base.OnAwake(viewGO);
			// The three children of MingGeBG are kept as GameObjects, not components. MingGeBG
			// itself has no field.
			ren_go	=	mTransform.Find("MingGeBG/ren_go").gameObject;
			di_go	=	mTransform.Find("MingGeBG/di_go").gameObject;
			tian_go	=	mTransform.Find("MingGeBG/tian_go").gameObject;
			// MingGeBUT_go is cached, yet its four mgBUT children are found by full path from
			// mTransform rather than from the cached parent. Each lookup therefore stands on its
			// own.
			MingGeBUT_go	=	mTransform.Find("MingGeBUT_go").gameObject;
			mgBUT_1_go	=	mTransform.Find("MingGeBUT_go/mgBUT_1_go").gameObject;
			mgBUT_2_go	=	mTransform.Find("MingGeBUT_go/mgBUT_2_go").gameObject;
			mgBUT_3_go	=	mTransform.Find("MingGeBUT_go/mgBUT_3_go").gameObject;
			mgBUT_4_go	=	mTransform.Find("MingGeBUT_go/mgBUT_4_go").gameObject;
			ShuXing_sp	=	mTransform.Find("ShuXing_sp").GetComponent<UISprite>();
			QiYuan_sp	=	mTransform.Find("QiYuan_sp").GetComponent<UISprite>();
			// QiYuanRedPoint_go is a child of QiYuan_sp, so renaming or moving that sprite breaks
			// this lookup too.
			QiYuanRedPoint_go	=	mTransform.Find("QiYuan_sp/QiYuanRedPoint_go").gameObject;
			YiJieZhuangBei_sp	=	mTransform.Find("YiJieZhuangBei_sp").GetComponent<UISprite>();
			YiJieFenJie_sp	=	mTransform.Find("YiJieFenJie_sp").GetComponent<UISprite>();
			// Every mingGe container and fuWen sprite path starts at ZhongYangMianBan, which is an
			// intermediate node with no field of its own.
			mingGe_1_go	=	mTransform.Find("ZhongYangMianBan/mingGe_1_go").gameObject;
			fuWen_1_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_1_go/fuWen_1_sp").GetComponent<UISprite>();
			fuWen_2_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_1_go/fuWen_2_sp").GetComponent<UISprite>();
			fuWen_3_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_1_go/fuWen_3_sp").GetComponent<UISprite>();
			fuWen_4_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_1_go/fuWen_4_sp").GetComponent<UISprite>();
			mingGe_2_go	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go").gameObject;
			fuWen_5_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go/fuWen_5_sp").GetComponent<UISprite>();
			fuWen_6_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go/fuWen_6_sp").GetComponent<UISprite>();
			fuWen_7_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go/fuWen_7_sp").GetComponent<UISprite>();
			fuWen_8_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go/fuWen_8_sp").GetComponent<UISprite>();
			fuWen_9_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_2_go/fuWen_9_sp").GetComponent<UISprite>();
			mingGe_3_go	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go").gameObject;
			fuWen_10_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_10_sp").GetComponent<UISprite>();
			fuWen_11_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_11_sp").GetComponent<UISprite>();
			fuWen_12_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_12_sp").GetComponent<UISprite>();
			fuWen_13_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_13_sp").GetComponent<UISprite>();
			fuWen_14_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_14_sp").GetComponent<UISprite>();
			fuWen_15_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_3_go/fuWen_15_sp").GetComponent<UISprite>();
			mingGe_4_go	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go").gameObject;
			fuWen_16_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_16_sp").GetComponent<UISprite>();
			fuWen_17_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_17_sp").GetComponent<UISprite>();
			fuWen_18_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_18_sp").GetComponent<UISprite>();
			fuWen_19_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_19_sp").GetComponent<UISprite>();
			fuWen_20_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_20_sp").GetComponent<UISprite>();
			fuWen_21_sp	=	mTransform.Find("ZhongYangMianBan/mingGe_4_go/fuWen_21_sp").GetComponent<UISprite>();
			Obj_equip_go	=	mTransform.Find("Obj_equip_go").gameObject;
			Panel_equip_pn	=	mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
			Grid_equip_go	=	mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
			teXiao_pn	=	mTransform.Find("Obj_equip_go/teXiao_pn").GetComponent<UIPanel>();
			// fenJie_ps sits three levels below Obj_equip_go, under teXiao_pn and an uncached
			// UIEffect node.
			fenJie_ps	=	mTransform.Find("Obj_equip_go/teXiao_pn/UIEffect/fenJie_ps").GetComponent<ParticleSystem>();
			// The two count labels are direct children of mTransform, so their bare names resolve
			// without a path prefix.
			hunShiShuLiangZhi_txt	=	mTransform.Find("hunShiShuLiangZhi_txt").GetComponent<UILabel>();
			mingGeShuLiangZhi_txt	=	mTransform.Find("mingGeShuLiangZhi_txt").GetComponent<UILabel>();
			// zhongYang_go is cached alongside its four ParticleSystem children, so the group and
			// each effect can be reached separately.
			zhongYang_go	=	mTransform.Find("zhongYang_go").gameObject;
			ui_mingge_liang_ps	=	mTransform.Find("zhongYang_go/ui_mingge_liang_ps").GetComponent<ParticleSystem>();
			ui_mingge_lan_ps	=	mTransform.Find("zhongYang_go/ui_mingge_lan_ps").GetComponent<ParticleSystem>();
			ui_mingge_zi_ps	=	mTransform.Find("zhongYang_go/ui_mingge_zi_ps").GetComponent<ParticleSystem>();
			ui_mingge_huang_ps	=	mTransform.Find("zhongYang_go/ui_mingge_huang_ps").GetComponent<ParticleSystem>();
			// UIEffect111_go and UIEffect_go are different objects whose names differ only by
			// trailing digits. Each has its own effect children below.
			UIEffect111_go	=	mTransform.Find("UIEffect111_go").gameObject;
			ui_mingge_fenjie_ps	=	mTransform.Find("UIEffect111_go/ui_mingge_fenjie_ps").GetComponent<ParticleSystem>();
			ui_mingge_fenjie_hunshi_ps	=	mTransform.Find("UIEffect111_go/ui_mingge_fenjie_hunshi_ps").GetComponent<ParticleSystem>();
			UIEffect_go	=	mTransform.Find("UIEffect_go").gameObject;
			fenJieTuoWei_ps	=	mTransform.Find("UIEffect_go/fenJieTuoWei_ps").GetComponent<ParticleSystem>();
			// All hero list paths begin at Panel_heroList_pn; each grid is nested one level under
			// its matching background sprite.
			Panel_heroList_pn	=	mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
			iconBGPit_go	=	mTransform.Find("Panel_heroList_pn/iconBGPit_go").gameObject;
			Sprite_fight_ditu_sp	=	mTransform.Find("Panel_heroList_pn/Sprite_fight_ditu_sp").GetComponent<UISprite>();
			Grid_fight_grd	=	mTransform.Find("Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd").GetComponent<UIGrid>();
			Sprite_rescue_ditu_sp	=	mTransform.Find("Panel_heroList_pn/Sprite_rescue_ditu_sp").GetComponent<UISprite>();
			Grid_rescue_grd	=	mTransform.Find("Panel_heroList_pn/Sprite_rescue_ditu_sp/Grid_rescue_grd").GetComponent<UIGrid>();
			Sprite_unFight_ditu_sp	=	mTransform.Find("Panel_heroList_pn/Sprite_unFight_ditu_sp").GetComponent<UISprite>();
			Grid_unFight_grd	=	mTransform.Find("Panel_heroList_pn/Sprite_unFight_ditu_sp/Grid_unFight_grd").GetComponent<UIGrid>();
			// YiJieXieZai_sp is a direct child of mTransform, like YiJieZhuangBei_sp and
			// YiJieFenJie_sp. Lookup order matters only for which fields stay unset if an earlier
			// lookup throws.
			YiJieXieZai_sp	=	mTransform.Find("YiJieXieZai_sp").GetComponent<UISprite>();
		}
		/// <summary>
		/// Runs the base teardown first, then sets each field to null. This only drops references
		/// and does not destroy the GameObjects or components.
		/// </summary>
		public override void OnDestroy(){
			base.OnDestroy();
			ren_go = 	null;
			di_go = 	null;
			tian_go = 	null;
			MingGeBUT_go = 	null;
			mgBUT_1_go = 	null;
			mgBUT_2_go = 	null;
			mgBUT_3_go = 	null;
			mgBUT_4_go = 	null;
			ShuXing_sp = 	null;
			QiYuan_sp = 	null;
			QiYuanRedPoint_go = 	null;
			YiJieZhuangBei_sp = 	null;
			YiJieFenJie_sp = 	null;
			mingGe_1_go = 	null;
			fuWen_1_sp = 	null;
			fuWen_2_sp = 	null;
			fuWen_3_sp = 	null;
			fuWen_4_sp = 	null;
			mingGe_2_go = 	null;
			fuWen_5_sp = 	null;
			fuWen_6_sp = 	null;
			fuWen_7_sp = 	null;
			fuWen_8_sp = 	null;
			fuWen_9_sp = 	null;
			mingGe_3_go = 	null;
			fuWen_10_sp = 	null;
			fuWen_11_sp = 	null;
			fuWen_12_sp = 	null;
			fuWen_13_sp = 	null;
			fuWen_14_sp = 	null;
			fuWen_15_sp = 	null;
			mingGe_4_go = 	null;
			fuWen_16_sp = 	null;
			fuWen_17_sp = 	null;
			fuWen_18_sp = 	null;
			fuWen_19_sp = 	null;
			fuWen_20_sp = 	null;
			fuWen_21_sp = 	null;
			// No field is read while clearing, so the order of these assignments has no effect.
			Obj_equip_go = 	null;
			Panel_equip_pn = 	null;
			Grid_equip_go = 	null;
			teXiao_pn = 	null;
			fenJie_ps = 	null;
			hunShiShuLiangZhi_txt = 	null;
			mingGeShuLiangZhi_txt = 	null;
			zhongYang_go = 	null;
			ui_mingge_liang_ps = 	null;
			ui_mingge_lan_ps = 	null;
			ui_mingge_zi_ps = 	null;
			ui_mingge_huang_ps = 	null;
			UIEffect111_go = 	null;
			ui_mingge_fenjie_ps = 	null;
			ui_mingge_fenjie_hunshi_ps = 	null;
			UIEffect_go = 	null;
			fenJieTuoWei_ps = 	null;
			Panel_heroList_pn = 	null;
			iconBGPit_go = 	null;
			Sprite_fight_ditu_sp = 	null;
			Grid_fight_grd = 	null;
			Sprite_rescue_ditu_sp = 	null;
			Grid_rescue_grd = 	null;
			Sprite_unFight_ditu_sp = 	null;
			Grid_unFight_grd = 	null;
			YiJieXieZai_sp = 	null;
		}
	}
}
