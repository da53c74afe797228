/// <summary>
/// AK_All is zero and so is the default value of this type.
/// </summary>
public enum ACHIEVEMENT_KIND
{
	AK_All,
	AK_GuanQia_star,
	AK_WuHun_Lv,
	AK_MingRenTang,
	AK_ZhanHun_lv,
	AK_MingGe_lv,
	AK_ShiLian,
	AK_SB_Lv,
	AK_SB_JueXing
}

/// <summary>
/// Values are explicit and likely matched to ids sent by the server, so none may be renumbered; 36
/// is not used, and the ranges jump at 100, 200, 301, 400, 501 and 601.
/// </summary>
public enum ActitityType
{
	None = -1,
	PTHD = 1,
	JNH = 2,
	YK = 3,
	VIPLB = 4,
	CZJJ = 5,
	DLJL = 6,
	CZFL = 7,
	XECZ = 8,
	ZLBP = 9,
	SGDMX = 10,
	XSBX_NEW = 11,
	XSBX_OLD = 12,
	LJCZ = 13,
	BCS = 14,
	XSTL = 15,
	DJLB = 16,
	SBJG = 17,
	RCLJCZ = 18,
	HHQD = 19,
	JBFBSB = 20,
	JYFBSB = 21,
	ZBJLSB = 22,
	BWJYSB = 23,
	BWJLSB = 24,
	GKCCSB = 25,
	JJZW = 26,
	ZXTZ = 27,
	JYTZ = 28,
	DBTZ = 29,
	XSZK = 30,
	LJXF_NEW = 31,
	LJXF_NORMAL = 32,
	QYSL = 33,
	JHM = 34,
	CJLB = 35,
	XFPH = 37,
	LuckyDraw = 38,
	OpenEgg = 39,
	KingInvestment = 40,
	CJCZJJ = 41,
	SoulBox = 42,
	RaidersTurntable = 43,
	DoubleRecharge = 44,
	Moneytree = 45,
	LimitTimePre = 46,
	IntegralCircleDraw = 47,
	FSQY = 48,
	GodWillTreasure_new = 49,
	GodWillTreasure_old = 50,
	DLJL_new = 51,
	Recharge = 52,
	Gift_old = 53,
	Gift_new = 54,
	LevelSperical = 55,
	HolidayActivity = 100,
	NationalWelfare = 101,
	ChallengeGifts = 102,
	HolidayGifts = 103,
	HolidayRechange = 104,
	MergeServerActivity = 200,
	GrabInServerShopping = 201,
	GrabInServerArea = 202,
	LimitLvBuying = 203,
	SecretTreasure = 204,
	SecretTreasureCross = 205,
	HideHero = 206,
	GoldX5 = 207,
	National = 208,
	GrabInServerBack = 209,
	VIPTM = 210,
	NewHolidayPack = 211,
	CheckInGiftGiving = 212,
	NewServerRank = 213,
	DigTreasure = 214,
	ChargeMall = 215,
	GiveAwaySSS = 216,
	WuShengTreasure = 217,
	ItemsExchange = 218,
	LimitGodCard = 219,
	StarQuest = 220,
	SingleRebate = 221,
	YuBiExchange = 222,
	ExpendRebate = 223,
	RechargeRank = 301,
	ConsumptionRank = 302,
	ReturnGifts = 400,
	CumulativeLogin = 401,
	EveryDayRecharge = 402,
	ChallengeGift = 403,
	PrivilegePackage = 404,
	OppoEveryDaySign = 501,
	NewFirstRecharge = 601
}

/// <summary>
/// Explicit values from 0 to 8; an ordinary cast from a number relies on them staying as they are.
/// </summary>
public enum ActivityButtonState
{
	isCanReward = 0,
	jump = 1,
	exchange = 2,
	recharge = 3,
	buy = 4,
	unfinished = 5,
	unExchange = 6,
	beenReward = 7,
	beenBuy = 8,
	get = isCanReward,
	beenCanGet = isCanReward
}

public enum AdventureState
{
	DontBattle,
	Battle,
	BattleOK
}

public enum BoxShowType
{
	NormalBox,
	DailyTaskBox,
	ShiLiJiBai,
	XianShiBaoXiang
}

