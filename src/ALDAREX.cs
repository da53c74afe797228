/*
 * Holds one lazily created set of game managers and exposes each through a static property, so
 * callers reach them as ALDAREX.X without passing references around. The first read of any
 * property builds the single ALDAREX instance and runs Init, which constructs every manager in a
 * fixed order. Logout walks those same properties to clear per-player state: it logs out the
 * JsClient, resets the guide, level, combat info and notification managers, resets or clears the
 * many data sets held by GameDataMgr, and tears down UI through UIMgr.
 */
using UnityEngine;
using UI;

public sealed class ALDAREX
{
    /// <summary>
    /// Single shared instance; it stays null until the first read of zmg.
    /// </summary>
    static ALDAREX _zmg;
    FaceCenter faceCenter;
    UIMgr uiMgr;
    GameDataMgr gameDataMgr;
    ShowAnimMgr showAnimMgr;
    LoadingWhirlMgr loadingWhirlMgr;
    LevelMgr levelMgr;
    MsgCodeMgr msgCodeMgr;
    PlotManager plotMgr;
    DailyTurntableMgr dailyTurntableMgr;
    MiscMgr miscMgr;
    GuideMgr guideMgr;
    NotifyMgr notifyMgr;
    WildernessAdventureMgr wildernessAdventureMgr;
    SubAssetJSMgr subAssetJSMgr;
    CombatInfoMgr combatInfoMgr;
    TimeNotifyMgr timeNotifyMgr;
    MsgRequestManage msgRequestMgr;
    JSSDKMgr jsSDKMgr;
    CombatJSMgr combatJSMgr;
    JSTextMgr jsTextMgr;
    JSActionTimerMgr jsActionTimerMgr;

    /// <summary>
    /// Assigns _zmg before calling Init, so a manager constructor that reads ALDAREX during Init
    /// gets this same instance instead of starting a second one; it sees only the fields assigned
    /// so far, and managers created later in Init still read as null at that moment.
    /// </summary>
    static ALDAREX zmg
    {
        get
        {
            if (_zmg == null)
            {
                _zmg = new ALDAREX();
                _zmg.Init();
            }
            return _zmg;
        }
    }

    /// <summary>
    /// Each accessor goes through zmg, so the first access to any of them constructs all managers,
    /// and later accesses return the same objects.
    /// </summary>
    public static FaceCenter FaceCenter { get { return zmg.faceCenter; } }
    public static UIMgr UIMgr { get { return zmg.uiMgr; } }
    public static GameDataMgr GameDataMgr { get { return zmg.gameDataMgr; } }
    public static ShowAnimMgr ShowAnimMgr { get { return zmg.showAnimMgr; } }
    public static LoadingWhirlMgr LoadingWhirlMgr { get { return zmg.loadingWhirlMgr; } }
    public static LevelMgr LevelMgr { get { return zmg.levelMgr; } }
    public static MsgCodeMgr MsgCodeMgr { get { return zmg.msgCodeMgr; } }
    public static PlotManager PlotMgr { get { return zmg.plotMgr; } }
    public static DailyTurntableMgr DailyTurntableMgr { get { return zmg.dailyTurntableMgr; } }
    public static MiscMgr MiscMgr { get { return zmg.miscMgr; } }
    public static GuideMgr GuideMgr { get { return zmg.guideMgr; } }
    public static NotifyMgr NotifyMgr { get { return zmg.notifyMgr; } }
    public static WildernessAdventureMgr WildernessAdventureMgr { get { return zmg.wildernessAdventureMgr; } }
    public static SubAssetJSMgr SubAssetJSMgr { get { return zmg.subAssetJSMgr; } }
    public static CombatInfoMgr CombatInfoMgr { get { return zmg.combatInfoMgr; } }
    public static TimeNotifyMgr TimeNotifyMgr { get { return zmg.timeNotifyMgr; } }
    public static MsgRequestManage MsgRequestMgr { get { return zmg.msgRequestMgr; } }
    public static JSSDKMgr JSSDKMgr { get { return zmg.jsSDKMgr; } }
    public static JSActionTimerMgr JSActionTimerMgr { get { return zmg.jsActionTimerMgr; } }
    public static CombatJSMgr CombatJSMgr { get { return zmg.combatJSMgr; } }
    public static JSTextMgr JSTextMgr { get { return zmg.jsTextMgr; } }

    /// <summary>
    /// Set at the very start of Init, before any manager is built, so a second call to Init returns
    /// at once.
    /// </summary>
    bool isInit;

