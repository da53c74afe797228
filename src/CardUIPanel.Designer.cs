using UnityEngine;
using UI;

public class CardUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Obj_PublicUp_go;
	[HideInInspector]
	public GameObject zhaoMu_go;
	[HideInInspector]
	public UIToggle Toggle_Card_tog;
	[HideInInspector]
	public NotifyP CardFree_ny;
	[HideInInspector]
	public GameObject qiYuan_go;
	[HideInInspector]
	public UIToggle Toggle_Pray_tog;
	[HideInInspector]
	public NotifyP PrayFree_ny;
	[HideInInspector]
	public GameObject bulie_go;
	[HideInInspector]
	public UIToggle Toggle_bulie_tog;
	[HideInInspector]
	public GameObject hunXia_go;
	[HideInInspector]
	public UIToggle Toggle_SoulBox_tog;
	[HideInInspector]
	public NotifyP SoulBoxToggle_ny;
	[HideInInspector]
	public GameObject CardIcon_go;
	[HideInInspector]
	public GameObject CardIconItem01_go;
	[HideInInspector]
	public GameObject CardIconItem02_go;
	[HideInInspector]
	public GameObject CardIconItem03_go;
	[HideInInspector]
	public GameObject CardIconItem04_go;
	[HideInInspector]
	public GameObject CardIconItem05_go;
	[HideInInspector]
	public GameObject CardIconItem06_go;
	[HideInInspector]
	public GameObject CardIconItem07_go;
	[HideInInspector]
	public GameObject CardIconItem08_go;
	[HideInInspector]
	public GameObject CardIconItem09_go;
	[HideInInspector]
	public GameObject CardIconItem10_go;
	[HideInInspector]
	public GameObject CardOneIcon_go;
	[HideInInspector]
	public GameObject CardIconItemMy_go;
	[HideInInspector]
	public UIFBXDisplaySprite hero3D_fbx;
	[HideInInspector]
	public GameObject showHero_go;
	[HideInInspector]
	public UISprite HeroName_sp;
	[HideInInspector]
	public UISprite HeroType_sp;
	[HideInInspector]
	public UISprite HeroQuality01_sp;
	[HideInInspector]
	public UISprite HeroQuality02_sp;
	[HideInInspector]
	public UILabel HeroSkillName_txt;
	[HideInInspector]
	public UILabel HeroSkillInfo_txt;
	[HideInInspector]
	public UISprite HeroSkillIcon_sp;
	[HideInInspector]
	public UILabel HeroCardNum_txt;
	[HideInInspector]
	public ParticleSystem chouka_ps;
	[HideInInspector]
	public ParticleSystem jiuguan_chouka_ss_ps;
	[HideInInspector]
	public ParticleSystem qiyuan_ps;
	[HideInInspector]
	public ParticleSystem CardIcon_ps;
	[HideInInspector]
	public UILabel CardTips_txt;
	[HideInInspector]
	public GameObject Obj_Card_go;
	[HideInInspector]
	public GameObject Obj_CardUp_go;
	[HideInInspector]
	public GameObject CommonCard_go;
	[HideInInspector]
	public UILabel CommonCardTime_txt;
	[HideInInspector]
	public UISprite CommonCardOneCost_sp;
	[HideInInspector]
	public UILabel CommonCardOneCost_txt;
	[HideInInspector]
	public UILabel CommonCardTenCost_txt;
	[HideInInspector]
	public UISprite CommonCardTenCost_sp;
	[HideInInspector]
	public UILabel CommonCardFreeNum_txt;
	[HideInInspector]
	public UIButton CommonCardOne_btn;
	[HideInInspector]
	public NotifyP CommonFree_ny;
	[HideInInspector]
	public UIButton CommonCardTen_btn;
	[HideInInspector]
	public NotifyP CommonTenFree_ny;
	[HideInInspector]
	public GameObject EliteCard_go;
	[HideInInspector]
	public UILabel eliteInvevit_txt;
	[HideInInspector]
	public UILabel EliteCardTime_txt;
	[HideInInspector]
	public UILabel EliteCardOneCost_txt;
	[HideInInspector]
	public UISprite EliteCardOneCost_sp;
	[HideInInspector]
	public UILabel EliteCardTenCost_txt;
	[HideInInspector]
	public UISprite EliteCardTenCost_sp;
	[HideInInspector]
	public UIButton EliteCardOne_btn;
	[HideInInspector]
	public NotifyP EliteFree_ny;
	[HideInInspector]
	public UIButton EliteCardTen_btn;
	[HideInInspector]
	public NotifyP EliteTenFree_ny;
	[HideInInspector]
	public UILabel EliteBubble_txt;
	[HideInInspector]
	public GameObject CardPreview_go;
	[HideInInspector]
	public GameObject Obj_CardDown_go;
	[HideInInspector]
	public UIButton CardAgainOne_btn;
	[HideInInspector]
	public UIButton CardAgainTen_btn;
	[HideInInspector]
	public UIButton CarBack_btn;
	[HideInInspector]
	public UILabel CardAgainOneCost_txt;
	[HideInInspector]
	public UISprite CardAgainOneCost_sp;
	[HideInInspector]
	public UILabel CardAgainOneInfo_txt;
	[HideInInspector]
	public UILabel CardAgainTenCost_txt;
	[HideInInspector]
	public UISprite CardAgainTenCost_sp;
	[HideInInspector]
	public UILabel CardAgainTenInfo_txt;
	[HideInInspector]
	public GameObject ScheduleRe_go;
	[HideInInspector]
	public UILabel Label_integral_txt;
	[HideInInspector]
	public GameObject IntegralRewardItem03_go;
	[HideInInspector]
	public GameObject IntegralRewardItem02_go;
	[HideInInspector]
	public GameObject IntegralRewardItem01_go;
	[HideInInspector]
	public UIButton CardSure_btn;
	[HideInInspector]
	public GameObject Obj_Pray_go;
	[HideInInspector]
	public GameObject PrayBox_go;
	[HideInInspector]
	public UIFBXDisplaySprite Texture_furnace_fbx;
	[HideInInspector]
	public UILabel PrayInfo_txt;
	[HideInInspector]
	public UILabel PrayOneCost_txt;
	[HideInInspector]
	public UISprite PrayOneCost_sp;
	[HideInInspector]
	public UILabel PrayFreeNum_txt;
	[HideInInspector]
	public GameObject Obj_PrayUp_go;
	[HideInInspector]
	public UIButton PrayOne_btn;
	[HideInInspector]
	public NotifyP PrayOneFree_ny;
	[HideInInspector]
	public UILabel PrayTenCost_txt;
	[HideInInspector]
	public UISprite PrayTenCost_sp;
	[HideInInspector]
	public UIButton PrayTen_btn;
	[HideInInspector]
	public GameObject PrayPreview_go;
	[HideInInspector]
	public GameObject JumpMingge_go;
	[HideInInspector]
	public GameObject Obj_PrayDown_go;
	[HideInInspector]
	public UIButton PrayAgain_btn;
	[HideInInspector]
	public UILabel PrayAgain_txt;
	[HideInInspector]
	public UIButton PraySure_btn;
	[HideInInspector]
	public GameObject Obj_SoulBox_go;
	[HideInInspector]
	public GameObject SoulBoxUp_go;
	[HideInInspector]
	public UIFBXDisplaySprite SoulBoxhero3D_fbx;
	[HideInInspector]
	public UIButton SoulBoxOne_btn;
	[HideInInspector]
	public UILabel SoulBoxOneCost_txt;
	[HideInInspector]
	public NotifyP SoulBoxOne_ny;
	[HideInInspector]
	public UIButton SoulBoxFive_btn;
	[HideInInspector]
	public UILabel SoulBoxFiveCost_txt;
	[HideInInspector]
	public NotifyP SoulBoxFive_ny;
	[HideInInspector]
	public UILabel HitHeroName_txt;
	[HideInInspector]
	public GameObject SoulPreview_go;
	[HideInInspector]
	public GameObject SoulboxHelp_go;
	[HideInInspector]
	public UILabel SoulboxVip_txt;
	[HideInInspector]
	public UILabel Soulboxdowntime_txt;
	[HideInInspector]
	public UISprite SoulboxBar_sp;
	[HideInInspector]
	public UILabel SoulboxBar_txt;
	[HideInInspector]
	public GameObject SoulboxBarSSS_go;
	[HideInInspector]
	public UISprite SoulboxBarSSS_sp;
	[HideInInspector]
	public UILabel SoulboxBarSSS_txt;
	[HideInInspector]
	public GameObject zhezhao_go;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_PublicUp_go = mTransform.Find("Obj_Public/Obj_PublicUp_go").gameObject;
		zhaoMu_go = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/zhaoMu_go").gameObject;
		Toggle_Card_tog = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/zhaoMu_go/Toggle_Card_tog").GetComponent<UIToggle>();
		CardFree_ny = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/zhaoMu_go/Toggle_Card_tog/CardFree_ny").GetComponent<NotifyP>();
		qiYuan_go = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/qiYuan_go").gameObject;
		Toggle_Pray_tog = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/qiYuan_go/Toggle_Pray_tog").GetComponent<UIToggle>();
		PrayFree_ny = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/qiYuan_go/Toggle_Pray_tog/PrayFree_ny").GetComponent<NotifyP>();
		bulie_go = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/bulie_go").gameObject;
		Toggle_bulie_tog = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/bulie_go/Toggle_bulie_tog").GetComponent<UIToggle>();
		hunXia_go = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/hunXia_go").gameObject;
		Toggle_SoulBox_tog = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/hunXia_go/Toggle_SoulBox_tog").GetComponent<UIToggle>();
		SoulBoxToggle_ny = mTransform.Find("Obj_Public/Obj_PublicUp_go/Toggle/hunXia_go/Toggle_SoulBox_tog/SoulBoxToggle_ny").GetComponent<NotifyP>();
		CardIcon_go = mTransform.Find("Obj_Public/CardIcon_go").gameObject;
		CardIconItem01_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem01_go").gameObject;
		CardIconItem02_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem02_go").gameObject;
		CardIconItem03_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem03_go").gameObject;
		CardIconItem04_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem04_go").gameObject;
		CardIconItem05_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem05_go").gameObject;
		CardIconItem06_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem06_go").gameObject;
		CardIconItem07_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem07_go").gameObject;
		CardIconItem08_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem08_go").gameObject;
		CardIconItem09_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem09_go").gameObject;
		CardIconItem10_go = mTransform.Find("Obj_Public/CardIcon_go/CardIconItem10_go").gameObject;
		CardOneIcon_go = mTransform.Find("Obj_Public/CardOneIcon_go").gameObject;
		CardIconItemMy_go = mTransform.Find("Obj_Public/CardOneIcon_go/CardIconItemMy_go").gameObject;
		hero3D_fbx = mTransform.Find("Obj_Public/hero3D_fbx").GetComponent<UIFBXDisplaySprite>();
		showHero_go = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go").gameObject;
		HeroName_sp = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroNameBG/HeroName_sp").GetComponent<UISprite>();
		HeroType_sp = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroType/HeroType_sp").GetComponent<UISprite>();
		HeroQuality01_sp = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroQuality/HeroQuality01_sp").GetComponent<UISprite>();
		HeroQuality02_sp = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroQuality/HeroQuality01_sp/HeroQuality02_sp").GetComponent<UISprite>();
		HeroSkillName_txt = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroSkillInfo/HeroSkillName_txt").GetComponent<UILabel>();
		HeroSkillInfo_txt = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroSkillInfo/HeroSkillInfo_txt").GetComponent<UILabel>();
		HeroSkillIcon_sp = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroSkillInfo/HeroSkillIcon_sp").GetComponent<UISprite>();
		HeroCardNum_txt = mTransform.Find("Obj_Public/hero3D_fbx/showHero_go/HeroCardNum_txt").GetComponent<UILabel>();
		chouka_ps = mTransform.Find("Obj_Public/UIEffect/chouka_ps").GetComponent<ParticleSystem>();
		jiuguan_chouka_ss_ps = mTransform.Find("Obj_Public/UIEffect/jiuguan_chouka_ss_ps").GetComponent<ParticleSystem>();
		qiyuan_ps = mTransform.Find("Obj_Public/UIEffect/qiyuan_ps").GetComponent<ParticleSystem>();
		CardIcon_ps = mTransform.Find("Obj_Public/UIEffect/CardIcon_ps").GetComponent<ParticleSystem>();
		CardTips_txt = mTransform.Find("Obj_Public/CardTips_txt").GetComponent<UILabel>();
		Obj_Card_go = mTransform.Find("Obj_Card_go").gameObject;
		Obj_CardUp_go = mTransform.Find("Obj_Card_go/Obj_CardUp_go").gameObject;
		CommonCard_go = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go").gameObject;
		CommonCardTime_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardTime_txt").GetComponent<UILabel>();
		CommonCardOneCost_sp = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardOneCost_sp").GetComponent<UISprite>();
		CommonCardOneCost_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardOneCost_txt").GetComponent<UILabel>();
		CommonCardTenCost_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardTenCost_txt").GetComponent<UILabel>();
		CommonCardTenCost_sp = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardTenCost_txt/CommonCardTenCost_sp").GetComponent<UISprite>();
		CommonCardFreeNum_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardFreeNum_txt").GetComponent<UILabel>();
		CommonCardOne_btn = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardOne_btn").GetComponent<UIButton>();
		CommonFree_ny = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardOne_btn/CommonFree_ny").GetComponent<NotifyP>();
		CommonCardTen_btn = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardTen_btn").GetComponent<UIButton>();
		CommonTenFree_ny = mTransform.Find("Obj_Card_go/Obj_CardUp_go/CommonCard_go/CommonCardTen_btn/CommonTenFree_ny").GetComponent<NotifyP>();
		EliteCard_go = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go").gameObject;
		eliteInvevit_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteInfoBG/eliteInvevit_txt").GetComponent<UILabel>();
		EliteCardTime_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTime_txt").GetComponent<UILabel>();
		EliteCardOneCost_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardOneCost_txt").GetComponent<UILabel>();
		EliteCardOneCost_sp = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardOneCost_txt/EliteCardOneCost_sp").GetComponent<UISprite>();
		EliteCardTenCost_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTenCost_txt").GetComponent<UILabel>();
		EliteCardTenCost_sp = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTenCost_txt/EliteCardTenCost_sp").GetComponent<UISprite>();
		EliteCardOne_btn = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardOne_btn").GetComponent<UIButton>();
		EliteFree_ny = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardOne_btn/EliteFree_ny").GetComponent<NotifyP>();
		EliteCardTen_btn = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTen_btn").GetComponent<UIButton>();
		EliteTenFree_ny = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTen_btn/EliteTenFree_ny").GetComponent<NotifyP>();
		EliteBubble_txt = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/EliteCardTen_btn/EliteBubble/EliteBubble_txt").GetComponent<UILabel>();
		CardPreview_go = mTransform.Find("Obj_Card_go/Obj_CardUp_go/EliteCard_go/CardPreview_go").gameObject;
		Obj_CardDown_go = mTransform.Find("Obj_Card_go/Obj_CardDown_go").gameObject;
		CardAgainOne_btn = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOne_btn").GetComponent<UIButton>();
		CardAgainTen_btn = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTen_btn").GetComponent<UIButton>();
		CarBack_btn = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CarBack_btn").GetComponent<UIButton>();
		CardAgainOneCost_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOne/CardAgainOneCost_txt").GetComponent<UILabel>();
		CardAgainOneCost_sp = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOne/CardAgainOneCost_txt/CardAgainOneCost_sp").GetComponent<UISprite>();
		CardAgainOneInfo_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainOne/CardAgainOneInfo_txt").GetComponent<UILabel>();
		CardAgainTenCost_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTen/CardAgainTenCost_txt").GetComponent<UILabel>();
		CardAgainTenCost_sp = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTen/CardAgainTenCost_txt/CardAgainTenCost_sp").GetComponent<UISprite>();
		CardAgainTenInfo_txt = mTransform.Find("Obj_Card_go/Obj_CardDown_go/CardAgainTen/CardAgainTenInfo_txt").GetComponent<UILabel>();
		ScheduleRe_go = mTransform.Find("Obj_Card_go/ScheduleRe_go").gameObject;
		Label_integral_txt = mTransform.Find("Obj_Card_go/ScheduleRe_go/Label_integral_txt").GetComponent<UILabel>();
		IntegralRewardItem03_go = mTransform.Find("Obj_Card_go/ScheduleRe_go/IntegralRewardItem03_go").gameObject;
		IntegralRewardItem02_go = mTransform.Find("Obj_Card_go/ScheduleRe_go/IntegralRewardItem02_go").gameObject;
		IntegralRewardItem01_go = mTransform.Find("Obj_Card_go/ScheduleRe_go/IntegralRewardItem01_go").gameObject;
		CardSure_btn = mTransform.Find("Obj_Card_go/CardSure_btn").GetComponent<UIButton>();
		Obj_Pray_go = mTransform.Find("Obj_Pray_go").gameObject;
		PrayBox_go = mTransform.Find("Obj_Pray_go/PrayBox_go").gameObject;
		Texture_furnace_fbx = mTransform.Find("Obj_Pray_go/Texture_furnace_fbx").GetComponent<UIFBXDisplaySprite>();
		PrayInfo_txt = mTransform.Find("Obj_Pray_go/PrayInfo/PrayInfo_txt").GetComponent<UILabel>();
		PrayOneCost_txt = mTransform.Find("Obj_Pray_go/PrayOneCost_txt").GetComponent<UILabel>();
		PrayOneCost_sp = mTransform.Find("Obj_Pray_go/PrayOneCost_txt/PrayOneCost_sp").GetComponent<UISprite>();
		PrayFreeNum_txt = mTransform.Find("Obj_Pray_go/PrayOneCost_txt/PrayFreeNum_txt").GetComponent<UILabel>();
		Obj_PrayUp_go = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go").gameObject;
		PrayOne_btn = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayOne_btn").GetComponent<UIButton>();
		PrayOneFree_ny = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayOne_btn/PrayOneFree_ny").GetComponent<NotifyP>();
		PrayTenCost_txt = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayTenCost_txt").GetComponent<UILabel>();
		PrayTenCost_sp = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayTenCost_txt/PrayTenCost_sp").GetComponent<UISprite>();
		PrayTen_btn = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayTen_btn").GetComponent<UIButton>();
		PrayPreview_go = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/PrayPreview_go").gameObject;
		JumpMingge_go = mTransform.Find("Obj_Pray_go/Obj_PrayUp_go/JumpMingge_go").gameObject;
		Obj_PrayDown_go = mTransform.Find("Obj_Pray_go/Obj_PrayDown_go").gameObject;
		PrayAgain_btn = mTransform.Find("Obj_Pray_go/Obj_PrayDown_go/PrayAgain_btn").GetComponent<UIButton>();
		PrayAgain_txt = mTransform.Find("Obj_Pray_go/Obj_PrayDown_go/PrayAgain_btn/PrayAgain_txt").GetComponent<UILabel>();
		PraySure_btn = mTransform.Find("Obj_Pray_go/Obj_PrayDown_go/PraySure_btn").GetComponent<UIButton>();
		Obj_SoulBox_go = mTransform.Find("Obj_SoulBox_go").gameObject;
		SoulBoxUp_go = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go").gameObject;
		SoulBoxhero3D_fbx = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxhero3D_fbx").GetComponent<UIFBXDisplaySprite>();
		SoulBoxOne_btn = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxOne_btn").GetComponent<UIButton>();
		SoulBoxOneCost_txt = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxOne_btn/SoulBoxOneCost_txt").GetComponent<UILabel>();
		SoulBoxOne_ny = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxOne_btn/SoulBoxOne_ny").GetComponent<NotifyP>();
		SoulBoxFive_btn = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxFive_btn").GetComponent<UIButton>();
		SoulBoxFiveCost_txt = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxFive_btn/SoulBoxFiveCost_txt").GetComponent<UILabel>();
		SoulBoxFive_ny = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxFive_btn/SoulBoxFive_ny").GetComponent<NotifyP>();
		HitHeroName_txt = mTransform.Find("Obj_SoulBox_go/SoulBoxUp_go/SoulBoxHitHeroBG/HitHeroName_txt").GetComponent<UILabel>();
		SoulPreview_go = mTransform.Find("Obj_SoulBox_go/SoulPreview_go").gameObject;
		SoulboxHelp_go = mTransform.Find("Obj_SoulBox_go/SoulboxHelp_go").gameObject;
		SoulboxVip_txt = mTransform.Find("Obj_SoulBox_go/SoulboxVip_txt").GetComponent<UILabel>();
		Soulboxdowntime_txt = mTransform.Find("Obj_SoulBox_go/Soulboxdowntime_txt").GetComponent<UILabel>();
		SoulboxBar_sp = mTransform.Find("Obj_SoulBox_go/SoulboxBar/SoulboxBar_sp").GetComponent<UISprite>();
		SoulboxBar_txt = mTransform.Find("Obj_SoulBox_go/SoulboxBar/SoulboxBar_txt").GetComponent<UILabel>();
		SoulboxBarSSS_go = mTransform.Find("Obj_SoulBox_go/SoulboxBarSSS_go").gameObject;
		SoulboxBarSSS_sp = mTransform.Find("Obj_SoulBox_go/SoulboxBarSSS_go/SoulboxBarSSS_sp").GetComponent<UISprite>();
		SoulboxBarSSS_txt = mTransform.Find("Obj_SoulBox_go/SoulboxBarSSS_go/SoulboxBarSSS_txt").GetComponent<UILabel>();
		zhezhao_go = mTransform.Find("zhezhao_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		Obj_PublicUp_go = null;
		zhaoMu_go = null;
		Toggle_Card_tog = null;
		CardFree_ny = null;
		qiYuan_go = null;
		Toggle_Pray_tog = null;
		PrayFree_ny = null;
		bulie_go = null;
		Toggle_bulie_tog = null;
		hunXia_go = null;
		Toggle_SoulBox_tog = null;
		SoulBoxToggle_ny = null;
		CardIcon_go = null;
		CardIconItem01_go = null;
		CardIconItem02_go = null;
		CardIconItem03_go = null;
		CardIconItem04_go = null;
		CardIconItem05_go = null;
		CardIconItem06_go = null;
		CardIconItem07_go = null;
		CardIconItem08_go = null;
		CardIconItem09_go = null;
		CardIconItem10_go = null;
		CardOneIcon_go = null;
		CardIconItemMy_go = null;
		hero3D_fbx = null;
		showHero_go = null;
		HeroName_sp = null;
		HeroType_sp = null;
		HeroQuality01_sp = null;
		HeroQuality02_sp = null;
		HeroSkillName_txt = null;
		HeroSkillInfo_txt = null;
		HeroSkillIcon_sp = null;
		HeroCardNum_txt = null;
		chouka_ps = null;
		jiuguan_chouka_ss_ps = null;
		qiyuan_ps = null;
		CardIcon_ps = null;
		CardTips_txt = null;
		Obj_Card_go = null;
		Obj_CardUp_go = null;
		CommonCard_go = null;
		CommonCardTime_txt = null;
		CommonCardOneCost_sp = null;
		CommonCardOneCost_txt = null;
		CommonCardTenCost_txt = null;
		CommonCardTenCost_sp = null;
		CommonCardFreeNum_txt = null;
		CommonCardOne_btn = null;
		CommonFree_ny = null;
		CommonCardTen_btn = null;
		CommonTenFree_ny = null;
		EliteCard_go = null;
		eliteInvevit_txt = null;
		EliteCardTime_txt = null;
		EliteCardOneCost_txt = null;
		EliteCardOneCost_sp = null;
		EliteCardTenCost_txt = null;
		EliteCardTenCost_sp = null;
		EliteCardOne_btn = null;
		EliteFree_ny = null;
		EliteCardTen_btn = null;
		EliteTenFree_ny = null;
		EliteBubble_txt = null;
		CardPreview_go = null;
		Obj_CardDown_go = null;
		CardAgainOne_btn = null;
		CardAgainTen_btn = null;
		CarBack_btn = null;
		CardAgainOneCost_txt = null;
		CardAgainOneCost_sp = null;
		CardAgainOneInfo_txt = null;
		CardAgainTenCost_txt = null;
		CardAgainTenCost_sp = null;
		CardAgainTenInfo_txt = null;
		ScheduleRe_go = null;
		Label_integral_txt = null;
		IntegralRewardItem03_go = null;
		IntegralRewardItem02_go = null;
		IntegralRewardItem01_go = null;
		CardSure_btn = null;
		Obj_Pray_go = null;
		PrayBox_go = null;
		Texture_furnace_fbx = null;
		PrayInfo_txt = null;
		PrayOneCost_txt = null;
		PrayOneCost_sp = null;
		PrayFreeNum_txt = null;
		Obj_PrayUp_go = null;
		PrayOne_btn = null;
		PrayOneFree_ny = null;
		PrayTenCost_txt = null;
		PrayTenCost_sp = null;
		PrayTen_btn = null;
		PrayPreview_go = null;
		JumpMingge_go = null;
		Obj_PrayDown_go = null;
		PrayAgain_btn = null;
		PrayAgain_txt = null;
		PraySure_btn = null;
		Obj_SoulBox_go = null;
		SoulBoxUp_go = null;
		SoulBoxhero3D_fbx = null;
		SoulBoxOne_btn = null;
		SoulBoxOneCost_txt = null;
		SoulBoxOne_ny = null;
		SoulBoxFive_btn = null;
		SoulBoxFiveCost_txt = null;
		SoulBoxFive_ny = null;
		HitHeroName_txt = null;
		SoulPreview_go = null;
		SoulboxHelp_go = null;
		SoulboxVip_txt = null;
		Soulboxdowntime_txt = null;
		SoulboxBar_sp = null;
		SoulboxBar_txt = null;
		SoulboxBarSSS_go = null;
		SoulboxBarSSS_sp = null;
		SoulboxBarSSS_txt = null;
		zhezhao_go = null;
	}
}