public enum BoxUIType
{
	/// <summary>
	/// Error is -1, so bt_star is 0 and every later member counts up from there.
	/// </summary>
	Error = -1,
	bt_star,
	bt_check,
	bt_daily,
	bt_shili,
	bt_xianshi,
	bt_check_jindu,
	bt_egg,
	bt_guoguanzhanjiang,
	bt_friend_boss,
	bt_shilianzhidi,
	bt_pet_gain,
	bt_Natioalbox
}

public enum CAMPFIGHT_ADD_ATTRIBUTE
{
	/// <summary>
	/// Starts at 1, so the default value 0 is not a member.
	/// </summary>
	CAA_ATTACK = 1,
	CAA_DEFENSE,
	CAA_HP
}

public enum CAMPFIGHT_OPEN_STATE
{
	UNOPEN,
	FREE_JOIN,
	ALLOCATION,
	FIGHTING
}

public enum CF_ADD_ATTRIBUTE_TYPE
{
	add_personal_attribute = 1,
	add_team_attribute
}

public enum CITY_ID
{
	NONE,
	CT_LUOYANG,
	CT_CHANGAN,
	CT_XUCHANG,
	CT_CHENGDU,
	CT_JIANYE,
	/// <summary>
	/// LEN comes after the last city and gives the count with NONE included, here 6; new cities
	/// must go before it.
	/// </summary>
	LEN
}

public enum CITY_SIGN_STATE
{
	/// <summary>
	/// NONE is -1, so GIVEUP is 0 and is the default value.
	/// </summary>
	NONE = -1,
	GIVEUP,
	NORMAL,
	IMPORT
}

public enum COUNTRY
{
	NONE,
	WEI,
	SHU,
	WU,
	QUN,
	ALL
}

public enum ChapterResult
{
	Error,
	Begin,
	ChapterWin,
	ChapterFail
}

public enum ChatJumpType
{
	DartCar,
	CrossCity,
	CrossBoss,
	UnionWar,
	OpenYaBiao,
	GVERecruitUnion,
	GVERecruitWorld,
	GVERecruitCross,
	VideoWorld
}

public enum ChatSmallPanelType
{
	MainUI,
	YaBiao,
	PVP,
	CommonLevel,
	CrossCity,
	CampWar,
	Fight,
	UnionFightEntrance,
	UnionFight,
	CrossBoss
}

public enum ChatType
{
	Error = -1,
	World = 0,
	privateChat = 1,
	System = 2,
	Union = 3,
	Video = 4,
	CampChat = 5,
	/// <summary>
	/// 6 and 9 are not used. GveUnionInvate follows SystemCrossBossGift and so is 1003.
	/// </summary>
	CrossChat = 7,
	GveTeam = 8,
	UnKnowWhat = 10,
	GveWorldInvate = 1000,
	SystemCrossBossGift = 1002,
	GveUnionInvate,
	GveCrossInvate = 1007
}

public enum CheckPointType
{
	CPT_normal = 1,
	/// <summary>
	/// CPT_yincang is 2, and CPT_large follows CPT_yabiao so it is 6; DailyElite is 3 and 4 is not used.
	/// </summary>
	CPT_yincang,
	CPT_yabiao = 5,
	CPT_large,
	DailyElite = 3
}

public enum CheckState
{
	/// <summary>
	/// Error is -2 and Unopened -1, so ClaimNotSatisfied is 0, NotCheckIn 1, CheckIn 2,
	/// CanSupplement 3.
	/// </summary>
	Error = -2,
	Unopened = -1,
	ClaimNotSatisfied,
	NotCheckIn,
	CheckIn,
	CanSupplement
}

public enum CheckType
{
	TaiXu = 1,
	DailyGood,
	DailyExp,
	DailyEquipRefine,
	DailyBaoRefine,
	DailyBaoExp,
	DailyHammer,
	GVE,
	ProvingGrounps,
	Kruunu,
	MingRenTang,
	ZhaoMu,
	QiYuan,
	JiBai,
	TuTeng,
	TanSuo,
	QianDao,
	vipLiBao,
	DengLuAward,
	WangZheTouZi,
	ChongWuTanSuo1,
	ChongWuTanSuo2,
	ChongWuTanSuo3,
	ChongWuTanSuo4,
	MingJiangCe
}

public enum CrossPlayerType
{
	Error,
	CanAttBoss,
	CanAttPlayer,
	CanHelp,
	BOSSCD,
	PlayerCD,
	Helping,
	Die
}