    /// <summary>
    /// Reading zmg forces the lazy construction and Init of every manager; the assignment leaves
    /// isInit unchanged.
    /// </summary>
    public static void Init(bool b) { zmg.isInit = zmg.isInit; }
    private void Init()
    {
        if (isInit)
            return;
        isInit = true;
        // GameDataMgr is created and initialised first; managers built after it may read data
        // through ALDAREX.GameDataMgr.
        gameDataMgr = new GameDataMgr();
        gameDataMgr.Init();

        uiMgr = new UIMgr();
        faceCenter = new FaceCenter();
        showAnimMgr = new ShowAnimMgr();
        loadingWhirlMgr = new LoadingWhirlMgr();
        // GameDataMgr and LevelMgr are the only managers given an explicit Init call here; the
        // others are only constructed.
        levelMgr = new LevelMgr();
        levelMgr.Init();
        msgCodeMgr = new MsgCodeMgr();
        plotMgr = new PlotManager();
        dailyTurntableMgr = new DailyTurntableMgr();
        miscMgr = new MiscMgr();
        guideMgr = new GuideMgr();
        notifyMgr = new NotifyMgr();
        wildernessAdventureMgr = new WildernessAdventureMgr();
        subAssetJSMgr = new SubAssetJSMgr();
        combatInfoMgr = new CombatInfoMgr();
        timeNotifyMgr = new TimeNotifyMgr();
        msgRequestMgr = new MsgRequestManage();
        jsSDKMgr = new JSSDKMgr();
        combatJSMgr = new CombatJSMgr();
        jsTextMgr = new JSTextMgr();
        jsActionTimerMgr = new JSActionTimerMgr();
    }

    /// <summary>
    /// Every reset goes through the static properties, so calling Logout before any other access
    /// first builds every manager and then resets them.
    /// </summary>
    public static void Logout()
    {
        LoadingWhirlMgr.IsReMsgConnection = false;
        JsClient.instance.Logout();
        GuideMgr.Reset();
        LevelMgr.Reset();
        GameDataMgr.playerData.Reste();
        GameDataMgr.heroData.Reset();
        GameDataMgr.propData.Reset();
        GameDataMgr.equipData.Reset();
        GameDataMgr.godEquipData.Reset();
        GameDataMgr.taskData.Reset();
        GameDataMgr.playerheadData.Reset();
        GameDataMgr.vipData.Reset();
        GameDataMgr.buddyData.Reset();
        GameDataMgr.zhanLiBiPinData.Reset();
        GameDataMgr.boxRewardData.Reset();
        GameDataMgr.campFightData.Reste();
        GameDataMgr.heroStarTrainData.Reste();
        GameDataMgr.embattleData.ClearEmbattleList();
        GameDataMgr.arenaData.Reset();
        GameDataMgr.arenaInterServiceData.Reset();
        GameDataMgr.grabInterServiceData.Reset();
        GameDataMgr.provingGroundsData.Reset();
        GameDataMgr.caiShenData.Reset();
        GameDataMgr.provingGroundsData.Reset();
        GameDataMgr.peakTrialData.Reset();
        GameDataMgr.exploreLandData.Reset();
        GameDataMgr.quickSweepData.Reset();
        GameDataMgr.robData.Reset();
        GameDataMgr.topData.Reset();
        GameDataMgr.dynamicActivitiesData.Reset();
        GameDataMgr.luckyDrawData.Reset();
        GameDataMgr.kingInvestmentData.Reset();
        GameDataMgr.hallOfFameData.Reset();
        GameDataMgr.liaoTianData.Reset();
        GameDataMgr.youJianData.Reset();
        GameDataMgr.Clear();
        // CombatInfoMgr.Reset delegates to Clear, which does nothing while a camera shot is
        // running, so floating combat texts shown at that moment survive a logout.
        CombatInfoMgr.Reset();
        UIMgr.Logout();
        UIMgr.ForceDestroy(PanelID.DialogFace);
        Login.isLogout = true;
        NotifyMgr.Reste();
        GameDataMgr.mingGeData.Reset();
        GameDataMgr.biaocheData.Reste();
        GameDataMgr.openEggData.Reste();
        GameDataMgr.raidersTurntableData.Reset();
        GameDataMgr.mainUIFunctionData.Reste();
        GameDataMgr.bossData.Reste();
        GameDataMgr.activityData.Reset();
        GameDataMgr.petsData.Reste();
        GameDataMgr.achievementData.Reset();
        GameDataMgr.equipUpgradeData.Reset();
        GameDataMgr.limitTimePreData.Reset();
        GameDataMgr.integralCircleDrawData.Reset();
        GameDataMgr.shiLiData.Reset();
        GameDataMgr.crossCityWarData.Reset();
        GameDataMgr.crossRankData.Reset();
        GameDataMgr.crossArena5V5Data.Reset();
        GameDataMgr.totemData.Reset();
        GameDataMgr.runeShopData.Reset();
        GameDataMgr.secretTreasureData.Reset();
        GameDataMgr.heroFlyUpData.Reset();
        GameDataMgr.redEnvelopesData.Reste();
        GameDataMgr.embattleData.Reset();
        GameDataMgr.handBookData.Reset();
        GameDataMgr.consumptionRankData.Reset();
        GameDataMgr.grabInServerBackData.Reset();
        GameDataMgr.rechargeRankData.Reset();
        JSTextMgr.Clear();
        GameDataMgr.hallowsData.Reset();
        GameDataMgr.levelSpecialData.Reset();
        GameDataMgr.newHolidayPackData.Reset();
        GameDataMgr.officeSystemData.Reset();
        GameDataMgr.checkInGiftGivingData.Reset();
        GameDataMgr.drumSystemData.Reset();
        GameDataMgr.giveAwaySSSData.Reset();
        GameDataMgr.haremData.Reset();
        GameDataMgr.newFirstRechargeData.Reset();
        GameDataMgr.loyaltySoulData.Reset();
        GameDataMgr.armsCourtData.Reset();

    }
}
