/*
 * Caches references to the named children of one panel's view hierarchy in public fields, so other
 * code can reach its buttons, labels, sprites, grids and one particle system without searching the
 * hierarchy again. OnAwake, an override of UI.PanelBase, first runs the base version and then
 * resolves each field by a slash-separated path under the inherited mTransform. Each lookup takes
 * either the child's GameObject or one component on it. OnDestroy runs the base version and then
 * sets the same fields back to null. The fields hold usable values only between those two calls,
 * so any code that reads them has to run after OnAwake has finished and before OnDestroy.
 */
using UnityEngine;
/// <summary>
/// The class holds no state beyond these cached references. Each lookup path must match the object
/// names in the view exactly. Most field names repeat the last segment of their own path, and the
/// field order follows the nesting in the view.
/// </summary>
public class MainUIPanel:UI.PanelBase
{
	/// <summary>
	/// The fields are public so that other code can read them, but HideInInspector keeps them out
	/// of Unity's Inspector. Any value Unity serialized into a field is overwritten by the lookup
	/// in OnAwake, so assigning one in the editor has no lasting effect.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_left_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_task_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_email_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_emailReadPoint_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_more_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_left_down_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_bag_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_team_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_recruit_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Target_recruit_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_hero_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_dustbin_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_union_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_train_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject unionqiPao_go;
	[UnityEngine.HideInInspector]
	public UILabel unionqiPao_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_sweep_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject OpenHongBao_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.ParticleSystem ui_kaihongbao_donghua_ps;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_redBags_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_HongBaoShuLiang_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_right_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_chat_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject qiPao_go;
	[UnityEngine.HideInInspector]
	public UILabel qiPaoWenZi_txt;
	[UnityEngine.HideInInspector]
	public UISprite qiPaoBiaoQing_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_right_top1_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_oppoEveryDaySign_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_oppoCommUnity_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_dailyGift_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_crossboss_go;
	[UnityEngine.HideInInspector]
	public UILabel crossbossTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_luxurycanary_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_petadv_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_firstRecharge_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_recharge_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_vipPackage_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_action_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject actionNewTips_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_sign_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_store_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_haremBeauty_go;
	[UnityEngine.HideInInspector]
	public UILabel haremBeautyTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_right_top2_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_growthFund_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_banyueqingdian_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_jiaNianHua_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_zhanLiBiPin_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_xianShiBaoXiang_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_baicaishen_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject baicaishenBtnEffect_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject bcsTips_go;
	[UnityEngine.HideInInspector]
	public UILabel bcsTips_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_damaoxian_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_superGift_go;
	[UnityEngine.HideInInspector]
	public UILabel superGift_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_tuijianzhenrong_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_xiaofeipaihang_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_luckyDraw_go;
	[UnityEngine.HideInInspector]
	public UILabel luckyDraw_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_openEgg_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_openEggTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_KingInvestment_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_RaidersTurntable_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_DoubleRechange_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_DeluxeSign_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_SmallRechange_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_HolidayActivity_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_MoneyTree_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_LimitTimePre_go;
	[UnityEngine.HideInInspector]
	public UILabel LimitTimePre_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_IntegralDraw_go;
	[UnityEngine.HideInInspector]
	public UILabel IntegralDraw_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_SecretTreasure_go;
	[UnityEngine.HideInInspector]
	public UILabel SecretTreasure_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_LimitLvBuying_go;
	[UnityEngine.HideInInspector]
	public UILabel LV_txt;
	[UnityEngine.HideInInspector]
	public UILabel DeTime_txt;
	[UnityEngine.HideInInspector]
	public UILabel LimitLvDes_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GoldX5_go;
	[UnityEngine.HideInInspector]
	public UILabel GoldX5Des_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GodWillTreasures_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_National_go;
	[UnityEngine.HideInInspector]
	public UILabel NationalDeTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_RechargeRank_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ConsumptionRank_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_MergeServerActivity_go;
	[UnityEngine.HideInInspector]
	public UILabel MergeServerTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_LevelSpecial_go;
	[UnityEngine.HideInInspector]
	public UILabel LevelSpecialTimePre_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_NewHolidayPack_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ReturnGifts_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_CheckInGiftGiving_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_DigTreasure_go;
	[UnityEngine.HideInInspector]
	public UILabel DigDeTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_NewServerRank_go;
	[UnityEngine.HideInInspector]
	public UILabel NewServerRankDeTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ChargeMall_go;
	[UnityEngine.HideInInspector]
	public UILabel ChargeMallDeTime_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GiveAwaySSS_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_WushengTreasure_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_StarQuest_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_right_down_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_pvp_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_challenge_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_level_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_jiJiangKaiFang_go;
	[UnityEngine.HideInInspector]
	public UISprite jiJiangKaiFang_sp;
	[UnityEngine.HideInInspector]
	public UILabel jijiangkaifang_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject xiangQingJieMian_go;
	[UnityEngine.HideInInspector]
	public UILabel biaoTi_txt;
	[UnityEngine.HideInInspector]
	public UISprite icon_sp;
	[UnityEngine.HideInInspector]
	public UILabel shangJieShao_txt;
	[UnityEngine.HideInInspector]
	public UILabel xiaJieShao_txt;
	[UnityEngine.HideInInspector]
	public UISprite Btn_guanBi_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject jijiangkaifangeff_go;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_zhedang_pn;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_zhedang_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_more_sp;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_more_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_friend_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_leaderboards_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_reteam_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_arenaInterServiceTop_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_CrossRank_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_RedEnvelopes_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_train_sp;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_train_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_heroStar_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_bazhentu_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_mingge_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_pet_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_achievement_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_equipUpgrade_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_goldbody_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Totem_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_HeroFlyUp_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_HandBook_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_OfficeSystem_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_DrumSystem_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Harem_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_LoyaltySoul_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ArmsCourt_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_MergeServer_sp;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_MergeServer_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GrabInServerShopping_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GrabInServerArea_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_GrabInServerBack_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject FunctionOpenTipUI_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_gift_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_gift1_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_gift2_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_gift3_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_gift4_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_gift5_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject bg_gift_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject gift_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject gift_pop_go;
	[UnityEngine.HideInInspector]
	public UILabel Button_gift_txt;
	[UnityEngine.HideInInspector]
	public UILabel gift1_txt;
	/// <summary>
	/// Fills every field by path lookups. The caller passes the view's GameObject, which goes
	/// straight to the base method. Nothing else in this method uses it, because all lookups go
	/// through the inherited mTransform. Lookups run strictly top to bottom, and each one depends
	/// only on the names in the view, not on any earlier field.
	/// </summary>
	public override void  OnAwake(UnityEngine.GameObject viewGO)
	{
		// The base call comes before any lookup. Every lookup below reads the inherited mTransform
		// after the base method has run.
		base.OnAwake (viewGO);
		// Transform.Find treats each slash as one step down the hierarchy, starting from
		// mTransform. It also finds inactive children, so objects that start hidden are still
		// found. If a name is missing, Find returns null and reading gameObject throws a
		// NullReferenceException. OnAwake then stops there, and every field after this one stays
		// unassigned.
		Obj_left_go = mTransform.Find("Obj_left_go").gameObject;
		Button_task_go = mTransform.Find("Obj_left_go/Button_task_go").gameObject;
		Button_email_go = mTransform.Find("Obj_left_go/Button_email_go").gameObject;
		// Worked path: Find takes Obj_left_go under mTransform, then Button_email_go under that,
		// then Obj_emailReadPoint_go under that, and returns that last Transform. If the middle
		// object were renamed, step two would find nothing and the whole call would return null.
		Obj_emailReadPoint_go = mTransform.Find("Obj_left_go/Button_email_go/Obj_emailReadPoint_go").gameObject;
		Button_more_go = mTransform.Find("Obj_left_go/Button_more_go").gameObject;
		Obj_left_down_go = mTransform.Find("Obj_left_down_go").gameObject;
		Button_bag_go = mTransform.Find("Obj_left_down_go/Button_bag_go").gameObject;
		Button_team_go = mTransform.Find("Obj_left_down_go/Button_team_go").gameObject;
		Button_recruit_go = mTransform.Find("Obj_left_down_go/Button_recruit_go").gameObject;
		Target_recruit_go = mTransform.Find("Obj_left_down_go/Button_recruit_go/Target_recruit_go").gameObject;
		Button_hero_go = mTransform.Find("Obj_left_down_go/Button_hero_go").gameObject;
		Button_dustbin_go = mTransform.Find("Obj_left_down_go/Button_dustbin_go").gameObject;
		Button_union_go = mTransform.Find("Obj_left_down_go/Button_union_go").gameObject;
		Button_train_go = mTransform.Find("Obj_left_down_go/Button_train_go").gameObject;
		unionqiPao_go = mTransform.Find("Obj_left_down_go/unionqiPao_go").gameObject;
		// For a found object, GetComponent returns null instead of throwing when the component is
		// absent. In that case this field would be null with no error at this point, and the
		// failure would only show up where the label is first used.
		unionqiPao_txt = mTransform.Find("Obj_left_down_go/unionqiPao_go/unionqiPao_txt").GetComponent<UILabel> ();
		Button_sweep_go = mTransform.Find("Obj_left_down_go/Button_sweep_go").gameObject;
		OpenHongBao_go = mTransform.Find("OpenHongBao_go").gameObject;
		// Same pattern, with the ParticleSystem as the component type. This lookup depends on the
		// particle child keeping its exact name under OpenHongBao_go.
		ui_kaihongbao_donghua_ps = mTransform.Find("OpenHongBao_go/ui_kaihongbao_donghua_ps").GetComponent<UnityEngine.ParticleSystem> ();
		// Root-level lookup. It succeeds independently of the left and right containers, so
		// reorganizing those groups does not affect it.
		Button_redBags_go = mTransform.Find("Button_redBags_go").gameObject;
		Obj_HongBaoShuLiang_go = mTransform.Find("Button_redBags_go/Obj_HongBaoShuLiang_go").gameObject;
		Obj_right_go = mTransform.Find("Obj_right_go").gameObject;
		Button_chat_go = mTransform.Find("Obj_right_go/Button_chat_go").gameObject;
		qiPao_go = mTransform.Find("Obj_right_go/qiPao_go").gameObject;
		qiPaoWenZi_txt = mTransform.Find("Obj_right_go/qiPao_go/qiPaoWenZi_txt").GetComponent<UILabel> ();
		qiPaoBiaoQing_sp = mTransform.Find("Obj_right_go/qiPao_go/qiPaoBiaoQing_sp").GetComponent<UISprite> ();
		// From here the right-top paths all begin with Obj_right_top1_go. A button added under
		// this container in the view needs both a new field and a new line here before code can
		// reach it.
		Obj_right_top1_go = mTransform.Find("Obj_right_top1_go").gameObject;
		Button_oppoEveryDaySign_go = mTransform.Find("Obj_right_top1_go/Button_oppoEveryDaySign_go").gameObject;
		Button_oppoCommUnity_go = mTransform.Find("Obj_right_top1_go/Button_oppoCommUnity_go").gameObject;
		Button_dailyGift_go = mTransform.Find("Obj_right_top1_go/Button_dailyGift_go").gameObject;
		Button_crossboss_go = mTransform.Find("Obj_right_top1_go/Button_crossboss_go").gameObject;
		crossbossTime_txt = mTransform.Find("Obj_right_top1_go/Button_crossboss_go/crossbossTime_txt").GetComponent<UILabel> ();
		Button_luxurycanary_go = mTransform.Find("Obj_right_top1_go/Button_luxurycanary_go").gameObject;
		Button_petadv_go = mTransform.Find("Obj_right_top1_go/Button_petadv_go").gameObject;
		Button_firstRecharge_go = mTransform.Find("Obj_right_top1_go/Button_firstRecharge_go").gameObject;
		Button_recharge_go = mTransform.Find("Obj_right_top1_go/Button_recharge_go").gameObject;
		Button_vipPackage_go = mTransform.Find("Obj_right_top1_go/Button_vipPackage_go").gameObject;
		Button_action_go = mTransform.Find("Obj_right_top1_go/Button_action_go").gameObject;
		actionNewTips_go = mTransform.Find("Obj_right_top1_go/Button_action_go/actionNewTips_go").gameObject;
		Button_sign_go = mTransform.Find("Obj_right_top1_go/Button_sign_go").gameObject;
		Button_store_go = mTransform.Find("Obj_right_top1_go/Button_store_go").gameObject;
		Button_haremBeauty_go = mTransform.Find("Obj_right_top1_go/Button_haremBeauty_go").gameObject;
		haremBeautyTime_txt = mTransform.Find("Obj_right_top1_go/Button_haremBeauty_go/haremBeautyTime_txt").GetComponent<UILabel> ();
		// Paths now switch to the second top-right container. The button order here follows the
		// field order above, not necessarily the order of the objects in the view.
		Obj_right_top2_go = mTransform.Find("Obj_right_top2_go").gameObject;
		Button_growthFund_go = mTransform.Find("Obj_right_top2_go/Button_growthFund_go").gameObject;
		Button_banyueqingdian_go = mTransform.Find("Obj_right_top2_go/Button_banyueqingdian_go").gameObject;
		Button_jiaNianHua_go = mTransform.Find("Obj_right_top2_go/Button_jiaNianHua_go").gameObject;
		Button_zhanLiBiPin_go = mTransform.Find("Obj_right_top2_go/Button_zhanLiBiPin_go").gameObject;
		Button_xianShiBaoXiang_go = mTransform.Find("Obj_right_top2_go/Button_xianShiBaoXiang_go").gameObject;
		Button_baicaishen_go = mTransform.Find("Obj_right_top2_go/Button_baicaishen_go").gameObject;
		baicaishenBtnEffect_go = mTransform.Find("Obj_right_top2_go/Button_baicaishen_go/baicaishenBtnEffect_go").gameObject;
		bcsTips_go = mTransform.Find("Obj_right_top2_go/Button_baicaishen_go/bcsTips_go").gameObject;
		// Four-segment path. It resolves only if the baicaishen button, bcsTips_go and the label
		// all keep their names.
		bcsTips_txt = mTransform.Find("Obj_right_top2_go/Button_baicaishen_go/bcsTips_go/bcsTips_txt").GetComponent<UILabel> ();
		Button_damaoxian_go = mTransform.Find("Obj_right_top2_go/Button_damaoxian_go").gameObject;
		Button_superGift_go = mTransform.Find("Obj_right_top2_go/Button_superGift_go").gameObject;
		superGift_txt = mTransform.Find("Obj_right_top2_go/Button_superGift_go/superGift_txt").GetComponent<UILabel> ();
		Button_tuijianzhenrong_go = mTransform.Find("Obj_right_top2_go/Button_tuijianzhenrong_go").gameObject;
		Button_xiaofeipaihang_go = mTransform.Find("Obj_right_top2_go/Button_xiaofeipaihang_go").gameObject;
		Button_luckyDraw_go = mTransform.Find("Obj_right_top2_go/Button_luckyDraw_go").gameObject;
		luckyDraw_txt = mTransform.Find("Obj_right_top2_go/Button_luckyDraw_go/luckyDraw_txt").GetComponent<UILabel> ();
		Button_openEgg_go = mTransform.Find("Obj_right_top2_go/Button_openEgg_go").gameObject;
		Label_openEggTime_txt = mTransform.Find("Obj_right_top2_go/Button_openEgg_go/Label_openEggTime_txt").GetComponent<UILabel> ();
		Button_KingInvestment_go = mTransform.Find("Obj_right_top2_go/Button_KingInvestment_go").gameObject;
		Button_RaidersTurntable_go = mTransform.Find("Obj_right_top2_go/Button_RaidersTurntable_go").gameObject;
		Button_DoubleRechange_go = mTransform.Find("Obj_right_top2_go/Button_DoubleRechange_go").gameObject;
		Button_DeluxeSign_go = mTransform.Find("Obj_right_top2_go/Button_DeluxeSign_go").gameObject;
		Button_SmallRechange_go = mTransform.Find("Obj_right_top2_go/Button_SmallRechange_go").gameObject;
		Button_HolidayActivity_go = mTransform.Find("Obj_right_top2_go/Button_HolidayActivity_go").gameObject;
		Button_MoneyTree_go = mTransform.Find("Obj_right_top2_go/Button_MoneyTree_go").gameObject;
		Button_LimitTimePre_go = mTransform.Find("Obj_right_top2_go/Button_LimitTimePre_go").gameObject;
		LimitTimePre_txt = mTransform.Find("Obj_right_top2_go/Button_LimitTimePre_go/LimitTimePre_txt").GetComponent<UILabel> ();
		Button_IntegralDraw_go = mTransform.Find("Obj_right_top2_go/Button_IntegralDraw_go").gameObject;
		IntegralDraw_txt = mTransform.Find("Obj_right_top2_go/Button_IntegralDraw_go/IntegralDraw_txt").GetComponent<UILabel> ();
		Button_SecretTreasure_go = mTransform.Find("Obj_right_top2_go/Button_SecretTreasure_go").gameObject;
		SecretTreasure_txt = mTransform.Find("Obj_right_top2_go/Button_SecretTreasure_go/IntegralDraw_txt").GetComponent<UILabel> ();
		Button_LimitLvBuying_go = mTransform.Find("Obj_right_top2_go/Button_LimitLvBuying_go").gameObject;
		// These three labels share the same parent path, so renaming Button_LimitLvBuying_go in
		// the view breaks all three lookups and the button lookup together.
		LV_txt = mTransform.Find("Obj_right_top2_go/Button_LimitLvBuying_go/LV_txt").GetComponent<UILabel> ();
		DeTime_txt = mTransform.Find("Obj_right_top2_go/Button_LimitLvBuying_go/DeTime_txt").GetComponent<UILabel> ();
		LimitLvDes_txt = mTransform.Find("Obj_right_top2_go/Button_LimitLvBuying_go/LimitLvDes_txt").GetComponent<UILabel> ();
		Button_GoldX5_go = mTransform.Find("Obj_right_top2_go/Button_GoldX5_go").gameObject;
		GoldX5Des_txt = mTransform.Find("Obj_right_top2_go/Button_GoldX5_go/GoldX5Des_txt").GetComponent<UILabel> ();
		Button_GodWillTreasures_go = mTransform.Find("Obj_right_top2_go/Button_GodWillTreasures_go").gameObject;
		Button_National_go = mTransform.Find("Obj_right_top2_go/Button_National_go").gameObject;
		NationalDeTime_txt = mTransform.Find("Obj_right_top2_go/Button_National_go/NationalDeTime_txt").GetComponent<UILabel> ();
		Button_RechargeRank_go = mTransform.Find("Obj_right_top2_go/Button_RechargeRank_go").gameObject;
		Button_ConsumptionRank_go = mTransform.Find("Obj_right_top2_go/Button_ConsumptionRank_go").gameObject;
		Button_MergeServerActivity_go = mTransform.Find("Obj_right_top2_go/Button_MergeServerActivity_go").gameObject;
		MergeServerTime_txt = mTransform.Find("Obj_right_top2_go/Button_MergeServerActivity_go/MergeServerTime_txt").GetComponent<UILabel> ();
		Button_LevelSpecial_go = mTransform.Find("Obj_right_top2_go/Button_LevelSpecial_go").gameObject;
		LevelSpecialTimePre_txt = mTransform.Find("Obj_right_top2_go/Button_LevelSpecial_go/LevelSpecialTimePre_txt").GetComponent<UILabel> ();
		Button_NewHolidayPack_go = mTransform.Find("Obj_right_top2_go/Button_NewHolidayPack_go").gameObject;
		Button_ReturnGifts_go = mTransform.Find("Obj_right_top2_go/Button_ReturnGifts_go").gameObject;
		Button_CheckInGiftGiving_go = mTransform.Find("Obj_right_top2_go/Button_CheckInGiftGiving_go").gameObject;
		Button_DigTreasure_go = mTransform.Find("Obj_right_top2_go/Button_DigTreasure_go").gameObject;
		DigDeTime_txt = mTransform.Find("Obj_right_top2_go/Button_DigTreasure_go/DigDeTime_txt").GetComponent<UILabel> ();
		Button_NewServerRank_go = mTransform.Find("Obj_right_top2_go/Button_NewServerRank_go").gameObject;
		NewServerRankDeTime_txt = mTransform.Find("Obj_right_top2_go/Button_NewServerRank_go/NewServerRankDeTime_txt").GetComponent<UILabel> ();
		Button_ChargeMall_go = mTransform.Find("Obj_right_top2_go/Button_ChargeMall_go").gameObject;
		ChargeMallDeTime_txt = mTransform.Find("Obj_right_top2_go/Button_ChargeMall_go/ChargeMallDeTime_txt").GetComponent<UILabel> ();
		Button_GiveAwaySSS_go = mTransform.Find("Obj_right_top2_go/Button_GiveAwaySSS_go").gameObject;
		Button_WushengTreasure_go = mTransform.Find("Obj_right_top2_go/Button_WushengTreasure_go").gameObject;
		Button_StarQuest_go = mTransform.Find("Obj_right_top2_go/Button_StarQuest_go").gameObject;
		// Bottom-right group. Its three buttons are resolved right after the container.
		Obj_right_down_go = mTransform.Find("Obj_right_down_go").gameObject;
		Button_pvp_go = mTransform.Find("Obj_right_down_go/Button_pvp_go").gameObject;
		Button_challenge_go = mTransform.Find("Obj_right_down_go/Button_challenge_go").gameObject;
		Button_level_go = mTransform.Find("Obj_right_down_go/Button_level_go").gameObject;
		Obj_jiJiangKaiFang_go = mTransform.Find("Obj_jiJiangKaiFang_go").gameObject;
		jiJiangKaiFang_sp = mTransform.Find("Obj_jiJiangKaiFang_go/jiJiangKaiFang_sp").GetComponent<UISprite> ();
		// The label sits under the sprite rather than directly under the container, so its path
		// includes the sprite's name.
		jijiangkaifang_txt = mTransform.Find("Obj_jiJiangKaiFang_go/jiJiangKaiFang_sp/jijiangkaifang_txt").GetComponent<UILabel> ();
		xiangQingJieMian_go = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go").gameObject;
		biaoTi_txt = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/biaoTi_txt").GetComponent<UILabel> ();
		icon_sp = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/icon_sp").GetComponent<UISprite> ();
		shangJieShao_txt = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/shangJieShao_txt").GetComponent<UILabel> ();
		xiaJieShao_txt = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/xiaJieShao_txt").GetComponent<UILabel> ();
		// This lookup fetches a UISprite component rather than the GameObject, matching the
		// field's declared type.
		Btn_guanBi_sp = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/Btn_guanBi_sp").GetComponent<UISprite> ();
		jijiangkaifangeff_go = mTransform.Find("Obj_jiJiangKaiFang_go/xiangQingJieMian_go/jijiangkaifangeff_go").gameObject;
		// The panel is fetched as a component, but the lookups below still start from mTransform.
		// That is why each of their paths begins with Panel_zhedang_pn instead of being relative
		// to this panel.
		Panel_zhedang_pn = mTransform.Find("Panel_zhedang_pn").GetComponent<UIPanel> ();
		Button_zhedang_go = mTransform.Find("Panel_zhedang_pn/Button_zhedang_go").gameObject;
		Sprite_more_sp = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp").GetComponent<UISprite> ();
		Grid_more_grd = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd").GetComponent<UIGrid> ();
		// Grid children use four-segment paths: panel, sprite, grid, button. Moving a button to
		// another grid in the view means changing both its path here and the group it is listed
		// with.
		Button_friend_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_friend_go").gameObject;
		Button_leaderboards_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_leaderboards_go").gameObject;
		Button_reteam_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_reteam_go").gameObject;
		Button_arenaInterServiceTop_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_arenaInterServiceTop_go").gameObject;
		Button_CrossRank_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_CrossRank_go").gameObject;
		Button_RedEnvelopes_go = mTransform.Find("Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_RedEnvelopes_go").gameObject;
		Sprite_train_sp = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp").GetComponent<UISprite> ();
		Grid_train_grd = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd").GetComponent<UIGrid> ();
		// First of the fifteen train-grid buttons. All of them share the prefix
		// Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd.
		Button_heroStar_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_heroStar_go").gameObject;
		Button_bazhentu_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_bazhentu_go").gameObject;
		Button_mingge_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_mingge_go").gameObject;
		Button_pet_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_pet_go").gameObject;
		Button_achievement_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_achievement_go").gameObject;
		Button_equipUpgrade_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_equipUpgrade_go").gameObject;
		Button_goldbody_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_goldbody_go").gameObject;
		Button_Totem_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_Totem_go").gameObject;
		Button_HeroFlyUp_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_HeroFlyUp_go").gameObject;
		Button_HandBook_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_HandBook_go").gameObject;
		Button_OfficeSystem_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_OfficeSystem_go").gameObject;
		Button_DrumSystem_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_DrumSystem_go").gameObject;
		Button_Harem_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_Harem_go").gameObject;
		Button_LoyaltySoul_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_LoyaltySoul_go").gameObject;
		Button_ArmsCourt_go = mTransform.Find("Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_ArmsCourt_go").gameObject;
		Sprite_MergeServer_sp = mTransform.Find("Panel_zhedang_pn/Sprite_MergeServer_sp").GetComponent<UISprite> ();
		Grid_MergeServer_grd = mTransform.Find("Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd").GetComponent<UIGrid> ();
		// Merge-server buttons follow the same four-level layout under their own sprite and grid.
		Button_GrabInServerShopping_go = mTransform.Find("Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerShopping_go").gameObject;
		Button_GrabInServerArea_go = mTransform.Find("Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerArea_go").gameObject;
		Button_GrabInServerBack_go = mTransform.Find("Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerBack_go").gameObject;
		// Found directly under the panel, not inside a grid. Its path therefore has only two
		// segments.
		FunctionOpenTipUI_go = mTransform.Find("Panel_zhedang_pn/FunctionOpenTipUI_go").gameObject;
		Obj_gift_go = mTransform.Find("Obj_gift_go").gameObject;
		// Each gift button is resolved separately by its numbered name, so adding a sixth button
		// would need its own field and lookup.
		Button_gift1_go = mTransform.Find("Obj_gift_go/Button_gift1_go").gameObject;
		Button_gift2_go = mTransform.Find("Obj_gift_go/Button_gift2_go").gameObject;
		Button_gift3_go = mTransform.Find("Obj_gift_go/Button_gift3_go").gameObject;
		Button_gift4_go = mTransform.Find("Obj_gift_go/Button_gift4_go").gameObject;
		Button_gift5_go = mTransform.Find("Obj_gift_go/Button_gift5_go").gameObject;
		bg_gift_go = mTransform.Find("bg_gift_go").gameObject;
		gift_go = mTransform.Find("bg_gift_go/gift_go").gameObject;
		gift_pop_go = mTransform.Find("bg_gift_go/gift_pop_go").gameObject;
		// Label nested under gift_pop_go. It follows that object's visibility in the view.
		Button_gift_txt = mTransform.Find("bg_gift_go/gift_pop_go/Button_gift_txt").GetComponent<UILabel> ();
		// Last lookup. gift1_txt sits directly under bg_gift_go rather than under gift_go or
		// gift_pop_go, so its path has only two segments.
		gift1_txt = mTransform.Find("bg_gift_go/gift1_txt").GetComponent<UILabel> ();
	}
	/// <summary>
	/// Teardown counterpart of OnAwake. It clears the cached references so that later reads find
	/// null instead of objects that belong to a destroyed view.
	/// </summary>
	public override void OnDestroy()
	{
		// The base teardown runs first, while every field here still holds its reference. The
		// fields are cleared only after it returns.
		base.OnDestroy ();
		// Each field is set to null in the same order OnAwake assigned it. Any code that reads a
		// field after this point gets null and must check for it. A field added above needs a
		// matching line here, or it keeps pointing at a destroyed object.
		Obj_left_go = null;
		Button_task_go = null;
		Button_email_go = null;
		Obj_emailReadPoint_go = null;
		Button_more_go = null;
		Obj_left_down_go = null;
		Button_bag_go = null;
		Button_team_go = null;
		Button_recruit_go = null;
		Target_recruit_go = null;
		Button_hero_go = null;
		Button_dustbin_go = null;
		Button_union_go = null;
		Button_train_go = null;
		unionqiPao_go = null;
		unionqiPao_txt = null;
		Button_sweep_go = null;
		OpenHongBao_go = null;
		ui_kaihongbao_donghua_ps = null;
		Button_redBags_go = null;
		Obj_HongBaoShuLiang_go = null;
		Obj_right_go = null;
		Button_chat_go = null;
		qiPao_go = null;
		qiPaoWenZi_txt = null;
		qiPaoBiaoQing_sp = null;
		Obj_right_top1_go = null;
		Button_oppoEveryDaySign_go = null;
		Button_oppoCommUnity_go = null;
		Button_dailyGift_go = null;
		Button_crossboss_go = null;
		crossbossTime_txt = null;
		Button_luxurycanary_go = null;
		Button_petadv_go = null;
		Button_firstRecharge_go = null;
		Button_recharge_go = null;
		Button_vipPackage_go = null;
		Button_action_go = null;
		actionNewTips_go = null;
		Button_sign_go = null;
		Button_store_go = null;
		Button_haremBeauty_go = null;
		haremBeautyTime_txt = null;
		Obj_right_top2_go = null;
		Button_growthFund_go = null;
		Button_banyueqingdian_go = null;
		Button_jiaNianHua_go = null;
		Button_zhanLiBiPin_go = null;
		Button_xianShiBaoXiang_go = null;
		Button_baicaishen_go = null;
		baicaishenBtnEffect_go = null;
		bcsTips_go = null;
		bcsTips_txt = null;
		Button_damaoxian_go = null;
		Button_superGift_go = null;
		superGift_txt = null;
		Button_tuijianzhenrong_go = null;
		Button_xiaofeipaihang_go = null;
		Button_luckyDraw_go = null;
		luckyDraw_txt = null;
		Button_openEgg_go = null;
		Label_openEggTime_txt = null;
		Button_KingInvestment_go = null;
		Button_RaidersTurntable_go = null;
		Button_DoubleRechange_go = null;
		Button_DeluxeSign_go = null;
		Button_SmallRechange_go = null;
		Button_HolidayActivity_go = null;
		Button_MoneyTree_go = null;
		Button_LimitTimePre_go = null;
		LimitTimePre_txt = null;
		Button_IntegralDraw_go = null;
		IntegralDraw_txt = null;
		Button_SecretTreasure_go = null;
		SecretTreasure_txt = null;
		Button_LimitLvBuying_go = null;
		LV_txt = null;
		DeTime_txt = null;
		LimitLvDes_txt = null;
		Button_GoldX5_go = null;
		GoldX5Des_txt = null;
		Button_GodWillTreasures_go = null;
		Button_National_go = null;
		NationalDeTime_txt = null;
		Button_RechargeRank_go = null;
		Button_ConsumptionRank_go = null;
		Button_MergeServerActivity_go = null;
		MergeServerTime_txt = null;
		Button_LevelSpecial_go = null;
		LevelSpecialTimePre_txt = null;
		Button_NewHolidayPack_go = null;
		Button_ReturnGifts_go = null;
		Button_CheckInGiftGiving_go = null;
		Button_DigTreasure_go = null;
		DigDeTime_txt = null;
		Button_NewServerRank_go = null;
		NewServerRankDeTime_txt = null;
		Button_ChargeMall_go = null;
		ChargeMallDeTime_txt = null;
		Button_GiveAwaySSS_go = null;
		Button_WushengTreasure_go = null;
		Button_StarQuest_go = null;
		Obj_right_down_go = null;
		Button_pvp_go = null;
		Button_challenge_go = null;
		Button_level_go = null;
		Obj_jiJiangKaiFang_go = null;
		jiJiangKaiFang_sp = null;
		jijiangkaifang_txt = null;
		xiangQingJieMian_go = null;
		biaoTi_txt = null;
		icon_sp = null;
		shangJieShao_txt = null;
		xiaJieShao_txt = null;
		Btn_guanBi_sp = null;
		jijiangkaifangeff_go = null;
		// Clearing this field drops only the reference to the UIPanel component. The objects
		// beneath it are not touched by this method.
		Panel_zhedang_pn = null;
		Button_zhedang_go = null;
		Sprite_more_sp = null;
		Grid_more_grd = null;
		Button_friend_go = null;
		Button_leaderboards_go = null;
		Button_reteam_go = null;
		Button_arenaInterServiceTop_go = null;
		Button_CrossRank_go = null;
		Button_RedEnvelopes_go = null;
		Sprite_train_sp = null;
		Grid_train_grd = null;
		Button_heroStar_go = null;
		Button_bazhentu_go = null;
		Button_mingge_go = null;
		Button_pet_go = null;
		Button_achievement_go = null;
		Button_equipUpgrade_go = null;
		Button_goldbody_go = null;
		Button_Totem_go = null;
		Button_HeroFlyUp_go = null;
		Button_HandBook_go = null;
		Button_OfficeSystem_go = null;
		Button_DrumSystem_go = null;
		Button_Harem_go = null;
		Button_LoyaltySoul_go = null;
		Button_ArmsCourt_go = null;
		Sprite_MergeServer_sp = null;
		Grid_MergeServer_grd = null;
		Button_GrabInServerShopping_go = null;
		Button_GrabInServerArea_go = null;
		Button_GrabInServerBack_go = null;
		FunctionOpenTipUI_go = null;
		Obj_gift_go = null;
		Button_gift1_go = null;
		Button_gift2_go = null;
		Button_gift3_go = null;
		Button_gift4_go = null;
		Button_gift5_go = null;
		bg_gift_go = null;
		gift_go = null;
		gift_pop_go = null;
		Button_gift_txt = null;
		// Last field cleared. After this line, no member of this class refers to anything in the
		// view.
		gift1_txt = null;
	}
}