public enum DialogType
{
	None,
	Left_Sure,
	Right_Sure,
	Middle_Sure,
	Left_Close,
	Right_Close,
	Middle_Close,
	Sure_Cancel,
	Cancel_Sure,
	Yes_No,
	No_Yes,
	Play_Cancel,
	Cancel_Play,
	View_ExitREC,
	Close_Sure,
	Sure_Close,
	Center_rest
}

public enum DigBoxState
{
	NoGet,
	Get
}

public enum DynaActityIdType
{
	KFJNH = 2,
	BYQD = 21
}

public enum EPropGetwayType
{
	PGT_Wealth,
	PGT_Prop,
	PGT_Equip
}

public enum EQUIP_ATT_TYPE
{
	attack,
	phy_def,
	mag_def,
	hp,
	hitrate,
	dodge,
	destory,
	block,
	crit,
	anticrit,
	damage_reflect,
	heal_bonus,
	damage_bonus,
	damage_reduce
}

public enum EQUIP_GEMSTONE_TYPE
{
	BAG = 1,
	EQUIP,
	COMPOSE
}

public enum EQUIP_TYPE
{
	ET_NONE = -1,
	ET_WEAPON,
	ET_HEAD,
	ET_CHEST,
	ET_FOOT,
	ET_LEFT,
	ET_RIGHT,
	ET_ROBEXP,
	ET_FIRST_WEAPON
}

public enum EShakeBoxCorlor
{
	none,
	red,
	blue,
	green,
	purple,
	pink,
	yellow
}

public enum EggType
{
	peiyangdan = 1,
	wuhun,
	minghun,
	hunjing,
	jinglianshi,
	hunlianshi
}

public enum EquipPosEnum
{
	init,
	ordinary01,
	ordinary02,
	ordinary03,
	special01
}

public enum EsystermType
{
	ET_check = 1,
	ET_taixu,
	ET_shop,
	ET_HeroFace,
	ET_EquipFace,
	ET_TeamFace,
	ET_TeamSelectFace,
	ET_check_Common,
	ET_check_Elite,
	ET_Arena,
	ET_DailyDekaron,
	/// <summary>
	/// 12 is not used; the members after this one run from 14.
	/// </summary>
	ET_check_mingjiang = 13,
	ET_check_mingjiangCur,
	ET_Exchange,
	ET_CardFace,
	ET_RobFace,
	ET_KtuunnuFace,
	ET_MingGe,
	ET_FriendBoss,
	ET_Friend,
	ET_ShiliJibai,
	ET_Buy,
	ET_ProvingGround,
	ET_Pvp_biaoche,
	ET_XIANSHIBAOXIANG,
	ET_HUODONG,
	ET_LUCKYDRAW,
	ET_ZHANLIBIPING,
	ET_JIANIANHUA,
	ET_MINGRENTANG,
	ET_HolidayActivity,
	ET_MainFaceRight2,
	ET_PET,
	ET_EquipUpgrade,
	ET_SecretTreasure,
	ET_TOTEMSHOW,
	ET_RUNESHOP,
	ET_RUNELEVELUP,
	ET_ShiliMain,
	ET_JiangXingUI,
	ET_CrossArena,
	ET_CrossMine,
	ET_HandBook,
	ET_CrossBoss,
	ET_Hero,
	ET_DayTask,
	ET_ConsumptionCheck,
	ET_OfficeSystem,
	ET_Beauty,
	ET_Chat,
	ET_ExploreLand,
	ET_LoyaltySoulBackPack
}

public enum ExchangeType
{
	moneyTree = 1,
	chargeMall,
	XianShiZheKou
}

public enum ExploreEventType
{
	fog = 0,
	WeiCheckpoint1 = 1,
	WeiCheckpoint2 = 2,
	ShuCheckpoin1 = 3,
	ShuCheckpoit2 = 4,
	WuCheckpoint1 = 5,
	WuCheckpoint2 = 6,
	QunCheckpoint1 = 7,
	QunCheckpoint2 = 8,
	Nest1 = 9,
	Nest2 = 10,
	Nest3 = 11,
	Nest4 = 12,
	Box1 = 13,
	Box2 = 14,
	Thief = 15,
	Player1 = 16,
	Player2 = 17,
	Player3 = 18,
	Event1 = 19,
	Event2 = 20,
	Boss = 999
}

