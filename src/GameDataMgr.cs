

/// <summary>
/// Holds one instance of every game data class as a public field and serves as the single access
/// point for per-feature data. Init creates a fresh instance for every field, and for two of them
/// it also calls their own init method right after construction. Until Init runs, every field is
/// null. Clear gives only two members their teardown calls and leaves every field assigned, so the
/// rest keep their state until the next Init replaces them. Init therefore has to run before Clear
/// and before any field is used.
/// </summary>
public class GameDataMgr
{
    /// <summary>
    /// These are plain public references with no guard. Code that reads one before Init gets null,
    /// and a second Init swaps in a new object, so any reference a caller kept still points at the
    /// old one.
    /// </summary>
    public LoginData loginData;
    public PlayerData playerData;
    public GuideData guideData;
    public PropData propData;
    public HeroData heroData;
    public EquipData equipData;
    public MaxLevelData maxLevelData;
    /// <summary>
    /// The field is named levelData but typed LevelDate; Init fills it with a new LevelDate.
    /// </summary>
    public LevelDate levelData;
    public ArenaData arenaData;
    public ArenaInterServiceData arenaInterServiceData;
    public GrabInterServiceData grabInterServiceData;
    public FunctionData functionData;
    public DialogData dialogData;
    public GetwayPanelData getwayData;
    public TaskData taskData;
    public PlayerHeadData playerheadData;
    public FaceGotoData faceGotoData;
    public BoxRewardsData boxRewardData;
    public EmbattleData embattleData;
    public RecoveryData recoveryData;
    public RobData robData;
    public KruunuData kruunuData;
    public MingGeData mingGeData;
    public HelpUIData helpData;
    public ExchangeUIData exchangeData;
    public ShopData shopData;
    public TeamUIData teamData;
    public BuddyData buddyData;
    public WinUIData winData;
    public VipData vipData;
    public CardData cardData;
    public TopData topData;
    public LiaoTianData liaoTianData;
    public WanJiaXinXiData wanJiaXinXiData;
    public ShiLiData shiLiData;
    public ShiLiHongBaoData shiLiHongBaoData;
    public QianDaoData qianDaoData;
    public YouJianData youJianData;
    public BossData bossData;
    public HallOfFameData hallOfFameData;
    public KaiFuJiaNianHuaData kaiFuJiaNianHuaData;
    /// <summary>
    /// 势力副本数据
    /// </summary>
    public ShiliFubenData shiliFubenData;
    public FightForData fightforData;
    public CampFightData campFightData;
    public ZhanLiBiPinData zhanLiBiPinData;
    public CaiShenData caiShenData;
    public ProvingGroundsData provingGroundsData;
    public PeakTrialData peakTrialData;
    public ExploreLandData exploreLandData;
    public QuickSweepData quickSweepData;
    public DynamicActivitiesData dynamicActivitiesData;
    public RecommendTeamData recommendTeamData;
    public ShakeData shakeData;
    public GodEquipData godEquipData;
    public HeroStarTrainData heroStarTrainData;
    public BiaocheData biaocheData;
    public LuckyDrawData luckyDrawData;
    public OpenEggData openEggData;
    public KingInvestmentData kingInvestmentData;
    public RaidersTurntableData raidersTurntableData;
    public IntegralCircleDrawData integralCircleDrawData;
    public MainUIFunctionData mainUIFunctionData;
    public PetsData petsData;
    public ActivityData activityData;
    public AchievementData achievementData;
    public EquipUpgradeData equipUpgradeData;
    public LimitTimePreData limitTimePreData;
    public TotemData totemData;
    public HallMapData hallMapData;
    public CrossCityWarData crossCityWarData;
    public CrossRankData crossRankData;
    public CommonData commonData;
    public CrossArena5V5Data crossArena5V5Data;
    public RuneShopData runeShopData;
    public WuShengTreasureData wuShengTreasureData;
    public LimitLvBuyingData limitLvBuyingData;
    public GoldX5Data goldX5Data;
    public HeroFlyUpData heroFlyUpData;
    public SecretTreasureData secretTreasureData;
    public PetAdventureData petAdventureData;
    public GodWillTreasureData godWillTreasureData;
    public NationalData nationalData;
    public ReviewData reviewData;
    public RedEnvelopesData redEnvelopesData;
    public CrossBossData crossBossData;
    public LuxuryCanaryData luxuryCanaryData;
    public RechargeRankData rechargeRankData;
    public ConsumptionRankData consumptionRankData;
    public HandBookData handBookData;
    public GrabInServerBackData grabInServerBackData;
    public HallowsData hallowsData;
    public LevelSpecialData levelSpecialData;
    public GveData gveData;
    public NewHolidayPackData newHolidayPackData;
    public OfficeSystemData officeSystemData;
    public CheckInGiftGivingData checkInGiftGivingData;
    public DrumSystemData drumSystemData;
    public DigTreasureData digTreasureData;
    public NewServerRankData newServerRankData;
    public ChargeMallData chargeMallData;
    public GiveAwaySSSData giveAwaySSSData;
    public HaremData haremData;
    public OppoEverydaySignData oppoEverydaySignData;
    public NewFirstRechargeData newFirstRechargeData;
    public LoyaltySoulData loyaltySoulData;
    public StarQuestData starQuestData;
    public ArmsCourtData armsCourtData;
    public AppsFlyerData appsFlyerData;
    /// <summary>
    /// Builds a new instance for each field declared above; calling it again discards all earlier
    /// data objects along with their state.
    /// </summary>
    public void Init()
    {
        // Assignments run top to bottom. While any constructor here runs, the fields assigned
        // further down are still null on the first Init, or still the previous instances on a
        // later one. Moving a line changes what an earlier constructor can see.
        reviewData = new ReviewData();
        redEnvelopesData = new RedEnvelopesData();
        loginData = new LoginData();
        levelData = new LevelDate();
        guideData = new GuideData();
        propData = new PropData();
        godEquipData = new GodEquipData();
        heroData = new HeroData();
        playerData = new PlayerData();
        equipData = new EquipData();
        maxLevelData = new MaxLevelData();
        arenaData = new ArenaData();
        arenaInterServiceData = new ArenaInterServiceData();
        grabInterServiceData = new GrabInterServiceData();
        dialogData = new DialogData();
        getwayData = new GetwayPanelData();
        taskData = new TaskData();
        playerheadData = new PlayerHeadData();
        faceGotoData = new FaceGotoData();
        boxRewardData = new BoxRewardsData();
        embattleData = new EmbattleData();
        recoveryData = new RecoveryData();
        robData = new RobData();
        kruunuData = new KruunuData();
        mingGeData = new MingGeData();
        helpData = new HelpUIData();
        exchangeData = new ExchangeUIData();
        shopData = new ShopData();
        teamData = new TeamUIData();
        buddyData = new BuddyData();
        winData = new WinUIData();
        functionData = new FunctionData();
        vipData = new VipData();
        cardData = new CardData();
        hallOfFameData = new HallOfFameData();
        topData = new TopData();
        liaoTianData = new LiaoTianData();
        wanJiaXinXiData = new WanJiaXinXiData();
        shiLiData = new ShiLiData();
        shiLiHongBaoData = new ShiLiHongBaoData();
        qianDaoData = new QianDaoData();
        youJianData = new YouJianData();
        bossData = new BossData();
        shiliFubenData = new ShiliFubenData();
        kaiFuJiaNianHuaData = new KaiFuJiaNianHuaData();
        // kaiFuJiaNianHuaData gets its lowercase init call right after construction. It and
        // zhanLiBiPinData below are the only members set up beyond their constructor here.
        kaiFuJiaNianHuaData.init();
        fightforData = new FightForData();
        zhanLiBiPinData = new ZhanLiBiPinData();
        // Same pattern as above, but through the capitalized Init.
        zhanLiBiPinData.Init();
        campFightData = new CampFightData();
        caiShenData = new CaiShenData();
        dynamicActivitiesData = new DynamicActivitiesData();
        provingGroundsData = new ProvingGroundsData();
        peakTrialData = new PeakTrialData();
        exploreLandData = new ExploreLandData();
        quickSweepData = new QuickSweepData();
        recommendTeamData = new RecommendTeamData();
        shakeData = new ShakeData();
        heroStarTrainData = new HeroStarTrainData();
        biaocheData = new BiaocheData();
        luckyDrawData = new LuckyDrawData();
        openEggData = new OpenEggData();
        kingInvestmentData = new KingInvestmentData();
        raidersTurntableData = new RaidersTurntableData();
        integralCircleDrawData = new IntegralCircleDrawData();
        mainUIFunctionData = new MainUIFunctionData();
        petsData = new PetsData();
        activityData = new ActivityData();
        achievementData = new AchievementData();
        equipUpgradeData = new EquipUpgradeData();
        limitTimePreData = new LimitTimePreData();
        totemData = new TotemData();
        hallMapData = new HallMapData();
        crossCityWarData = new CrossCityWarData();
        crossRankData = new CrossRankData();
        commonData = new CommonData();
        crossArena5V5Data = new CrossArena5V5Data();
        runeShopData = new RuneShopData();
        wuShengTreasureData = new WuShengTreasureData();
        limitLvBuyingData = new LimitLvBuyingData();
        goldX5Data = new GoldX5Data();
        heroFlyUpData = new HeroFlyUpData();
        secretTreasureData = new SecretTreasureData();
        petAdventureData = new PetAdventureData();
        godWillTreasureData = new GodWillTreasureData();
        nationalData = new NationalData();
        luxuryCanaryData = new LuxuryCanaryData();
        crossBossData = new CrossBossData();
        rechargeRankData = new RechargeRankData();
        consumptionRankData = new ConsumptionRankData();
        handBookData = new HandBookData();
        grabInServerBackData = new GrabInServerBackData();
        hallowsData = new HallowsData();
        levelSpecialData = new LevelSpecialData();
        gveData = new GveData();
        newHolidayPackData = new NewHolidayPackData();
        officeSystemData = new OfficeSystemData();
        checkInGiftGivingData = new CheckInGiftGivingData();
        drumSystemData = new DrumSystemData();
        digTreasureData = new DigTreasureData();
        newServerRankData = new NewServerRankData();
        chargeMallData = new ChargeMallData();
        giveAwaySSSData = new GiveAwaySSSData();
        haremData = new HaremData();
        oppoEverydaySignData = new OppoEverydaySignData();
        newFirstRechargeData = new NewFirstRechargeData();
        loyaltySoulData = new LoyaltySoulData();
        starQuestData = new StarQuestData();
        armsCourtData = new ArmsCourtData();
        // luxuryCanaryData is assigned a second time here, so the field ends up holding this
        // instance and the one built earlier in Init is dropped.
        luxuryCanaryData = new LuxuryCanaryData();
        // appsFlyerData is built last, so every other field is already assigned when its
        // constructor runs.
        appsFlyerData =  new AppsFlyerData();

    }

    /// <summary>
    /// Runs teardown for crossBossData and gveData only. The fields are not nulled, so every data
    /// member keeps its object until the next Init. Init must have run first, or these member calls
    /// hit null.
    /// </summary>
    public void Clear() 
    {
        crossBossData.Clear();
        // gveData is torn down through its OnLogout method rather than a Clear method.
        gveData.OnLogout();
    }
    
}
