/*
 * Keeps one public field for each UI mediator and opens or closes some of them through
 * ALDAREX.UIMgr, using each mediator's uiData as the handle. The constructor runs InitSceneOpen,
 * which builds four mediators at once and registers each under a scene key through
 * RegisterSceneOpen. Four more are built only when first needed: their Open method checks for
 * null, constructs and registers the mediator with Register, then opens it, and every later call
 * reuses the stored instance. The Close methods do nothing while the field is still null, so
 * closing a window that was never opened is harmless here. Since every field is public and
 * writable, outside code can replace any stored mediator, and the next Open or Close then acts on
 * the new instance.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UI;
/// <summary>
/// 界面主调度中心，集成各功能界面的主函数，以及界面调度
/// </summary>
public partial class FaceCenter
{
    #region scene
    /// <summary>
    /// Stays null until the first call to OpenPaySelect, which creates, registers and stores it;
    /// after that each call to OpenPaySelect reuses this instance and only refreshes its data.
    /// </summary>
    public PaySelectMdt paySelectMdt;
    /// <summary>
    /// Stays null until OpenGM runs while ShowError.isShow is true; if that flag is never true,
    /// this field is never set and CloseGM always skips its close call.
    /// </summary>
    public GMMdt gmMdt;
    public StartAniMdt startAniMdt;//播片
    /// <summary>
    /// Set lazily by OpenSubAsset on the first open; CloseSubAsset checks this field for null
    /// before closing, so the two methods can be called in any order without a null dereference.
    /// </summary>
    public SubAssetMdt subAssetMdt;
    /// <summary>
    /// Set lazily by OpenSuperGift; the field is assigned inside the Register argument, so the
    /// stored instance and the registered one are the same object.
    /// </summary>
    public SuperGiftMdt superGiftMdt;

    public RechargeingWhirlFaceMdt rechargeingWhirlMdt;
    public HelpFace helpMdt;
    /// <summary>
    /// Built and registered under the "LoadingWhirlUI" key by InitSceneOpen, so it is non-null once
    /// the constructor has returned, unless outside code later overwrites it.
    /// </summary>
    public LoadingWhirlFaceMdt loadingWhirlMdt;
    
    /// <summary>
    /// Built in InitSceneOpen and registered under the "Login" key; OpenLogin reads its uiData with
    /// no null check, which works only because the constructor always fills this field first.
    /// </summary>
    public Login loginMdt;//登录界面

    public Login_selete_area seleteAreaMdt;//选区

    /// <summary>
    /// Registered by InitSceneOpen under the "MainUI" key, the same key used for mainFaceMdt; it is
    /// the first of the two registrations made under that key.
    /// </summary>
    public UITileFaceMdt tileFaceMdt;//顶部面板
    /// <summary>
    /// The second mediator that InitSceneOpen registers under "MainUI", right after tileFaceMdt;
    /// both are created in the constructor instead of on first open.
    /// </summary>
    public MainFaceMdt mainFaceMdt;
    public PlayerFaceMdt playerFaceMdt;
    public PlayerSystemSetFaceMdt palyerSystemSetFaceMdt;
    public CombatFaceMdt combatFaceMdt;//战斗界面
    public Combat_pauseFaceMdt combat_pauseMdt;//战斗暂停界面
    public Combat_PVPFaceMdt combat_pvpFaceMdt;//战斗胜败记录界面
    public Combat_AIS_PVPFaceMdt combat_AIS_PVPFaceMdt;//战斗胜败记录界面
    public WinFaceMdt winFaceMdt;
    public LoseFaceMdt loseFaceMdt;
    public HurtRecordFaceMdt hurtRecordMdt;
    public SceneFaceMdt sceneFaceMdt;//关卡选择
    public SceneInfoFaceMdt sceneInfoFaceMdt;//关卡信息
    public SceneSweepFaceMdt sceneSweepFaceMdt;//关卡扫荡
    public SceneAwardPushMapFaceMdt sceneAwardPushMapFaceMdt;
    public ScePushMapFaceMdt scePushMapFaceMdt;//挂机
    public HeroGoldPeiyangFaceMdt heroGoldPeiyangFaceMdt;//英雄金将培养
    public SceMingjiangInfoFaceMdt sceMingjiangceMdt;//英雄名将信息
    public SceAimBoxUI sceAimMdt;//目标宝箱信息
    public SceStartAndEndAnimFaceMdt sceStartAndEndAniMdt;
    public TeamFaceMdt teamFaceMdt;//部队
    public TeamSelectFaceMdt teamSelectFaceMdt;//编队武将选择
    public HeroFaceMdt heroFaceMdt;
    public HeroInfoFaceMdt heroInfoFaceMdt;
    public HeroJinhuaWindow heroJinhuaFaceMdt;
    public HeroShengxingWindow heroShengxingFaceMdt;
    public HeroShengjiWindow heroShengjiFaceMdt;
    public HeroWuhunshengjiWindow heroWuhunFaceMdt;
    public HeroJuexingWindow heroJuexingMdt;
    public HeroQuanzhenyingFaceMdt heroQuanzhenyingMdt;
    public ArenaFinishFaceMdt arenaFinishFaceMdt;//演武结束
    public ArenaFaceMdt arenaFaceMdt;
    public JiFenRewardFaceMdt jiFenRewardFaceMdt;
    public ArenaResultFaceMdt arenaResultFaceMdt;//演武挑战胜利失败结算
    public BattleInfoFaceMdt battleInfoFaceMdt;//战报信息
    public RankRewardFaceMdt rankRewardFaceMdt;//排名奖励
    public HelpInfoPnlFaceMdt helpInfoPnlFaceMdt;
    public EquipFaceMdt equipFaceMdt;
    public EquipStrengthenFaceMdt equipStrengthenFaceMdt;//强化
    public EquipInfoFaceMdt equipInfoFaceMdt;//装备详细信息
    public EquipStrengMasterMdt equipStrengMasterFaceMdt;//强化大师
    public EquipSeleteFaceMdt equipSeleteFaceMdt;//选择要穿的装备
    public SanGuoZhiFaceMdt sanGuoZhiFaceMdt;
    public SanGuoWuShuangFaceMdt sanGuoWuShuangFaceMdt;//战斗无双
    public PlotFixedDownFaceMdt plotFixedDownFaceMdt;//剧情3d
    public PlotFixedDown2DFaceMdt plotFixedDown2DFaceMdt;//剧情2d
    public LoadingFaceMdt loadingFaceMdt;
    public CardFaceMdt cardFaceMdt;//抽卡
    public ChallengeFaceMdt challengeFaceMdt;//关卡界面
    public EquipUsingPropFaceMdt equipUsingPropFaceMdt;//装备使用道具信息
    public RewardsBaoXiangFaceMdt rewardsBaoXiangFaceMdt;
    public PropBigToolTipFaceMdt propBigToolTipFaceMdt;
    public EmbattleFaceMdt embattleFaceMdt;
    public AttributeInfoFaceMdt attributeInfoMdt;
    public EmbattleAttrInfoFaceMdt embattleAttrInfoMdt;
    public ProvingGroundsFaceMdt provingGroundsFaceMdt;//试炼之地演武界面
    public ProvingGroundsFightingFaceMdt provingGroundsFightingFaceMdt;//试炼之地演武战斗界面
    public ProvingGroundsReadyFaceMdt provingGroundsReadyFaceMdt;//试炼之地演武战前准备
    public ProvingGroundsFinishFaceMdt provingGroundsFinishFaceMdt;//试炼之地演武战后
    public ProvingGroundsShaoDangFaceMdt provingGroundsShaoDangFaceMdt;//试炼之地演武扫荡
    public HallOfFameFaceMdt hallOfFameFaceMdt;//名将堂
    public HallOfFameChallengeFaceMdt hallOfFameChallengeFaceMdt;//名将堂挑战
    public HallOfFamePropInfoFaceMdt hallOfFamePropInfoFaceMdt;//名将堂道具
    public HallOfFameRewardFaceMdt hallOfFameRewardFaceMdt;//名将堂奖励
    public ArenaInterServiceFaceMdt arenaInterServiceFaceMdt;//演武殿堂
    public ArenaInterServiceFightingFaceMdt arenaInterServiceFightingFaceMdt;//演武殿堂战斗
    public ArenaInterServiceEmbattleFaceMdt arenaInterServiceEmbattleFaceMdt;//演武殿堂编队
    public ArenaInterServicePromotionInfoFaceMdt arenaInterServicePromotionInfoFaceMdt;//演武殿堂晋级奖励预览
    public ArenaInterServiceRankInfoFaceMdt arenaInterServiceRankInfoFaceMdt;//演武殿堂排名
    public ArenaResult_AISFaceMdt arenaResult_AISFaceMdt;//演武结果
    public ArenaInterServiceBattleInfoPnlFaceMdt arenaInterServiceBattleInfoPnlFaceMdt;//战报
    public ArenaInterServiceHurtInfoPnlFaceMdt arenaInterServiceHurtInfoPnlFaceMdt;//战伤统计
    public ArenaInterServiceHelpInfoFaceMdt arenaInterServiceHelpInfoFaceMdt;//演武殿堂帮助信息
    public GrabInterServiceFaceMdt grabInterServiceFaceMdt;//跨服夺宝
    public GrabInterServiceRankFaceMdt grabInterServiceRankFaceMdt;//跨服夺宝排行榜
    public GrabInterServiceRewardFaceMdt grabInterServiceRewardFaceMdt; //跨服夺宝奖励
    public GrabInterServiceChildFaceMdt grabInterServiceChildFaceMdt; //跨服夺宝积分赛
    public GrabInterServiceAreaFaceMdt grabInterServiceAreaFaceMdt; //跨服夺宝 区服分数排行榜
    public GrabInterServiceHelpFaceMdt grabInterServiceHelpFaceMdt; //跨服夺宝 帮助信息
    public GrabInterServiceAreaRankFaceMdt grabInterServiceAreaRankFaceMdt; //跨服夺宝 区服积分玩家排行榜
    public RecommendTeamFaceMdt recommendTeamFaceMdt;//推荐编队
    public KruunnuFaceMdt kruunnuFaceMdt;//头冠塔
    public KruunnuBuffInfoFaceMdt kruunnuBuffInfoFaceMdt;//头冠塔 buff信息
    public KruunnuInfoFaceMdt kruunnuInfoFaceMdt;//头冠塔 详情
    public KruunnuRewardInfoFaceMdt kruunnuRewardInfoFaceMdt;//头冠塔 宝箱内容
    public KruunnuHideBoxFaceMdt kruunnuHideBoxFaceMdt;//头冠塔 隐藏宝箱
    public KruunnuSweedInfoFaceMdt kruunnuSweedInfoFaceMdt;//头冠塔 扫荡
    public KruunuWinFaceMdt kruunuWinFaceMdt;//头冠塔 开宝箱
    public KruunnuRewardsFaceMdt kruunnuRewardsFaceMdt;//头冠塔 奖励
    public TopInfoFaceMdt topInfoMdt;
    public UnionInfoFaceMdt unionInfoMdt;
    public HurtInfoFaceMdt hurtInfoMdt;
    public TaixuFaceMdt taixuFaceMdt;
    public TaixuInfoFaceMdt taixuInfoFaceMdt;
    public TaixuFinishFaceMdt taixuFinishFaceMdt;
    public DialogFaceMdt dialogFaceMdt;
    public MsgConnectionDialogFaceMdt msgdialogFaceMdt;
    public PropGetwayFaceMdt propGetwayFaceMdt;
    public EquipChipInfoFaceMdt equipChipInfoFaceMdt;
    public PropTipsFaceMdt propTipsFaceMdt;
    public HeroChipInfoMdt heroChipInfoMdt;
    public TaskFaceMdt taskFaceMdt;
    public BoxRewardsFaceMdt boxRewardsMdt;
    public DailyDekaronFaceMdt dailyDekaronMdt;//每日降临 看及参与活动首界面
    public DailyDekaronInofFaceMdt dailyDekaronInfoMdt;//每日降临 活动详情
    public DailyZhuanpanFaceMdt dailyZhuanpanMdt;//每日降临 转盘
    public DailyFinishFaceMdt dailyFinishMdt;//每日降临 降临结算
    public SkillInofFaceMdt skillInfoMdt;//技能信息
    public RobFaceMdt robFaceMdt;
    public RecoveryFaceMdt recoveryFaceMdt;
    public RobLogFaceMdt roblogFaceMdt;
    public RobNonWarFaceMdt robnonWarFaceMdt;
    public RobBuyNonWarFaceMdt robbuyNonWarFaceMdt;
    public RobOtherFaceMdt robotherFaceMdt;
    public RobFinishFaceMdt robfinishFaceMdt;
    public RobResultFaceMdt robResultFaceMdt;//掠夺界面
    public Combat_RobFaceMdt combat_robFaceMdt;//战斗界面
    public RobChipInfoMdt robChipInfoMdt;//掠夺 道具信息
    public PreviewFaceMdt previewFaceMdt;//抽卡预览
    public RecoverySelectMdt recoverySelectMdt;//重生
    public MingGeFaceMdt mingGeFaceMdt;//命格
    public MingGeShuXinFaceMdt mingGeShuXinFaceMdt;//魂魄聚集
    public YiJieFengJieFaceMdt yiJieFengJieFaceMdt;//一阶封阶
    public ShuXingJiaChengFaceMdt shuXingJiaChengFaceMdt;//属性加成
    public PaoMaDengFaceMdt paoMaDengFaceMdt;//跑马灯
    public LiaoTianFaceMdt liaoTianFaceMdt;//聊天
    public LiaoTianBiaoQingFaceMdt liaoTianBiaoQingFaceMdt;//聊天 表情
    public ExchangeUIFaceMdt exchangeFaceMdt;//兑换折扣
    public ShopFaceMdt shopFaceMdt;
    public WanJiaXinXiFaceMdt wanJiaXinXiFaceMdt;
    public ShopBuyFaceMdt shopBuyFaceMdt;//神秘商店 购物hint
    public OpenMysteryShopFaceMdt shopMysteryOpenFaceMdt;//开启神秘商店
    public BuddyFaceMdt buddyFaceMdt;//好友
    public AddBuddyFaceMdt addBuddyFaceMdt;//添加好友
    public ShiLiFaceMdt shiLiFaceMdt;//势力入口界面
    public JunQiXuanZeFaceMdt junQiXuanZeFaceMdt; //军旗选择
    public YongYouShiLiFaceMdt yongYouShiLiFaceMdt;//拥有势力
    public ZhanDuiShengJiFaceMdt zhanDuiShengJiFaceMdt;//战队升级
    public YaoshaiziMdtFace yaoshaiziFaceMdt;//摇骰子
    public VipFaceMdt vipFaceMdt;//vip特权福利
    public VipPopFaceMdt vipPopFaceMdt;//vip升级提示
    public VipGiftAttrMdt vipGiftAttrMdt;//贵族专属属性界面
    public ShiLiHongBaoFaceMdt shiLiHongBaoFaceMdt;//势力红包
    public HongBaoLeiXingFaceMdt hongBaoLeiXingFace;//红包类型
    public HongBaoPaiHangFaceMdt hongBaoPaiHangFace;//红包排行
    public GuideFaceMdt guideFaceMdt;//新手引导
    public Guide3dFightFaceMdt guide3dFightMdt;//新手引导战斗主播
    public GuideFightInteractiveMdt guideFightInteractiveMdt;//新手引导战斗互动
    public GuideAddReinfFaceMdt guideAddReinfMdt;//新手引导增援
    public GuideTanchuangUI guideTanchuangMdt;//新手引导弹窗
    public ShiLiRuHuiQuanXianFaceMdt shiLiRuHuiQuanXianFace;//入会权限
    public ShiLiHuoDongFaceMdt shiLiHuoDongFace;//势力活动
    public ShiLiChaZhaoFaceMdt shiLiChaZhaoFace;//查找
    public ShiLiGuanLiCaoZuoFaceMdt shiLiGuanLiCaoZuoFace;//管理操作
    public ShiLiQuanXianSheZhiFaceMdt shiLiQuanXianSheZhiFace;//权限设置
    public ShiLiJiBaiFaceMdt shiLiJiBaiFace;
    public ShiLiJieZhuFaceMdt shiLiJieZhuFace;
    public QianDaoFaceMdt qianDaoFace;//签到
    public QianDaoQueRenFaceMdt qianDaoQueRenFace;//签到确认
    public ShiLiGongGaoXiuGaiFaceMdt shiLiGongGaoXiuGaiFace;//公告修改
    public HeroActiveFateMdt heroActiveFateFace;
    public YouJianFaceMdt youJianFace;//邮箱
    public YouJianChaKanFaceMdt youJianChaKanFaceMdt;//邮箱查看
    public YouJianTanChuangFaceMdt youJianTanCHuangFaceMdt;//邮箱弹窗
    public HeroComposeFaceMdt heroModelShowFace;//英雄合成

    public CreateRoleFaceMdt createRoleFaceMdt;//创建角色
    public FriendBossFaceMdt friendBossFaceMdt;
    public FriendBossSweepFaceMdt friendBossSweepFaceMdt;//好友boss扫荡
    public BossTriggerTipFaceMdt bossTriggerTipMdt;
    public BossFinishFaceMdt bossFinishMdt;

    public HuoDongFaceMdt huoDongFaceMdt;//限时活动

    public KaiFuJiaNianHuaFaceMdt kaiFuJiaNianHuaMdt;
    public DynamicActivitiesFaceMdt dynamicActivitiesMdt;//活动
    public DynamicActivitiesHelpFaceMdt dynamicActivitiesHelpMdt;//帮助
    public JNHMuBiaoJiangLiFaceMdt jnhMuBiaoJiangLiMdt;//目标

    public PlayerChangeNameFaceMdt playerChangeNameFaceMdt;
    public PlayerChangeHeadIconFaceMdt playerChangeHeadIconFaceMdt;//玩家换头像

    public ShiLiSaleFaceMdt shiLiSaleFaceMdt;//移交族长

    public PvpFaceMdt pvpMdt;//发起跨服传国玉玺
    public FightforFaceMdt fightforMdt;//传国玉玺战斗界面
    public OfficeInfoFaceMdt officeInfoMdt;//官职详情
    public MyOfficeFaceMdt myOfficeMdt;//我的官职
    public RecordFaceMdt recordMdt;//传国玉玺 擂台赛记录
    public FFPromotionPopupFaceMdt promotionPopupMdt;//传国玉玺职位提示
    public FightforFinishFaceMdt fightforFinishMdt;//传国玉玺 战斗结束

    public ShiliFubenFaceMdt shiliFubenFaceMdt;//势力副本
    public ShiliBossHurtChartsFaceMdt shiliBossHurtChartsFaceMdt;//势力副本 排行榜
    public ShiliFubenInfoFaceMdt shiliFubenInfoFaceMdt;//势力副本 详细信息
    public ShiliFuBenResetFaceMdt shiliFuBenResetFaceMdt;//势力副本 重置
    public JiangLiNeiRongFaceMdt jiangLiNeiRongFaceMdt;//富豪榜 查看奖励内容

    public TeamReinInfoFaceMdt teamReinInfoFaceMdt;//队伍搭配信息
    public RewardChoiceFaceMdt rewardChoiceFaceMdt;//奖励选择面板

    public CampFightMainFaceMdt campFightMainMdt;//立争天下主软件
    public CampFightFinishFaceMdt campFightFinishMdt;//立争天下 空城结束界面
    public CampFightRewardsFaceMdt campFightRewardsMdt;//立争天下 空城结束界面 奖励
    public CampFightRankingFaceMdt campFightRankingMdt;//立争天下 空城结束界面 排行榜
    public CampFightAddAttributeFaceMdt campFightAddAttributeMdt;
    public CampFightLookTeamFaceMdt campFightLookTeamMdt;//立争天下 城池查看队伍
    public CampFightMyFightFaceMdt campFightMyFightMdt;//立争天下 我方战力统计
    public CampFightCityInfoFaceMdt campFightCityInfoMdt;//立争天下 城池详情
    public CampFightSeleteTeamFaceMdt campFightSeleteTeamMdt;//立争天下 查看队伍 查看
    public CampFightTeamInfoFaceMdt campFightTeamInfoMdt;//立争天下 城池详情 查看队伍
    public CampFightSignCityFaceMdt campFightSignCityMdt;
    public CampFightJoinCityFaceMdt campFightJoinCityMdt;//立争天下 城池详情 攻防
    public CampFightingReadyFaceMdt campFightingReadyMdt; //立争天下 战前准备

    public ZhanLiBiPinFaceMdt zhanLiBiPinFaceMdt;//战力比拼
    public WildernessAnswerFaceMdt wildernessAnswerFaceMdt;//战力比拼问答界面

    public XianShiBaoXiangFaceMdt xianShiBaoXiangFaceMdt;//限时宝箱
    public XianShiBaoXiangHelpInfoFaceMdt xianshibaoxiangHelpInfoMdt;//限时宝箱 帮助界面
    public XianShiBaoXiangCardFaceMdt xianshibaoxiangCardMdt;//限时宝箱 拆卡界面
    public XianShiBaoXiangBoxRewardsFaceMdt xianshibaoxiangBoxRewardsMdt;//限时宝箱 拆卡奖励界面

    public CaiShenFaceMdt caiShenFaceMdt;//聚宝盆

    public LoginSeletAreaNewMdt loginSeletAreaNewMdt;//登陆选区
    public BulletinFaceMdt bulletinFaceMdt;//公告

    public AutoShopFaceMdt autoShopFaceMdt;//自动购买

    public AdvertisementFaceMdt advertisementFaceMdt;//广告  

    public ShakeFaceMdt shakeFaceMdt;//摇一摇
    public ShakeRewardShowFaceMdt shakeRewardShowFaceMdt;

    public GameHelperFaceMdt gameHelperMdt;//游戏助手
    public GameSuggestFaceMdt gameSuggestMdt;//游戏建议

    public XiTongQiangHongBaoFaceMdt xiTongQiangHongBaoMdt;//系统红包
    public GodEquipFaceMdt godEquipFaceMdt;//哈哈圣器
    public HeroStarTrainFaceMdt heroStarTrainMdt;//将星培养
    public HeroStarArtificeFaceMdt heroStarArtificeMdt;//将星工艺
    public HeroStarTrainAttFaceMdt heroStarTrainAttMdt;//培养属性界面


    public GodEquipAwakenInfoMdt godEquipAwakenInfoMdt; //圣器觉醒详情界面

    public BiaocheMainFaceMdt biaocheMainMdt;  //镖车主界面
    public BiaocheMyInfoFaceMdt biaocheMyInofMdt;  //我的镖车信息面板
    public BiaocheTransportFaceMdt biaocheTransportMdt;  //出镖
    public BiaocheRobFaceMdt biaocheRobMdt;//劫镖
    public BiaocheRewardsFaceMdt biaocheRewardsMdt;//镖车奖励
    public BiaocheFinishFaceMdt biaocheFinishMdt;

    public LuckyDrawFaceMdt luckyDrawFaceMdt;  //幸运抽卡
    public LuckyBigDrawFaceMdt luckyBigDrawFaceMdt;//幸运抽卡（十连抽）
    public LuckyDrawRewardFaceMdt luckyDrawRewardFaceMdt; //幸运抽卡抽卡奖励界面
    public CardPreviewFaceMdt cardPreviewFaceMdt;  //幸运抽卡预览
    public PrayPreviewFaceMdt prayPreviewFaceMdt;  //幸运祈愿预览
    public KingInvestmentFaceMdt kingInvestmentFaceMdt;   //筹码投资
    public OpenEggMainMdtFace openEggMainMdt;
    public OpenEggSeleteTypeMdtFace openEggSeleteTypeMdt;

    public HeroZhanhunWindow heroZhanhunMdt; // 英雄战魂培养弹窗（展示墙）

    public RaidersTurntableFaceMdt raidersTurntableFaceMdt;
    public IntegralCircleDrawFaceMdt integralCircleDrawMdt;
    public IntegralExchangeFaceMdt integralExchangeMdt;
    public ExchangeBuyFaceMdt exchangeBuyMdt;
    public IntegralBoxRewardMdt integralBoxRewardMdt;
    public RewardsDrawFaceMdt rewardsDrawFaceMdt;

    public GemstoneInfoFaceMdt gemstoneInfoFaceMdt;//宝石界面
    public GemstoneComposeFaceMdt gemstoneComposeFaceMdt;//宝石合成界面

    public HolidayActivityFaceMdt holidayActivityFaceMdt;

    public CameraShotFaceMdt cameraShotFaceMdt;//拍照
    public PetListFaceMdt petListMdt;//坐骑列表
    public PetSeleteWearListFaceMdt petSeleteWearListMdt;//坐骑上阵
    public PetUpgrowFaceMdt petUpgrowMdt;//坐骑升级
    public PetUpStarWindow petUpstarWindowMdt;//坐骑升星
    public PetComposeFaceMdt petComposeMdt;//坐骑合成
    public PetLookInfoFaceMdt petLookInfoMdt;//坐骑查看信息
    public PetPreviewFaceMdt petPreviewMdt;//坐骑预览

    public MoneyTreeFaceMdt moneyTreeFaceMdt;// 摇钱树
    public MoneytreeExchangeFaceMdt moneytreeExchangeMdt;// 摇钱树兑换
    public ActivityExchangeFaceMdt activityExchangeFaceMdt;

    public EquipGemMasterFaceMdt equipGemMasterFaceMdt;  //宝石大师
    public AchievementFaceMdt achievementFaceMdt; //成就界面
    public EquipUpgradeFaceMdt equipUpgradeFaceMdt;  //装备升级界面

    public TotemFaceMdt totemFaceMdt;//神符界面
    public RuneLevelUpFaceMdt runeLevelUpMdt;//神符等级界面 升级
    public RuneShopFaceMdt runeShopMdt;//神符等级界面 响应商家
    public RuneResolveFaceMdt runeResolveMdt;//神符等级界面 分解
    public TotemGrowUpFaceMdt totemGrowUpMdt;//神符 进阶成长
    public GemMapFaceMdt gemMapFaceMdt; //宝石收集图
    public GemMapOnClickFaceMdt gemMapOnClickFaceMdt; //宝石收集图 要求界面
    public LimitTimePreFaceMdt limitTimePreFaceMdt;//限时购物

    public HeroAwakenFaceMdt heroAwakenFaceMdt;//英雄事件

    public GoldBodyMainFaceMdt goldBodyMainFaceMdt;//金身法相主界面
    public GoldBodyRoomFaceMdt goldBodyRoomFaceMdt;//金身法相主界面 英雄详情
    public GoldBodyHeroInfoFaceMdt goldBodyHeroInfoFaceMdt;//金身法相主界面 成长加成详情
    public GoldBodyBuyFaceMdt goldBodyBuyFaceMdt;//金身法相主界面 是否消耗
    public GoldBodySureFaceMdt goldBodySureFaceMdt;//金身法相主界面 购买成功

    public CrossCityWarFaceMdt crossCityWarFaceMdt;//跨服攻城主界面
    public CrossCityWarInfoFaceMdt crossCityWarInfoFaceMdt;//跨服攻城战况界面
    public CrossCityWarRankFaceMdt crossCityWarRankFaceMdt;//跨服攻城排行榜界面
    public CrossCityWarFightingFaceMdt crossCityWarFightingFaceMdt;//跨服攻城战斗界面
    public CrossCityWarEmbattleFaceMdt crossCityWarEmbattleFaceMdt;//跨服攻城攻城编队界面
    public CrossRankFaceMdt crossRankFaceMdt;//排行榜主界面

    public CommonBoxRewardsFaceMdt commonBoxRewardsFaceMdt; // 通用开宝箱界面
    public CommonFloatTipsFaceMdt commonFloatTipsFaceMdt; // 通用飘字提示界面
    public CommonPreviewFaceMdt commonPreviewFaceMdt; //通用预览界面
    public CommonSelectTypeFaceMdt commonSelectTypeFaceMdt; //通用选项界面

    public UserAgreementsFaceMdt userAgreementsFaceMdt;//用户协议

    public SecretTreasureFaceMdt secretTreasureFaceMdt;//渡厄秘藏

    public LimitLvBuyingFaceMdt limitLvBuyingFaceMdt;//渡厄秘藏 超值购买礼包

    public GoldX5FaceMdt goldX5FaceMdt;//金条抽奖
    public GoldX5SureFaceMdt goldX5SureFaceMdt;//金条抽奖是否消耗弹窗

    public HeroFlyUpFaceMdt heroFlyUpFaceMdt;//英雄飞升
    public HeroFlyUpInfoFaceMdt heroFlyUpInfoFaceMdt;//英雄飞升选择主界面

    public StopBulletinFaceMdt stopBulletinFaceMdt;//停服公告

    public PetAdventureMainFaceMdt petAdventureMainFaceMdt;//宠物历练
    public PetAdvSureFaceMdt petAdvSureFaceMdt;//根据参数开启倒计时
    public SelectPetFaceMdt selectPetFaceMdt;//宠物历练 出战界面
    public PetLogFaceMdt petLogFaceMdt;//宠物历练 出战记录界面

    public HeroFlyQueRenFaceMdt heroFlyQueRenFaceMdt;//英雄飞升 确认弹簧
    public HeroFlyDetalInfoFaceMdt heroFlyDetalInfoFaceMdt;//英雄飞升 查看详情

    public GodWillTreasureFaceMdt godWillTreasureFaceMdt;//神将宝物界面
    public GodWillTaskFaceMdt godWillTaskFaceMdt;//神将任务界面

    public NationalMainFaceMdt nationalMainFaceMdt;//国家福利界面
    public NationalTaskFaceMdt nationalTaskFaceMdt;//国家福利 任务界面
    public NationalBoxFaceMdt nationalBoxFaceMdt;//国家福利 宝箱界面 
    public RedEnvelopesFaceMdt redEnvelopesFaceMdt;//红包
    public ReceiveFaceMdt receiveFaceMdt;//领取红包

    public CrossBossMainFaceMdt crossBossMainFaceMdt;//跨服战神
    public CrossBossBattleFaceMdt crossBossBattleFaceMdt;//战斗胜败记录界面
    public CrossBossInspireFaceMdt crossBossInspireFaceMdt;//跨服战神鼓舞预览
    public CrossBossWarPaperFaceMdt crossBossWarPaperFaceMdt;//跨服战神战报
    public CrossBossBattleResultsFaceMdt crossBossBattleResultsFaceMdt;//跨服战神战斗结算
    public CrossBossLiveFaceMdt crossBossLiveFaceMdt;//跨服战神直播界面
    public CrossBossReadyFaceMdt crossBossReadyFaceMdt;//跨服战神战前准备界面
    public CrossBossRankFaceMdt crossBossRankFaceMdt;//跨服战神排行榜界面

    public SureAgainFaceMdt sureAgainFaceMdt;//双倍充值再次确认

    public RechargeRankFaceMdt rechargeRankFaceMdt;//充值排行榜
    public ConsumptionRankFaceMdt consumptionRankFaceMdt;//消费排行榜

    public GrabInServerBackMdt grabInServerBackMdt;//本服抢宝主界面

    public HandBookFaceMdt handBookFaceMdt;//图鉴
    public HandBookActiveFaceMdt handBookActiveFaceMdt;//图鉴 激活界面
    public HallowsForgingFaceMdt hallowsForgingFaceMdt;//神兵铸造主界面
    public SoulJadeInfoFaceMdt soulJadeInfoFaceMdt;//神兵铸造主界面 魂玉详情
    public HallowsForgingMasterFaceMdt hallowsForgingMasterFaceMdt;//神兵铸造主界面 铸造大师
    public ForgingHallowsSuccessFaceMdt forgingHallowsSuccessFaceMdt;//铸造成功界面

    public GveEntranceFaceMdt gveEntranceFaceMdt;//团队战入口界面
    public GveCreatTeamFaceMdt gveCreatTeamFaceMdt;//团队战创建队伍界面
    public GveAuditFaceMdt gveAuditFaceMdt;//入队申请列表界面
    public GveReqJionTeamFaceMdt gveReqJionTeamFaceMdt;//请求加入队伍列表界面
    public GveInvitationFriendFaceMdt gveInvitationFriendFaceMdt;//邀请道友列表
    public GveInvitationTipsFaceMdt gveInvitationTipsFaceMdt;//邀请道友提示
    public GveRoomFaceMdt gveRoomFaceMdt;//团队战战前准备界面
    public GveFightingRoomFaceMdt gveFightingRoomFaceMdt;//团队战战斗界面
    public CrossBossGiftFaceMdt crossBossGiftFaceMdt;//跨服战神战斗连胜礼包界面
    public GveTweenFaceMdt gveTweenFaceMdt;//团队战动画界面
    public UnionTodayInfoFaceMdt unionTodayInfoFaceMdt;//势力预告
    public DigTreasureFaceMdt digTreasureFaceMdt;//掘地寻宝
    public NewServerRankFaceMdt newServerRankFaceMdt;//新服排行榜
    public ChargeMallFaceMdt chargeMallFaceMdt;//充值商城

    public Pet_TrainingFaceMdt petTrainingFaceMdt;// 坐骑培养
    public PetAwakenWindow petAwakenWindow;// 坐骑觉醒

    public LevelSpecialFaceMdt levelSpecialFaceMdt;    //等级特惠
    public NewHolidayPackFaceMdt newHolidayPackFaceMdt;    //节日礼包
    public CheapPackFaceMdt cheapPackFaceMdt;    //跨服捡漏礼包
    public Pet_TalentLookFaceMdt petTalentLookFaceMdt;  //坐骑属性查看

    public ReturnGiftsFaceMdt returnGiftsFaceMdt;//回归礼包
    public CheckInGiftGivingFaceMdt checkInGiftGivingFaceMdt;//连续签到礼包
    public CheckInGiftDialogFaceMdt checkInGiftDialogFaceMdt; //连续签到礼包未达到条件的弹窗

    public GodEquipAdvancedMdt godEquipAdvancedMdt;//哈哈进阶界面初始界面
    public GodGemsSynthesisFaceMdt godGemsSynthesisFaceMdt;//英灵宝石合成界面初始界面
    public GodGemsInfoMdt godGemsInfoMdt;//异兽详细信息界面
    public GodGemsMasterMdt godGemsMasterMdt;//异兽大师界面
    public GodEquipAdvancedWindow godEquipAdvancedWindow;//哈哈进阶弹窗
    public GodEquipUpStarWindow godEquipUpStarWindow;//哈哈升星

    public GodGemTotalMdt godGemTotalMdt;//哈哈宝石汇总界面
    public GiveAwaySSSFaceMdt giveAwaySSSFaceMdt;//赠送精灵界面

    public HaremMainMdt haremMainMdt;//美人主界面
    public HaremBeautyMainMdt haremBeautyMainMdt;//美人详细信息主界面
    public HaremBeautyInfoMdt haremBeautyInfoMdt;//羁绊详细信息界面
    public HaremBeautyTitleMdt haremBeautyTitleMdt;//头像详细信息界面
    public HaremUpStarMdt haremUpStarMdt;//升星弹窗界面
    public HaremSnatchBeautyFaceMdt haremSnatchBeautyFaceMdt;//争艳赛界面

    public NewFirstRechargeMdt newFirstRechargeMdt;//新首冲界面

    public ArmsCourtFaceMdt armsCourtFaceMdt;//帅府兵法
    public ArmsCourtTrainMdt armsCourtTrainMdt;//特训

    public HaremBossWinFaceMdt haremBossWinFaceMdt;//歌姬胜利结算界面

    public StarQuestMdt starQuestMdt;//幸运抽奖转盘

    public BiaocheArmsBookFaceMdt biaocheArmsBookFaceMdt;//兵法书合成界面
    public CertificationMdt certificationMdt;//实名认证

    public PeakTrialFaceMdt peakTrialFaceMdt;//巅峰竞技主界面
    public PeakTrialReadyFaceMdt peakTrialReadyFaceMdt;//巅峰竞技赛况界面
    public PeakTrialEmbattleFaceMdt peakTrialEmbattleFaceMdt;//巅峰竞技阵型选择界面

    public ExploreLandFaceMdt exploreLandFaceMdt;//行商奇遇记
    public ExploreLandInfoFaceMdt exploreLandInfoFaceMdt;//行商奇遇记
    public ExploreLandBuyActionFaceMdt exploreLandBuyActionFaceMdt;//行商奇遇记 购买行动力
    public ExploreLandGiftFaceMdt exploreLandGiftFaceMdt;//行商奇遇记 奖励日志
    public ExploreLandUpFaceMdt exploreLandUpFaceMdt;//行商奇遇记
    public ExploreLandEventFaceMdt exploreLandEventFaceMdt;//行商奇遇记 事件面板
    public ExploreLandThiefFaceMdt exploreLandThiefFaceMdt;//行商奇遇记 强盗面板

    public QuickSweepFaceMdt quickSweepFaceMdt;//快速扫荡主界面
    public QuickSweepGveSelFaceMdt quickSweepGveSelFaceMdt;//快速扫荡团队战选择几队面板 
    public HallowsSlimSuccesFaceMdt hallowsSlimSuccesFaceMdt;//神服强化成功提示

    public OfficeSystemFaceMdt officeSystemFaceMdt; //官职体系主界面
    public OfficeHeroSelectFaceMdt officeHeroSelectFaceMdt;//官职英雄选择
    public OfficeLevelUpSuccessFaceMdt officeLevelUpSuccessFaceMdt;//官职晋升成功界面

    public DrumSystemFaceMdt drumSystemFaceMdt;//鼓舞系统主界面
    public DrumBuyFaceMdt drumBuyFaceMdt;//购买界面
    public ActiveDrumSuccessFaceMdt activeDrumSuccessFaceMdt;//激活成功界面

    public OfficeUnLockSuccessFaceMdt officeUnLockSuccessFaceMdt;// 解锁成功界面

    public ChatSmallFaceMdt chatSmallFaceMdt;//小聊天界面

    public ChatSetFaceMdt chatSetFaceMdt;

    public WorldShoutFaceMdt worldShoutFaceMdt;//世界喊话
    public LoyaltySoulBackPackFaceMdt loyaltySoulBackPackFaceMdt;
    public LoyaltySoulInfoFaceMdt loyaltySoulInfoFaceMdt;
    public LoyaltySoulSelectFaceMdt loyaltySoulSelectFaceMdt;
    public LoyaltySoulRewardSelectFaceMdt loyaltySoulRewardSelectFaceMdt;
    public CrossArena5V5FaceMdt crossArena5V5FaceMdt; //跨服五对五主界面
    public CrossArena5V5RankFaceMdt crossArena5V5RankFaceMdt; //跨服五对五排行榜
    public CrossArena5V5EmbattleFaceMdt crossArena5V5EmbattleFaceMdt; //跨服五对五编队界面
    public CrossArena5V5EntryFaceMdt crossArena5V5EntryFaceMdt; //跨服五对5个人报名界面
    public CrossArena5V5FightingFaceMdt crossArena5V5FightingFaceMdt; //跨服五对五战斗界面
    public CrossArena5V5FightRecordFaceMdt crossArena5V5FightRecordFaceMdt; //跨服五对五战报界面
    public CrossArena5V5HelpFaceMdt crossArena5V5HelpFaceMdt;
    public CrossArena5V5SweepFaceMdt crossArena5V5SweepFaceMdt; //跨服五对五扫荡界面
    public WuShengTreasureFaceMdt wuShengTreasureFaceMdt;
    public ActivityExchangeChoiceFaceMdt activityExchangeChoiceFaceMdt;
    public CardAdsUIFaceMdt cardAdsUIFaceMdt;
    #endregion
    /// <summary>
    /// Calls InitSceneOpen before anything else, so loginMdt, tileFaceMdt, mainFaceMdt and
    /// loadingWhirlMdt are never null after construction. If this call is removed, OpenLogin would
    /// read uiData from a null reference and throw a NullReferenceException.
    /// </summary>
    public FaceCenter()
    {
        InitSceneOpen();
    }
    // 初始化模块打开窗口 需注意窗口的打开方式（Open/FloatTips/Queue...）

    public void InitSceneOpen()
    {
        // Each line both creates the mediator, stores it in its field and passes the same instance
        // to RegisterSceneOpen, because the assignment expression yields the assigned value. If
        // InitSceneOpen runs again, fresh instances replace the stored ones and are registered a
        // second time under the same keys; what the manager does with a repeated key is decided by
        // the manager.
        ALDAREX.UIMgr.RegisterSceneOpen("MainUI", tileFaceMdt = new UITileFaceMdt());
        // Uses the same "MainUI" key as the previous line, so this scene key has two mediators
        // registered with it, in the order tile face first, then main face.
        ALDAREX.UIMgr.RegisterSceneOpen("MainUI", mainFaceMdt = new MainFaceMdt());
        // Registered under "Login", a different key from the main UI; OpenLogin later opens this
        // instance directly by its uiData, not by the scene key.
        ALDAREX.UIMgr.RegisterSceneOpen("Login", loginMdt = new Login());
        // The loading whirl mediator gets its own "LoadingWhirlUI" key and, like the three above,
        // exists from construction, whereas the lazily built mediators below are only passed to
        // Register.
        ALDAREX.UIMgr.RegisterSceneOpen("LoadingWhirlUI", loadingWhirlMdt = new LoadingWhirlFaceMdt());
    }

    /// <summary>
    /// 打开登录界面
    /// </summary>
    public void OpenLogin()
    {
        // No null check is done, unlike the lazily opened windows below; the method relies on
        // loginMdt having been set by the constructor and left non-null.
        ALDAREX.UIMgr.Open(loginMdt.uiData);
    }

    /// <summary>
    /// 打开提示界面
    /// </summary>
    /// <param name="eventName">payEvent event name</param>
    /// <param name="title"></param>
    public void OpenPaySelect(string eventName, string title)
    {
        // Lazy creation: on the first call the field is null, so the mediator is built and
        // registered once; on later calls this branch is skipped and the same instance is opened
        // again.
        if (paySelectMdt == null)
        {
            // Registration uses Register, not RegisterSceneOpen, so this window is added to the
            // manager with no scene key, and only at the moment it is first needed.
            ALDAREX.UIMgr.Register(paySelectMdt = new PaySelectMdt());
        }
        // The data array is built fresh on every call and always holds eventName at index 0 and
        // title at index 1; swapping the two arguments swaps what SetData gets at each index. For
        // example, OpenPaySelect("pay", "Top up") first creates and registers the mediator, then
        // passes { "pay", "Top up" }; a later OpenPaySelect("gift", "Gift") skips creation and
        // passes { "gift", "Gift" } to the same instance.
        paySelectMdt.SetData(new object[] { eventName, title });
        // Open comes after SetData, so the window is opened with the arguments of this call and
        // not with those of an earlier call.
        ALDAREX.UIMgr.Open(paySelectMdt.uiData);
    }


    /// <summary>
    /// 打开GM界面
    /// </summary>
    public void OpenGM()
    {
        // The whole body depends on ShowError.isShow; when it is false the method returns without
        // creating, registering or opening anything, so gmMdt stays in whatever state it had.
        if (ShowError.isShow)
        {
            // Only the first call made while the flag is true creates and registers the GM
            // mediator; further calls skip this branch and reopen the stored instance.
            if (gmMdt == null)
            {
                ALDAREX.UIMgr.Register(gmMdt = new GMMdt());
            }
            // Opens with no data passed, unlike OpenPaySelect; whatever state the GM mediator
            // holds from an earlier open is left as it is.
            ALDAREX.UIMgr.Open(gmMdt.uiData);
        }
    }

    /// <summary>
    /// 关闭GM界面
    /// </summary>
    public void CloseGM()
    {
        // Guards against gmMdt still being null, which happens when OpenGM was never called or was
        // only called while ShowError.isShow was false.
        if (gmMdt != null)
        {
            // Closes by the same uiData object that OpenGM opened, so the mediator instance must
            // not be replaced between the open and the close.
            ALDAREX.UIMgr.Close(gmMdt.uiData);
        }
    }

    /// <summary>
    /// 打开伺服资源界面
    /// </summary>
    public void OpenSubAsset()
    {
        // Same lazy pattern as the other windows: the first call builds and registers the
        // mediator, and later calls reuse it.
        if (subAssetMdt == null)
        {
            // The assignment inside the Register argument stores the new mediator in subAssetMdt
            // before Register receives it, so the next line can read subAssetMdt.uiData safely.
            ALDAREX.UIMgr.Register(subAssetMdt = new SubAssetMdt());
        }
        // Opens with no data set first; this window gets no arguments through this method.
        ALDAREX.UIMgr.Open(subAssetMdt.uiData);
    }

    /// <summary>
    /// 关闭伺服资源界面
    /// </summary>
    public void CloseSubAsset()
    {
        // Closing before any open leaves the field null, so this check turns the call into a no-op
        // instead of a null dereference.
        if (subAssetMdt != null)
        {
            // Uses the same instance that OpenSubAsset stored, so the close targets the window
            // that was opened.
            ALDAREX.UIMgr.Close(subAssetMdt.uiData);
        }
    }
    /// <summary>
    /// Opens the super gift window with the same create-once, register-once pattern; there is no
    /// matching close method here, and no data is passed before opening.
    /// </summary>
    public void OpenSuperGift()
    {
        // On the first call the field is null, so the mediator is built and registered; any later
        // call skips straight to Open with the stored instance.
        if (superGiftMdt == null)
        {
            ALDAREX.UIMgr.Register(superGiftMdt = new SuperGiftMdt());
        }
        // Reads uiData from the field that the branch above guarantees is non-null, unless outside
        // code set it back to null between the check and this line.
        ALDAREX.UIMgr.Open(superGiftMdt.uiData);
    }
}