public enum ForceClickBtnType
{
	none = 0,
	TaskDailyInTaskUI = 1,
	TaskArchieveInTaskUI,
	EquipInEquipFace,
	EquipChipInEquipFace,
	BaoWuInEquipFace,
	HeroInTeamSelectUI,
	Hero3DInMainUI,
	HeroChipInHeroUI,
	HeroItemInCombat,
	EquipInEquipSelete,
	CheckPoint,
	HeroSkillInHeroInfoUI,
	OtherHeroInArenaUI,
	OtherHeroInRob,
	FirstHeroInHeroHeroUI,
	HeroInTeamUI,
	RotFace,
	/// <summary>
	/// ClickFullMask is 100 and BackClick 101, kept apart from the button ids.
	/// </summary>
	ClickFullMask = 100,
	BackClick
}

public enum ForceClickType
{
	none,
	ring,
	finger,
	ringAndFinger
}

public enum FunctionEntranceType
{
	/// <summary>
	/// Two blocks: the first runs from 100000, the second from 200001 to keep the activity entries
	/// apart; a member added at the end of the first block takes the next number.
	/// </summary>
	FET_Task = 100000,
	FET_Email,
	FET_More,
	FET_Liaotian,
	FET_Jiuguan,
	FET_Team,
	FET_Hero,
	FET_Bag,
	FET_Train,
	FET_Shili,
	FET_Huishou,
	FET_Sweep,
	FET_Pvp,
	FET_Tiaozhan,
	FET_Check,
	FET_FirstRecharge,
	FET_Recharge,
	FET_VipPackage,
	FET_Active,
	FET_Sign,
	FET_Shop,
	FET_Tuijianzhenrong,
	FET_Luxurycanary,
	FET_PetAdvtrue,
	FET_CrossBoss,
	FET_DailyGift,
	FET_OPPOCommUnity,
	FET_HaremBeauty,
	FET_Jianianhua = 200001,
	FET_Chengzhangjijin,
	FET_Zhanlibipin,
	FET_Damaoxian,
	FET_Xianshibaoxiang,
	FET_Baicaishen,
	FET_Banyueqingdian,
	FET_Chaojilibao,
	FET_Xingyunxunbao,
	FET_OpenEgg,
	FET_Wangzhetouzi,
	FET_Duobaozhuanpan,
	FET_Xiaofenpaihang,
	FET_Doublerechage,
	FET_DeluxeSign,
	FET_SmallRechange,
	FET_HolidayActivity,
	FET_MoneyTree,
	FET_GrabInServerShopping,
	FET_GrabInServerArea,
	FET_LimitTimePre,
	FET_IntegralDraw,
	FET_SecretTreasure,
	FET_WushengTreasure,
	FET_LimitLvBuying,
	FET_GoldX5,
	FET_National,
	FET_GodWillTreasure,
	FET_RechargeRank,
	FET_ConsumptionRank,
	FET_MergeServerActivity,
	FET_GrabInServerBack,
	FET_LevelSpecial,
	FET_NewHolidayPack,
	FET_Returnifts,
	FET_CheckInGift,
	FET_DigTreasure,
	FET_NewServerRank,
	FET_ChargeMall,
	FET_GiveAwaySSS,
	FET_OppoEveryDaySign,
	FET_StarQuest
}

public enum FunctionFightType
{
	FFT_None,
	FFT_PeakTrial,
	FFT_DailyEndless,
	FFT_ExploreLand,
	FFT_HamemBoss,
	FFT_ShiLiBoss = 10,
	FFT_Boss = 8
}

public enum GOD_GEMSTONE_TYPE
{
	BAG = 1,
	EQUIP,
	COMPOSE
}

public enum GameSystermType
{
	gameQuatily,
	music,
	sound,
	receive_tili_12,
	receive_tili_17,
	receive_tili_21,
	receive_tili_tip,
	game_auto_skill,
	last_pass2_1,
	qiangHongBao,
	guideGroup,
	gveInvation
}

public enum GoldenBodyState
{
	/// <summary>
	/// Error is -3, so Lock is -2, UnLock -1, NeedBuy 0 (the default), BuyOK 1 and Equiping 2.
	/// </summary>
	Error = -3,
	Lock,
	UnLock,
	NeedBuy,
	BuyOK,
	Equiping
}

public enum GuideFunctionType
{
	none,
	dialogue,
	force_click,
	fight_fire,
	add_friend_Reinforcements,
	add_enemy_reinforcements,
	fight_interactive,
	fight_click_floor,
	tanchuang,
	move_camera,
	fight_font_tip,
	fight_finish,
	main_bubble_tip,
	open_create_role,
	AddBuff,
	ExceptionCheck
}

public enum GveFBState
{
	Error = -1,
	Ready = 1,
	Fighting,
	End
}

public enum GveLineState
{
	OffLine,
	OnLine,
	Ready,
	Chellenging
}

public enum GveReqState
{
	DontReq,
	Reqing
}

public enum GveSceneState
{
	DontChellenge_Scene,
	Chellenging_Scene,
	WinNoCD_Scene,
	WinCDing,
	DontOpen_Scene
}

public enum GveTwType
{
	Error,
	ChapterWin,
	ChapterFail,
	FreeReward,
	ChapterBegin,
	/// <summary>
	/// 5 is not used, so CreatTeam to QuickSweep are 6 to 9.
	/// </summary>
	CreatTeam = 6,
	MoneyReward,
	Help,
	QuickSweep
}

public enum HALLOWS_TYPE
{
	HT_NONE = -1,
	HT_CLOTH,
	HT_WEAPON,
	HT_BRACERS,
	HT_ACCESSORIES,
	HT_SHIELD,
	HT_SHOES
}

public enum HERO_COUNTRY_JS
{
	HC_ALL,
	HC_WEI,
	HC_SHU,
	HC_WU,
	HC_QUNXIONG
}

public enum HandBookToggle
{
	// Push: the main screen's entry, which opens with 0; HandHero: the first hero category.
	Push = 0,
	HandHero = 1,
	sanguolaochen = 1,
	shejijunwang,
	zhongchenyishi,
	guosetianxiang,
	wuguanjiuzhou,
	shiwaigaoren,
	xianniezhu,
	zhijuetianxia,
	houqizhixiu,
	luanchenzeizi
}

public enum HeadToggle
{
	AllHead,
	WuHead,
	HuoHead,
	CheHead,
	AllHeadFrame,
	VIPFrame,
	WuFrame,
	HuoFrame,
	ShiFrame,
	KuaFrame
}

public enum Head_State
{
	/// <summary>
	/// Values are given out of order: HE_HUO is 0 and so the default.
	/// </summary>
	HE_WEI = 2,
	HE_HUO = 0,
	HE_ZHUANG = 1
}

public enum IconAtlasType
{
	NONE,
	ICON,
	OTHERS_ICON,
	OTHERS_ICON03,
	OTHERS_ICON04,
	OTHERS_ICON05,
	OTHERS_ICON06
}

public enum IconType
{
	Icon_goods,
	Icon_hero,
	Icon_equip,
	Icon_npc,
	Icon_skill,
	Icon_task,
	Icon_player,
	Icon_pet,
	Icon_hallows,
	Icon_beauty,
	End
}

public enum LOYALTYSOULWEAR_TYPE
{
	LWT_ONE = 1,
	LWT_TWO,
	LWT_THREE,
	LWT_FOUR
}

public enum LOYALTYSOUL_TYPE
{
	LT_ONE = 1,
	LT_TWO,
	LT_THREE,
	LT_FOUR
}

public enum LayoutType
{
	Normal,
	PetAdventure,
	GveGetProp
}

public enum LimitState
{
	Error = -1,
	DontBuy,
	BuySuccse
}

public enum LvGift
{
	Error = -1,
	DontOpen,
	Opening,
	WaitOpen,
	End
}

public enum MSG_REQUEST_STATE
{
	MSG_NODE,
	MSG_REQUESTING,
	MSG_REQUESTED
}

public enum MailType
{
	Normal,
	Share
}

public enum NationalBoxState
{
	/// <summary>
	/// Order differs from value: Error 0, OK 1, Lock 2, Wait 3.
	/// </summary>
	Error,
	Lock = 2,
	Wait,
	OK = 1
}

public enum NationalType
{
	Error,
	/// <summary>
	/// First is 2 and Second 1, so comparing values does not follow the names.
	/// </summary>
	First = 2,
	Second = 1,
	Three = 3
}

public enum NewServerTogState
{
	Error = -1,
	DontOpen,
	Opening,
	CloseSettled,
	End
}

public enum NextEquipType
{
	None,
	NT_BagEquip,
	NT_BagBaowu,
	NT_hero,
	NT_Master_Equip,
	NT_Master_Baowu,
	All
}
