/*
 * Manages one combat level session: it decides whether a checkpoint may be entered, loads it,
 * collects per-hero combat statistics during the fight, and reports the outcome to the server and
 * to the result screens. Entry runs EnterCheckPoint(uint, ...) through mode-specific gate checks,
 * some of which open confirmation dialogs that later resume through CallEnterCheckPoint, which
 * requests the scene and sends the per-mode enter message. During the fight, the handlers
 * registered in Init take over: GAMEINIT loads the checkpoint config into checkPointCfg,
 * functionType and finishPanelType, combat events add up damage, healing and deaths, and GAMEWIN
 * or GAMELOST fill reqFinishData before the result panels and ReqCheckFinish send it. The cached
 * _will_* fields and check carry the chosen target across those dialogs, and every handler after
 * GAMEINIT relies on the config fields it sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using CEvent;

public class LevelMgr
{
    public const string OnEnterCheckPoint_Event = "OnEnterCheckPoint_Event";

    /// <summary>
    /// Set to true by CallEnterCheckPoint just before the scene request. It is cleared only when
    /// that request fails, when EnterCheckPointPVP gets a non-zero code, or by Reset. While it is
    /// true, EnterCheckPoint(uint, ...) refuses new entries.
    /// </summary>
    public bool IsLoading { get; set; }
    /// <summary>
    /// Assigned only by GameInit. GameSpeed, OpenCombatPanel, Lost and the win and loss paths read
    /// it, so they must not run before a GAMEINIT event.
    /// </summary>
    public JSCCheckpointCfg checkPointCfg;
    /// <summary>
    /// A new instance is built for every GAMEINIT. GameWin and Lost then fill in state, stars and
    /// boss data, and ReqCheckFinish sends the whole object to the server.
    /// </summary>
    public ReqChapterFinishData reqFinishData;
    /// <summary>
    /// Besides any server response, GameWin builds a zero-reward result with only the star count
    /// locally for Gve, peak-trial and explore-land checkpoints.
    /// </summary>
    public ResChapterFinishData resFinishData;

    /// <summary>
    /// The three ints below hold raw config values copied by GameInit. Every switch casts them to
    /// FunctionType or FinishPanelType at the point of use, so the enums and the config must agree
    /// numerically.
    /// </summary>
    public int functionType = 0;            // 功能类型
    public int finishPanelType = 0;         // 结算
    public int passType = 0;                // 挑战成功类型

    /// <summary>
    /// Set by GameWin and GameLost. Reset to false by GameInit. The result panels and server
    /// requests read it to choose between win and loss variants.
    /// </summary>
    public bool IsWin = false;

    /// <summary>
    /// The _will_* fields cache the arguments of the last EnterCheckPoint(uint, ...) call.
    /// CallEnterCheckPoint and EnterCheckPointPVP may run later, from a dialog button or a server
    /// reply, and they read these fields instead of parameters.
    /// </summary>
    private uint _will_enter_id;
    private string _will_boss_id;
    private COUNTRY _will_count;
    private OFFICE_NAME _will_office;
    private string _will_office_id;
    private uint _will_campfight_enemy_id;
    private uint _will_campfight_difficulty;
    private string _will_cartId;

    /// <summary>
    /// The checkpoint unit resolved by the last EnterCheckPoint(uint, ...) call.
    /// CallEnterCheckPoint switches on its config. CombatSamping prefers its id and falls back to
    /// reqFinishData when it is null.
    /// </summary>
    private CheckPointUnit check = null;

    #region 游戏速度

    /// <summary>
    /// Without speed-up enabled for the current checkpoint (isSpeedup != 1), this always reads 1.0.
    /// Otherwise it reads the speed saved per player and per functionType, defaulting to 1.0.
    /// </summary>
    public float GameSpeed
    {
        get
        {
            float GameSpeed = 1.0f;
            if (checkPointCfg.isSpeedup == 1)
            {
                // The PlayerPrefs key joins the player ID, "GameSpeed_" and the raw functionType.
                // Each mode therefore keeps its own saved speed, and SetGameSpeed must build
                // exactly the same key.
                GameSpeed = PlayerPrefs.GetFloat(ALDAREX.GameDataMgr.playerData.ID + "GameSpeed_" + functionType, 1.0f);
            }
            return GameSpeed;
        }
        set
        {
            // Assigning any value advances the saved speed one step through SetGameSpeed(true) and
            // reapplies the time scale. The assigned value itself is not read.
            SetGameSpeed(true);
        }
    }

    /// <summary>
    /// Moves the saved speed one step around the cycle 1.0 → 1.25 → 1.5 → 1.0 and saves it. A step
    /// to a higher speed happens only when IsOpenGameSpeed allows it; otherwise the speed falls
    /// back to 1.0. With isAddTimeScale the old "GAMESPEED" time-scale entry is removed before the
    /// change and the new one added afterwards, so the two factors never stack.
    /// </summary>
    public void SetGameSpeed(bool isAddTimeScale = false)
    {
        float GameSpeed = PlayerPrefs.GetFloat(ALDAREX.GameDataMgr.playerData.ID + "GameSpeed_" + functionType, 1.0f);

        if (isAddTimeScale)
            TimeMgr.DelTimeScale(GameSpeed, "GAMESPEED");

        // PaserGameSpeed maps the saved value to a level: 1.25 gives 2, 1.5 gives 3, anything else
        // gives 1. Example: saved 1.25 gives level 2; if IsOpenGameSpeed(2.0f) allows it the new
        // speed is 1.5, otherwise 1.0.
        if (PaserGameSpeed(GameSpeed) == 1.0f)
        {
            if (ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(1.0f) == true)
                GameSpeed = 1.25f;
            else
                GameSpeed = 1.0f;
        }
        else if (PaserGameSpeed(GameSpeed) == 2.0f)
        {
            if (ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(2.0f) == true)
                GameSpeed = 1.50f;
            else
                GameSpeed = 1.0f;
        }
        else if (PaserGameSpeed(GameSpeed) == 3.0f)
        {
            // Level 3 (saved 1.5) always wraps back to 1.0 and checks no unlock.
            GameSpeed = 1.0f;
        }

        if (isAddTimeScale)
            TimeMgr.AddTimeScale(GameSpeed, "GAMESPEED");
        // Saves even when isAddTimeScale is false, so a call without it still advances the stored
        // speed. The new value only takes effect at the next time-scale application.
        PlayerPrefs.SetFloat(ALDAREX.GameDataMgr.playerData.ID + "GameSpeed_" + functionType, GameSpeed);
    }

    #endregion


    List<Action> chapterStartList = new List<Action>();
    List<Action> chapterEndList = new List<Action>();
    /// <summary>
    /// IDs of heroes and monsters that died in the current fight. BattleHeroOrNpcDead fills them
    /// only in PROVING_GROUNDS mode. Both EnterCheckPoint(uint, ...) and ExitCheckPoint clear them.
    /// The same ID may appear twice, which is harmless because they are only searched.
    /// </summary>
    List<uint> heroDeadIdList = new List<uint>();
    List<uint> monsterDeadIdList = new List<uint>();

    public LevelMgr()
    {
        IsLoading = false;
    }

    /// <summary>
    /// Subscribes every event handler in this class. Event names are plain strings, so a sender
    /// must use the exact same text. "REQCHECKFINISH" is also dispatched from Lost, which routes
    /// that path into ReqCheckFinish.
    /// </summary>
    public void Init()
    {
        // 事件
        ZEventCenter.AddEventListener("OPEN_FINISH_PANLE", OpenWinFace);
        ZEventCenter.AddEventListener("REQCHECKFINISH", ReqCheckFinish);

        ZEventCenter.AddEventListener("CLOSE_PlotMgr", ClosePlotMgr);
        ZEventCenter.AddEventListener("OPEN_PlotMgr", OpenPlotMgr);
        ZEventCenter.AddEventListener("DailyTurntableMgr", DailyTurntableMgr);

        // 游戏
        ZEventCenter.AddEventListener("GAMEINIT", GameInit);
        ZEventCenter.AddEventListener("GAMEWIN", GameWin);
        ZEventCenter.AddEventListener("GAMELOST", GameLost);

        // 战斗
        ZEventCenter.AddEventListener("OPENCOMBATPANEL", OpenCombatPanel); // 打开战斗界面

        ZEventCenter.AddEventListener("COMBATHURT", CombatHurt); // 伤害总输出
        ZEventCenter.AddEventListener("COMBATCURE", CombatCure); // 治疗
        ZEventCenter.AddEventListener("COMBATBEHURT", CombatBehurt); // 承受伤害

        ZEventCenter.AddEventListener("BATTLE_HEROORNPC_DEAD", BattleHeroOrNpcDead); // 英雄或NPC死亡
        ZEventCenter.AddEventListener("BATTLE_HEROHPORMP_DATA", SaveHPOrMp); // 英雄或NPC的血量蓝量数值

        // 进入关卡
        ZEventCenter.AddEventListener("EnterCheckPoint", EnterCheckPoint);

        // 战斗信息
        ZEventCenter.AddEventListener("OpenHurtInfo", OpenHurtInfo);
    }

    /// <summary>
    /// arg and arg1 carry newline-separated records of the form id_a_b_c_d for heroes and monsters,
    /// and arg2 carries a bool win flag. Empty records, such as one after a trailing newline, are
    /// skipped. A malformed number makes uint.Parse or int.Parse throw and ends the handler. Modes
    /// other than PROVING_GROUNDS and CROSS_CITY are ignored.
    /// </summary>
    private void SaveHPOrMp(ZEvent ev)
    {
        string[] recordHeros = ev.arg.ToString().Split('\n');
        string[] recordMonsters = ev.arg1.ToString().Split('\n');
        bool isWin = (bool)ev.arg2;
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PROVING_GROUNDS:
                {
                    List<ProvingGroundsHeroRealInfo> heroInfos = ALDAREX.GameDataMgr.provingGroundsData.GetFightingHeros();
                    List<ProvingGroundsMonsterInfo> monsterInfos = ALDAREX.GameDataMgr.provingGroundsData.GetFightingMonsters();

                    // Each hero's record supplies fields 1 and 2 as hpPre and angerPre. Example:
                    // "1001_80_30_5000_200" sets hero 1001 to hpPre 80 and angerPre 30. The loop
                    // below then zeroes any hero in heroDeadIdList, so death wins over a recorded
                    // value.
                    for (int heroIndex = 0; heroIndex < heroInfos.Count; heroIndex++)
                    {
                        for (int i = 0; i < recordHeros.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(recordHeros[i]))
                            {
                                string[] info = recordHeros[i].Split('_');
                                uint id = uint.Parse(info[0]);

                                if (id == heroInfos[heroIndex].heroID)
                                {
                                    heroInfos[heroIndex].hpPre = uint.Parse(info[1]);
                                    heroInfos[heroIndex].angerPre = uint.Parse(info[2]);
                                    heroInfos[heroIndex].state = (uint)(heroDeadIdList.Contains(id) ? 1 : 0);
                                }
                            }
                        }

                        for (int i = 0; i < heroDeadIdList.Count; i++)
                        {
                            if (heroInfos[heroIndex].heroID == heroDeadIdList[i])
                            {
                                heroInfos[heroIndex].hpPre = 0;
                                heroInfos[heroIndex].angerPre = 0;
                                heroInfos[heroIndex].state = 1;
                            }
                        }
                    }

                    // Monster progress is kept only after a loss. On a win the list is emptied, so
                    // Req14043 reports no surviving monsters.
                    if (!isWin)
                    {
                        for (int monsterIndex = 0; monsterIndex < monsterInfos.Count; monsterIndex++)
                        {
                            for (int i = 0; i < recordMonsters.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(recordMonsters[i]))
                                {
                                    string[] info = recordMonsters[i].Split('_');
                                    uint id = uint.Parse(info[0]);

                                    if (monsterInfos[monsterIndex].monsterID == id)
                                    {
                                        monsterInfos[monsterIndex].hpPer = uint.Parse(info[1]);
                                        monsterInfos[monsterIndex].angerPer = uint.Parse(info[2]);
                                    }
                                }
                            }

                            for (int i = 0; i < monsterDeadIdList.Count; i++)
                            {
                                if (monsterInfos[monsterIndex].monsterID == monsterDeadIdList[i])
                                {
                                    monsterInfos[monsterIndex].hpPer = 0;
                                    monsterInfos[monsterIndex].angerPer = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        monsterInfos.Clear();
                    }
                    // The hero and monster info objects were changed in place, so the
                    // provingGroundsData lists already hold the new values when they are sent.
                    MsgProvingGrounds.Instance.Req14043(heroInfos, monsterInfos);
                }
                break;

            case FunctionType.CROSS_CITY:
                {
                    // Cross-city records use fields 3 and 4 as hp and mp instead of fields 1 and
                    // 2. Example: "1001_80_30_5000_200" gives hp 5000 and mp 200. The target data
                    // object is chosen in the fixed order crossCityWar, crossArena5V5, then
                    // arenaInterService.
                    for (int i = 0; i < recordHeros.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(recordHeros[i]))
                        {
                            string[] info = recordHeros[i].Split('_');
                            uint id = uint.Parse(info[0]);
                            int hp = int.Parse(info[3]);
                            int mp = int.Parse(info[4]);

                            if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                            {
                                ALDAREX.GameDataMgr.crossCityWarData.SetHpOrMp(true, (int)id, hp, mp);
                            }
                            else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                            {
                                ALDAREX.GameDataMgr.crossArena5V5Data.SetHpOrMp(true, (int)id, hp, mp);
                            }
                            else
                            {
                                ALDAREX.GameDataMgr.arenaInterServiceData.SetHpOrMp(true, (int)id, hp, mp);
                            }
                        }
                    }

                    // Same handling for the opposing side. The first SetHpOrMp argument is false
                    // here, true for heroes.
                    for (int i = 0; i < recordMonsters.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(recordMonsters[i]))
                        {
                            string[] info = recordMonsters[i].Split('_');
                            uint id = uint.Parse(info[0]);
                            int hp = int.Parse(info[3]);
                            int mp = int.Parse(info[4]);

                            if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                            {
                                ALDAREX.GameDataMgr.crossCityWarData.SetHpOrMp(false, (int)id, hp, mp);
                            }
                            else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                            {
                                ALDAREX.GameDataMgr.crossArena5V5Data.SetHpOrMp(false, (int)id, hp, mp);
                            }
                            else
                            {
                                ALDAREX.GameDataMgr.arenaInterServiceData.SetHpOrMp(false, (int)id, hp, mp);
                            }
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// arg must be a boxed int and arg1 a boxed bool, because an unboxing cast to any other type
    /// throws InvalidCastException. Deaths are recorded only in PROVING_GROUNDS mode, for
    /// SaveHPOrMp to use later.
    /// </summary>
    private void BattleHeroOrNpcDead(ZEvent ev)
    {
        int id = (int)ev.arg;
        bool isHero = (bool)ev.arg1;

        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PROVING_GROUNDS:
                if (isHero)
                    heroDeadIdList.Add((uint)id);
                else
                    monsterDeadIdList.Add((uint)id);
                break;
        }
    }

    void OpenHurtInfo(ZEvent e)
    {
        // Passes the two event arguments through unchanged and adds a fixed third element, 1, for
        // the hurt-info face.
        object[] data = new object[] { e.arg, e.arg1, 1 };
        ALDAREX.FaceCenter.OpenHurtInfoFace(data);
    }

    /// <summary>
    /// With arg true, arg1 is the map id. curMapID is set and the JS objects are loaded before
    /// RequestEnter, and level data is told about the entry only when the scene request succeeds.
    /// Unlike CallEnterCheckPoint, this path does not touch IsLoading or send any server message.
    /// </summary>
    void EnterCheckPoint(ZEvent e)
    {
        bool enter = (bool)e.arg;
        if (enter)
        {
            int mapid = (int)e.arg1;
            ALDAREX.GameDataMgr.levelData.curMapID = (uint)mapid;
            CallJSApi.CallLoadJsObjToCs();
            bool isCan = SceneMgr.RequestEnter((uint)mapid);
            if (isCan == true)
            {
                ALDAREX.GameDataMgr.levelData.OnEnterCheckPoint(mapid);
            }
        }
        else
        {
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
    }

    // 清空受到伤害
    void ClearHurt()
    {
        // Resets the hurt, cure and behurt totals of the local fighting heroes. Then, only when an
        // opposing player exists, it does the same for that player's heroes. Without an opponent
        // it returns after the local side.
        List<HeroUnit> myHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroListFighting();
        for (int i = 0; i < myHeroUnit.Count; i++)
        {
            myHeroUnit[i].hurt = 0;

            myHeroUnit[i].cure = 0;

            myHeroUnit[i].behurt = 0;
        }
        if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
        {
            return;
        }
        List<HeroUnit> enemyHeroUnit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroList();
        for (int i = 0; i < enemyHeroUnit.Count; i++)
        {
            enemyHeroUnit[i].hurt = 0;

            enemyHeroUnit[i].cure = 0;

            enemyHeroUnit[i].behurt = 0;
        }
    }
    /// <summary>
    /// 英雄伤害统计
    /// </summary>
    private void CombatHurt(ZEvent e)
    {
        // Event layout: arg is the int unit id, arg1 is true for the local side, arg2 is a boxed
        // float amount. Each event adds to the running total on the matching HeroUnit, and
        // ClearHurt resets those totals.
        int id = (int)e.arg;
        bool isMy = (bool)e.arg1;
        float hurt = (float)e.arg2;

        HeroUnit unit = null;
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PROVING_GROUNDS:
                // In PROVING_GROUNDS only local heroes are tracked, through
                // provingGroundsHeroUnitDic. For the enemy side unit stays null, so the damage is
                // dropped.
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[id].heroUnit;
                }

                if (unit != null)
                {
                    unit.hurt += hurt;
                }
                break;

            // Cross-city damage goes to whichever of the three data objects is active, in the same
            // priority order as SaveHPOrMp. The return skips the local HeroUnit totals entirely.
            case FunctionType.CROSS_CITY:
                if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                {
                    ALDAREX.GameDataMgr.crossCityWarData.SetHurt(id, isMy, hurt);
                    return;
                }

                if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                {
                    ALDAREX.GameDataMgr.crossArena5V5Data.SetHurt(id, isMy, hurt);
                    return;
                }

                ALDAREX.GameDataMgr.arenaInterServiceData.SetHurt(id, isMy, hurt);
                return;

            default:
                // All other modes look the unit up by id on the local hero data or on the current
                // opposing player. With no opponent, enemy damage is silently dropped.
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)id);
                }
                else
                {
                    if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
                        break;
                    unit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroUnit((uint)id);
                }

                if (unit != null)
                {
                    unit.hurt += hurt;
                }
                break;
        }
    }

    /// <summary>
    /// 英雄治疗统计
    /// </summary>
    private void CombatCure(ZEvent e)
    {
        // Same event layout and lookups as CombatHurt, but with no CROSS_CITY branch, so
        // cross-city healing falls into the default lookup and adds to HeroUnit.cure.
        int id = (int)e.arg;
        bool isMy = (bool)e.arg1;
        float cure = (float)e.arg2;

        HeroUnit unit = null;
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PROVING_GROUNDS:
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[id].heroUnit;
                }

                if (unit != null)
                {
                    unit.cure += cure;
                }
                break;

            default:
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)id);
                }
                else
                {
                    if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
                        break;
                    unit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroUnit((uint)id);
                }

                if (unit != null)
                {
                    unit.cure += cure;
                }
                break;
        }
    }

    /// <summary>
    /// 英雄承受的伤害
    /// </summary>
    private void CombatBehurt(ZEvent e)
    {
        // Mirrors CombatCure for damage taken: PROVING_GROUNDS counts only local heroes, and every
        // other mode, CROSS_CITY included, uses the default lookup.
        int id = (int)e.arg;
        bool isMy = (bool)e.arg1;
        float behurt = (float)e.arg2;

        HeroUnit unit = null;
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PROVING_GROUNDS:
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[id].heroUnit;
                }

                if (unit != null)
                {
                    unit.behurt += behurt;
                }
                break;

            default:
                if (isMy)
                {
                    unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)id);
                }
                else
                {
                    if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer == null)
                        break;
                    unit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroUnit((uint)id);
                }

                if (unit != null)
                {
                    unit.behurt += behurt;
                }
                break;
        }
    }

    /// <summary>
    /// 打开战斗界面
    /// </summary>
    private void OpenCombatPanel(ZEvent e)
    {
        // panelType picks the combat HUD: 1, 2 and 4 each open a fixed face, 3 builds a data array
        // for the rob-style face, and 0 opens nothing.
        if (checkPointCfg.panelType == 1)
        {
            ALDAREX.FaceCenter.OpenCombatFace();
        }
        else if (checkPointCfg.panelType == 2)
        {
            ALDAREX.FaceCenter.OpenCombat_pvpFace();
        }
        else if (checkPointCfg.panelType == 3)
        {
            // For panelType 3 only ROB and PROVING_GROUNDS open a face. Any other function type
            // opens none, yet still reaches the combat-info setup below.
            FunctionType functionType = (FunctionType)this.functionType;
            switch (functionType)
            {
                case FunctionType.ROB:
                    // The rob face expects five elements in this order: hero list, own name, own
                    // power, enemy name, enemy power. This branch dereferences currentOtherPlayer,
                    // so an opponent must be set for ROB fights.
                    object[] data = new object[] {
                            ALDAREX.GameDataMgr.heroData.GetHeroListFighting(), //player
                            ALDAREX.GameDataMgr.playerData.Name,
                            ALDAREX.GameDataMgr.playerData.Power,
            
                            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name, //enemy
                            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power
                            };
                    ALDAREX.FaceCenter.OpenCombat_robFace(data);
                    break;
                case FunctionType.PROVING_GROUNDS:
                    // Only heroes marked IsFightState are shown, and power and enemy data come
                    // from the proving-grounds config rather than from an opposing player.
                    List<ProvingGroundsHeroRealInfo> infos = ALDAREX.GameDataMgr.provingGroundsData.GetHeroRealInfoList();
                    List<HeroUnit> heros = new List<HeroUnit>();
                    for (int i = 0; i < infos.Count; i++)
                    {
                        if (infos[i].IsFightState)
                        {
                            heros.Add(infos[i].heroUnit);
                        }
                    }
                    object[] data2 = new object[]
                    {
                        heros,
                        ALDAREX.GameDataMgr.playerData.Name,
                        ALDAREX.GameDataMgr.provingGroundsData.power,
                        ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.enemy_name,
                        ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.team_power,
                    };
                    ALDAREX.FaceCenter.OpenCombat_robFace(data2);
                    break;
            }
        }
        else if (checkPointCfg.panelType == 4)
        {
            ALDAREX.FaceCenter.OpenCombat_AIS_PVPFace();
        }

        // Combat info is cleared and refilled with the three bonus-attribute lists whenever any
        // panel type other than 0 is configured, even when no face was opened above.
        if (checkPointCfg.panelType != 0)
        {
            ALDAREX.CombatInfoMgr.Clear();
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetReinPlusAttStrList(), checkPointCfg.panelType);
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetLeadPlusAttStrList(), checkPointCfg.panelType);
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetSpeCheckPlusAttStrList(), checkPointCfg.panelType);
        }
    }

    /// <summary>
    /// 游戏失败
    /// </summary>
    private void GameLost(ZEvent e)
    {
        // PVP defers the loss flow: it subscribes to "REC_zipCOMPRESS", ends the replay recording,
        // and lets OnRecZipCompress call Lost. The listener is added before EndREC so the event is
        // caught even if it is raised during that call. CROSS_CITY returns without calling Lost at
        // all.
        IsWin = false;
        bool isRecord = false;
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PVP:
                ZEventCenter.AddEventListener("REC_zipCOMPRESS", OnRecZipCompress);
                ReplayMgr.Instance.EndREC(false);
                isRecord = true;
                break;

            case FunctionType.HALL_OF_FAME:
                ALDAREX.GameDataMgr.hallOfFameData.isFightWin = false;
                break;

            case FunctionType.CROSS_CITY:
                return;
        }

        if (isRecord == false)
        {
            Lost();
        }
    }

    private void Lost()
    {
        // Marks the finish request as a loss (state 2, against 1 in GameWin), then chooses the
        // loss panel by finishPanelType. Types not listed in the switch show nothing.
        reqFinishData.state = 2;
        FinishPanelType finishPanelType = (FinishPanelType)this.finishPanelType;
        switch (finishPanelType)
        {
            case FinishPanelType.ARENA:
                // An arena-type panel inside explore land clears any guide tied to this checkpoint
                // and shows the plain lose face instead of the arena result.
                if (ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint() == true)
                {
                    ALDAREX.GameDataMgr.guideData.InExceptionClearGuide(checkPointCfg.id);
                    ALDAREX.FaceCenter.OpenLoseFace();
                }
                else
                {
                    ALDAREX.FaceCenter.OpenArenaResultFace(IsWin);
                }
                break;
            case FinishPanelType.ROB:
                ALDAREX.FaceCenter.OpenRobResultFace(IsWin, true);
                break;
            // These branches dispatch "REQCHECKFINISH", which reaches ReqCheckFinish through the
            // listener added in Init, before opening the hurt summary.
            case FinishPanelType.GUILD:
                ZEventCenter.DispatchEvent(new ZEvent("REQCHECKFINISH"));
                ALDAREX.FaceCenter.OpenHurtInfoFace(IsWin, true, 0);
                break;
            case FinishPanelType.FRIEND_LOSE_HERO:
                {
                    // The friend boss request carries the opponent's roleId. currentOtherPlayer
                    // must therefore be set for this panel type.
                    reqFinishData.friendBoss = new ReqChapterFinishData.FriendBoss();
                    reqFinishData.friendBoss.friendID = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId;
                    ZEventCenter.DispatchEvent(new ZEvent("REQCHECKFINISH"));
                    ALDAREX.FaceCenter.OpenHurtInfoFace(IsWin, true, 0);
                }
                break;
            case FinishPanelType.MAIN:
            case FinishPanelType.TAIXU:
            case FinishPanelType.KRUUNU:
            case FinishPanelType.BOSS:
            case FinishPanelType.HAREM:
            case FinishPanelType.FIGHTFOR:
            case FinishPanelType.CAMPFIGHT:
			case FinishPanelType.PROVING_GROUNDS:
                // For these modes the lose flow waits 0.5 before it runs. Gve, peak-trial and
                // explore-land checkpoints skip the server finish request here. OpenFace drops the
                // lose face if a scene load has started by then.
                BehaviourUtil.DelayCall(0.5f, () =>
                {
                    ALDAREX.GameDataMgr.guideData.InExceptionClearGuide(checkPointCfg.id);
                    if (GveData.IsGveCheckPoint(checkPointCfg.id) == false && ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint() == false && ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint() == false)
                        ZEventCenter.DispatchEvent(new ZEvent("REQCHECKFINISH"));
                    OpenFace(() =>
                    {
                        ALDAREX.FaceCenter.OpenLoseFace();
                    });
                });
                break;
            case FinishPanelType.BIAOCHE:
                ALDAREX.FaceCenter.OpenBiaocheFinishFace(2);
                break;
        }
    }

    /// <summary>
    /// Removes itself first, so it handles exactly one "REC_zipCOMPRESS" per subscription made in
    /// GameWin or GameLost.
    /// </summary>
    void OnRecZipCompress(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("REC_zipCOMPRESS", OnRecZipCompress);

        bool isRobot = false;
        // The opponent counts as a robot when its power exceeds four times the player's. Example:
        // own power 10000 and opponent 45000 gives 45000 > 40000, so isRobot is true.
        if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null && ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power > (4.0f * ALDAREX.GameDataMgr.playerData.Power))
        {
            isRobot = true;
        }

        // Arena replays are uploaded only against a robot and use mode 3. Other modes upload with
        // mode 1 unless the checkpoint is in explore land. In both cases an empty curJson sends
        // nothing.
        if (ALDAREX.LevelMgr.functionType == (int)FunctionType.ARENA)
        {
            if (isRobot)
                if (ReplayMgr.Instance.curJson.Length > 0)
                    MsgArena.Instance.ReqReplayData(ReplayMgr.Instance.curJson, 3, isRobot);
        }
        else if (!ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint()) //如果是探险模式则跳过录制
        {
            if (ReplayMgr.Instance.curJson.Length > 0)
                MsgArena.Instance.ReqReplayData(ReplayMgr.Instance.curJson, 1, isRobot);
        }

        // After a recorded loss this finally runs the loss flow that GameLost deferred. After a
        // win, the result flow goes through the GAMEWIN and finish-panel events instead.
        if (!IsWin)
        {
            Lost();
        }
    }

    /// <summary>
    /// 游戏胜利
    /// </summary>
    private void GameWin(ZEvent e)
    {
        // arg must be a CSCheckFinishData. Its stars and starStatus are copied into the finish
        // request with state 1. kruunuData.IsFightWin is set for every mode, not only kruunu.
        IsWin = true;
        ALDAREX.GameDataMgr.kruunuData.IsFightWin = true;
        CSCheckFinishData data = (CSCheckFinishData)e.arg;
        reqFinishData.stars = data.stars;
        reqFinishData.starStatus = data.starStatus;
        reqFinishData.state = 1;   // 1胜利 2失败
        FunctionType functionType = (FunctionType)this.functionType;
        switch (functionType)
        {
            case FunctionType.PVP:
                if (!ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint())
                {
                    ZEventCenter.AddEventListener("REC_zipCOMPRESS", OnRecZipCompress);
                    ReplayMgr.Instance.EndREC(true);
                }
                break;
            case FunctionType.HALL_OF_FAME:
                {
                    if (ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo != null)
                    {
                        // The master is flagged as finished once its level has reached or passed
                        // the max_level in its config.
                        ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.isFinishEffect = ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.level >= ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.baseCfg.max_level;
                    }
                    ALDAREX.GameDataMgr.hallOfFameData.isFightWin = true;
                    break;
                }
            case FunctionType.RESCUE_HERO:
                // Like FRIEND_LOSE_HERO, this needs currentOtherPlayer to be set, because its
                // roleId identifies the friend.
                reqFinishData.friendBoss = new ReqChapterFinishData.FriendBoss();
                reqFinishData.friendBoss.friendID = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId;
                break;
            case FunctionType.FRIEND_LOSE_HERO:
                // isKilled is 1 when the reported bossHp is at least the boss unit's hp, else 0.
                // Example: unit hp 800 with bossHp 500 gives 0; bossHp 800 gives 1.
                BossUnit unit = ALDAREX.GameDataMgr.bossData.GetBossUnit();
                reqFinishData.friendBoss = new ReqChapterFinishData.FriendBoss();
                reqFinishData.friendBoss.bossId = unit.bossId;
                reqFinishData.friendBoss.lostHp = data.bossHp;
                reqFinishData.friendBoss.isKilled = data.bossHp < unit.hp ? 0u : 1;
                break;

            case FunctionType.WAIWUBOSS:
                ShiliBossUnit unit1 = ALDAREX.GameDataMgr.shiliFubenData._curBoss;
                reqFinishData.friendBoss = new ReqChapterFinishData.FriendBoss();
                break;

            case FunctionType.TAIXU:
			case FunctionType.HAREM:
			case FunctionType.PEAKTRIAL:
			case FunctionType.EXPLORELAND:
                // These modes report the boss HP percentage from the check data instead of any
                // friend boss block.
                reqFinishData.bossHpPer = data.bossHpPer;
                break;

            case FunctionType.ARENA:
                // Arena always records a replay on a win, while PVP above skips it inside explore
                // land. Both continue in OnRecZipCompress, which does not call Lost because IsWin
                // is already true.
                ZEventCenter.AddEventListener("REC_zipCOMPRESS", OnRecZipCompress);
                ReplayMgr.Instance.EndREC(true);
                break;

            case FunctionType.CROSS_CITY:
                break;
        }

        // Gve, peak-trial and explore-land checkpoints get a locally built result with zero
        // experience, copper and items, carrying only the stars. When several of the three checks
        // hold, the last assignment wins, but all three build identical objects.
        if (GveData.IsGveCheckPoint((int)(ALDAREX.GameDataMgr.levelData.curMapID)) == true)
		{
			ResChapterFinishData mResChapterFinishData = new ResChapterFinishData();
			mResChapterFinishData.roleExp = 0;
			mResChapterFinishData.heroExp = 0;
			mResChapterFinishData.addCopper = 0;
			mResChapterFinishData.addStar = ALDAREX.LevelMgr.reqFinishData.stars;
			mResChapterFinishData.itemList = new List<Items>();
			
			ALDAREX.LevelMgr.resFinishData = mResChapterFinishData;
		}

        if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
        {
            ResChapterFinishData mResChapterFinishData = new ResChapterFinishData();
            mResChapterFinishData.roleExp = 0;
            mResChapterFinishData.heroExp = 0;
            mResChapterFinishData.addCopper = 0;
            mResChapterFinishData.addStar = ALDAREX.LevelMgr.reqFinishData.stars;
            mResChapterFinishData.itemList = new List<Items>();
            
            ALDAREX.LevelMgr.resFinishData = mResChapterFinishData;
        }

        if (ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint())
        {
            ResChapterFinishData mResChapterFinishData = new ResChapterFinishData();
            mResChapterFinishData.roleExp = 0;
            mResChapterFinishData.heroExp = 0;
            mResChapterFinishData.addCopper = 0;
            mResChapterFinishData.addStar = ALDAREX.LevelMgr.reqFinishData.stars;
            mResChapterFinishData.itemList = new List<Items>();
            
            ALDAREX.LevelMgr.resFinishData = mResChapterFinishData;
        }
    }

    /// <summary>
    /// Closes the sampling session with one last sample and uploads it, then sends the
    /// mode-specific finish request. It needs reqFinishData from GameInit. Some branches return
    /// early, which skips the generic ReqChapterExit at the end.
    /// </summary>
    public void ReqCheckFinish(ZEvent e)
    {
        ALDAREX.MiscMgr.EndSampingData();
        CombatSamping();
        ALDAREX.MiscMgr.UploadSampingData();

        FinishPanelType finishPanelType = (FinishPanelType)this.finishPanelType;
        switch (finishPanelType)
        {
            case FinishPanelType.ARENA:
                // Explore-land checkpoints only record player data and never send an arena result
                // or chapter exit. The TAIXU branch below does the same for peak-trial and
                // explore-land checkpoints.
                if (ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint() == true)
                {
                    ZEventCenter.DispatchEvent(new ZEvent("RECORD_PLAYER_DATA"));
                    return;
                }
                else
                {
                    MsgLevel.Instance.ReqArenaFightResult(IsWin);
                }
                break;
            case FinishPanelType.ROB:
                // Win and loss go to the server as 1 and 0. KRUUNU below also sends the star count
                // from reqFinishData.
                MsgRob.Instance.ReqRobFubenGet((uint)(IsWin ? 1 : 0));
                break;
            case FinishPanelType.KRUUNU:
                MsgLevel.Instance.Req12013((uint)(IsWin ? 1 : 0), reqFinishData.stars);
                break;

            case FinishPanelType.TAIXU:
                if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint() || ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint())
                {
                    ZEventCenter.DispatchEvent(new ZEvent("RECORD_PLAYER_DATA"));
                    return;
                }
                break;

            case FinishPanelType.HAREM:
                // When comeInFighting is 1, only the boss-attack result with the accumulated
                // causeHurt is sent. The return also skips "RECORD_PLAYER_DATA" and
                // ReqChapterExit.
                if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1) //圣域
                {
                    MsgCrossCityWar.Instance.ReqAttackBossFin((uint)ALDAREX.GameDataMgr.haremData.nowBossUnit.cfgID, 0, ALDAREX.GameDataMgr.haremData.causeHurt);
                    return;
                }
                break;
        }

        // Every path that reaches this point, including ARENA, ROB and KRUUNU after their own
        // requests, also records player data and sends the chapter exit.
        ZEventCenter.DispatchEvent(new ZEvent("RECORD_PLAYER_DATA"));

        MsgLevel.Instance.ReqChapterExit(reqFinishData);
    }

    /// <summary>
    /// 游戏初始化
    /// </summary>
    private void GameInit(ZEvent e)
    {
        // arg must be a boxed uint checkpoint id. A fresh finish request is made for it and the
        // checkpoint config is loaded, then the three type fields are copied from that config.
        // Every later handler that switches on them depends on this having run first.
        uint checkPointID = (uint)e.arg;
        reqFinishData = new ReqChapterFinishData(checkPointID);

        checkPointCfg = CfgMgr.Instance.GetCheckpointCfg((int)checkPointID);

        finishPanelType = checkPointCfg.finishType;
        functionType = checkPointCfg.bigType;
        passType = checkPointCfg.passType;

        IsWin = false;
    }

    public void DailyTurntableMgr(ZEvent e)
    {
        // arg is a bool: true starts the daily turntable manager, false clears it.
        if ((bool)e.arg)
        {
            ALDAREX.DailyTurntableMgr.Init();
        }
        else
        {
            ALDAREX.DailyTurntableMgr.Clear();
        }
    }

    public void OpenPlotMgr(ZEvent e)
    {
        ALDAREX.PlotMgr.Open((int)e.arg);
    }

    /// <summary>
    /// Converts a saved speed multiplier to a speed level: 1.25 gives 2, 1.5 gives 3, and any other
    /// value gives 1. Exact float equality works here because 1.25 and 1.5 are exactly
    /// representable and SetGameSpeed only ever stores these literals or 1.0.
    /// </summary>
    public float PaserGameSpeed(float gamespeed)
    {
        if (gamespeed == 1.25f)
        {
            return 2.0f;
        }
        else if (gamespeed == 1.5f)
        {
            return 3.0f;
        }
        return 1.0f;
    }

    public void ClosePlotMgr(ZEvent e)
    {
        ALDAREX.PlotMgr.Close();
    }

    /// <summary>
    /// Chooses the win presentation by finishPanelType. Some branches also trigger the server
    /// finish request through GameMgr.instance.ReqCheckFinish. Panel types not listed show nothing.
    /// </summary>
    private void OpenWinFace(ZEvent zv)
    {
        FinishPanelType finishPanelType = (FinishPanelType)this.finishPanelType;
        switch (finishPanelType)
        {
            case FinishPanelType.MAIN:     // 挑战 
                // A Gve checkpoint with a MAIN panel shows the Taixu finish face instead of
                // requesting the finish. A normal main checkpoint only requests the finish here
                // and opens no face.
                if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID))
                {
                    OpenFace(() =>
                    {
                        ALDAREX.FaceCenter.OpenTaixuFinishFace(true);
                    });
                }
                else
                {
                    GameMgr.instance.ReqCheckFinish();
                }
                break;
            case FinishPanelType.ARENA:
                if (ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint() == true)
                {
                    OpenFace(() =>
                    {
                        ALDAREX.FaceCenter.OpenTaixuFinishFace(true);
                    });
                }
                else
                {
                    ALDAREX.FaceCenter.OpenArenaResultFace(IsWin);
                }
                break;
            case FinishPanelType.ROB:
                ALDAREX.FaceCenter.OpenRobResultFace(IsWin, true);
                break;
            case FinishPanelType.GUILD:
                GameMgr.instance.ReqCheckFinish();
                ALDAREX.FaceCenter.OpenHurtInfoFace(IsWin, true, 0);
                break;
            case FinishPanelType.FRIEND_LOSE_HERO:
                {
                    GameMgr.instance.ReqCheckFinish();

                    // Unless PlayerInformation equals 2, a private chat message built from UI
                    // string 50172 is sent to the friend whose boss was fought.
                    if (ALDAREX.GameDataMgr.playerData.PlayerInformation != 2)
                    {
                        MsgLiaoTian.Instance.ReqPrivateChat(ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId, JSUtil.FormatUIString(50172), 0, "", 0, "");
                    }

                    ALDAREX.FaceCenter.OpenHurtInfoFace(IsWin, true, 0);
                }
                break;
            case FinishPanelType.TAIXU:
                OpenFace(() =>
                {
                    ALDAREX.FaceCenter.OpenTaixuFinishFace(true);
                });
                break;
            case FinishPanelType.DAILYACTIVITY:
                {
                    ALDAREX.FaceCenter.OpenDailyFinishFace(true);
                    break;
                }
            case FinishPanelType.KRUUNU:
                // Kruunu shows its win face only outside Gve checkpoints; a Gve kruunu win shows
                // nothing here.
                if (!GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID))
                {
                    ALDAREX.FaceCenter.OpenKruunnuWinFaceMdt(new object[] { true, ALDAREX.GameDataMgr.playerData.GetHeroUnitList_fighting4(), true });
                }
                break;
            case FinishPanelType.PROVING_GROUNDS:
                // Only the first unit_number heroes from the real-info list appear on the win
                // face. Example: with unit_number 3 and five infos, entries 0 to 2 are shown.
                List<ProvingGroundsHeroRealInfo> infos = ALDAREX.GameDataMgr.provingGroundsData.GetHeroRealInfoList();
                List<HeroUnit> heros = new List<HeroUnit>();
                for (int i = 0; i < infos.Count; i++)
                {
                    if (i < ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.unit_number)
                    {
                        heros.Add(infos[i].heroUnit);
                    }
                }
                ALDAREX.FaceCenter.OpenKruunnuWinFaceMdt(new object[] { true, heros, false });
                break;
            case FinishPanelType.BOSS:
                ALDAREX.FaceCenter.OpenBossFinishFace(true, 8);
                break;
            case FinishPanelType.HAREM:
                // comeInFighting 1 and 2 open different win faces. Any other value shows nothing.
                if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1) //圣域战
                {
                    ALDAREX.FaceCenter.OpenHaremBossWinFace(true, 10);
                }
                if (ALDAREX.GameDataMgr.haremData.comeInFighting == 2)
                {
                    ALDAREX.FaceCenter.OpenBossFinishFace(true, 10);
                }
                break;
            case FinishPanelType.FIGHTFOR:
                ALDAREX.FaceCenter.OpenFightforFinishFace(true);
                break;
            case FinishPanelType.CAMPFIGHT:
                ALDAREX.FaceCenter.OpenCampFightFinishFace(true);
                break;
            case FinishPanelType.BIAOCHE: //商队
                bool isOverMultiple = false;
                // The mode argument is 2 when the opponent's power divided by the player's exceeds
                // 4, else 1. Example: 50000 against 10000 gives 5, so mode 2. Without an opponent
                // the mode is always 1.
                if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null && ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power / ALDAREX.GameDataMgr.playerData.Power > 4.0f)
                    isOverMultiple = true;
                ALDAREX.FaceCenter.OpenBiaocheFinishFace(isOverMultiple ? 2 : 1);
                break;
        }
    }

    /// <summary>
    /// Runs the panel callback only while no scene is loading. During a load the callback is
    /// dropped, not queued, so that panel never appears.
    /// </summary>
    private void OpenFace(Action face)
    {
        if (SceneMgr.isloading == false)
        {
            face();
        }
    }

    /// <summary>
    /// Tears down per-fight state: floating texts, dead-ID lists and hurt totals. When the exit
    /// comes from the pause menu it also requests the finish. It then drops the "GAMESPEED"
    /// time-scale entry before level data performs the exit.
    /// </summary>
    public void ExitCheckPoint( bool isPauseExit = false )
    {
        ALDAREX.JSTextMgr.Clear();
        ZMG.FloatTextMgr.Clear();

        // 清除战斗角色死亡ID
        monsterDeadIdList.Clear();
        heroDeadIdList.Clear();

        ClearHurt();

        if (isPauseExit)
        {
            GameMgr.instance.ReqCheckFinish();
        }

        TimeMgr.DelTimeScale(0.0f, "GAMESPEED");
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    /// <summary>
    /// Switches straight to another checkpoint with the loading face shown. It skips every gate
    /// check in EnterCheckPoint(uint, ...), never sets IsLoading to true, and sends no enter
    /// message. Only level data is told about the entry, after a successful scene request.
    /// </summary>
    public void ChangeCheckPoint(int checkpointId)
    {
        EDebug.LogWarning("============ChangeCheckPoint");
        TimeMgr.DelTimeScale(0.0f, "GAMESPEED");

        ALDAREX.FaceCenter.OpenLoadingFace();
        ALDAREX.CombatInfoMgr.Clear();

        CallJSApi.CallLoadJsObjToCs();

        if (ZMG.SceneMgr.RequestEnter((uint)checkpointId) == false)
        {
            IsLoading = false;
            EDebug.Log("请求进入关卡ID" + _will_enter_id + " 失败 资源不足");
            return;
        }

        ALDAREX.GameDataMgr.levelData.OnEnterCheckPoint(checkpointId);
    }

    #region 战斗


    /// <summary>
    /// Starting point for entering a checkpoint from the UI. Dead-ID lists and hurt totals are
    /// cleared even when the call is then refused because of IsLoading. The optional arguments are
    /// cached in the _will_* fields and sent later by CallEnterCheckPoint.
    /// </summary>
    public void EnterCheckPoint(uint mapID, string bossId = "",
                                COUNTRY country = COUNTRY.NONE,
                                OFFICE_NAME office = OFFICE_NAME.NONE,
                                string officeId = "",
                                uint campFightEnemyId = 0,
                                uint campFightDif = 0,
                                string cartId = "",
                                bool isFifthHero = false,
                                FunctionFightType FightType = FunctionFightType.FFT_None)
    {
        ALDAREX.GameDataMgr.levelData.FightType = FightType;
        ALDAREX.CombatJSMgr.isFifthHero = isFifthHero;

        monsterDeadIdList.Clear();
        heroDeadIdList.Clear();

        // 清除受到伤害
        ClearHurt();

        EDebug.Log(EString.EFormat("mapId:{0}......{1}", mapID, Time.realtimeSinceStartup));
        if (IsLoading)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(263));
            return;
        }

        _will_enter_id = mapID;
        _will_boss_id = bossId;
        _will_count = country;
        _will_office = office;
        _will_office_id = officeId;
        _will_campfight_enemy_id = campFightEnemyId;
        _will_campfight_difficulty = campFightDif;
        _will_cartId = cartId;

        // The checks for each mode run in order, and the first failing one shows its own message
        // and ends the entry. Every check asks for a count of 1.
        check = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(mapID);
        switch ((FunctionType)check.cfg.bigType)
        {
            case FunctionType.CHECK_POINT_EVENT:
                if (!IsOpening(check, true)) return;
                if (!CanEnterCP_largeCheckPoint(check, true)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                // CanZhanliTip can return false only to open a confirmation dialog. Its proceed
                // button calls CallEnterCheckPoint, which uses the fields cached above.
                if (!CanZhanliTip(mapID)) return;
                break;
            case FunctionType.ELITE_EVENT:
                if (!IsOpening(check, true)) return;
                // The elite count check is silent. When it fails it asks the server for the
                // remaining count and continues in ResGetRestCount.
                if (!CanEnterCP_Elite_count(check, 1)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                if (!CanZhanliTip(mapID)) return;
                break;
            case FunctionType.SHILI_FUBEN:
                if (!IsOpening(check, true)) return;
                if (!CanEnterCP_bigCount(check, 1, true)) return;
                if (!CanEnterCP_count(check, 1, true)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                break;
            case FunctionType.EXPERT:
                if (!IsOpening(check, true)) return;
                if (!CanEnterCP_bigCount(check, 1, true)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                break;
            case FunctionType.TAIXU:
			case FunctionType.EXPLORELAND:
            case FunctionType.HAREM:
            case FunctionType.PEAKTRIAL:
            case FunctionType.DEMON:
                if (!IsOpening(check, true)) return;
                if (!CanEnterCP_bigCount(check, 1, true)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                break;
            case FunctionType.FRIEND_LOSE_HERO:
                if (!CanEnterCP_friendBoss(true)) return;
                if (!CanEnterCP_action(check, 1, true)) return;
                break;
            case FunctionType.WAIWUBOSS:
                // Boss fights check stamina without the built-in message and show their own UI
                // string instead.
                if (!CanEnterCP_action(check, 1, false))
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(200094));
                    return;
                }
                break;
            case FunctionType.FIGHTFOR:
                if (!CanEnterCP_fightfor(country, office, true)) return;
                break;
            case FunctionType.CAMPFIGHT:
                if (!CanEnterCP_campFight(true)) return;
                break;
        }

        // PROVING_GROUNDS and CROSS_CITY skip the battle-slot prompt. Every other mode may stop
        // here on a dialog that can resume through CallEnterCheckPoint.
        if (check.cfg.bigType != (int)FunctionType.PROVING_GROUNDS &&
            check.cfg.bigType != (int)FunctionType.CROSS_CITY)
        {
            // 战斗站位
            if (!CanBattleSlotHero())
            {
                return;
            }
        }

        CallEnterCheckPoint();
    }

    /// <summary>
    /// The level requirement is checked first, so when both fail only the level message is shown.
    /// </summary>
    public bool IsOpening(CheckPointUnit check, bool isFloat = false)
    {
        if (!IsOpening_lv(check, isFloat)) return false;
        if (!IsOpening_topCheck(check, isFloat)) return false;
        return true;
    }

    public bool IsOpening_lv(CheckPointUnit check, bool isFloat = false)
    {
        // Fails when the configured need_role_level is above the player's level. Example: need 30
        // at level 28 fails and the message shows 30.
        if (check.cfg.need_role_level > (int)ALDAREX.GameDataMgr.playerData.Level)
        {
            if (isFloat)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20004, check.cfg.need_role_level));
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// A prerequisite id of 0 or below means that prerequisite is absent. Each present prerequisite
    /// must be in state PASS. The normal prerequisite is checked first, so when both are unmet only
    /// its message appears. Both messages name the blocking checkpoint by function name, chapter
    /// and checkpoint name.
    /// </summary>
    public bool IsOpening_topCheck(CheckPointUnit check, bool isFloat = false)
    {
        CheckPointUnit normalCheck = null;
        if (check.cfg.need_normal_checkpoint_id > 0)
        {
            normalCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)check.cfg.need_normal_checkpoint_id);
        }

        CheckPointUnit eliteCheck = null;
        if (check.cfg.need_checkpoint_id > 0)
        {
            eliteCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)check.cfg.need_checkpoint_id);
        }

        //检查依赖通关关卡数据
        if (normalCheck != null)
        {
            if (normalCheck.state != CHECK_POINT_STATE.PASS)
            {
                if (isFloat)
                {
                    string pre = JSUtil.GetCheckPointFunctionName((FunctionType)normalCheck.cfg.bigType);
                    string chapter = CfgMgr.Instance.GetChapterCfg(normalCheck.cfg.chapter_id).chapter;
                    string name = normalCheck.cfg.name;
                    string txt = JSUtil.FormatUIString(20019, pre, chapter, name);

                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, txt);
                }
                return false;
            }
        }

        if (eliteCheck != null)
        {
            if (eliteCheck.state != CHECK_POINT_STATE.PASS)
            {
                if (isFloat)
                {
                    string pre = JSUtil.GetCheckPointFunctionName((FunctionType)eliteCheck.cfg.bigType);
                    string chapter = CfgMgr.Instance.GetChapterCfg(eliteCheck.cfg.chapter_id).chapter;
                    string name = eliteCheck.cfg.name;
                    string txt = JSUtil.FormatUIString(20019, pre, chapter, name);

                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, txt);
                }
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Sweep rules by mode: SHILI_FUBEN and EXPERT need the checkpoint passed; story and elite
    /// checkpoints need 3 stars plus the Scan function, or QuickScan when isMaxSweep; TAIXU-like
    /// modes need only 3 stars. All other modes always allow a sweep.
    /// </summary>
    public bool IsSweepOpening(CheckPointUnit check, bool isFloat = true, bool isMaxSweep = false)
    {
        switch ((FunctionType)check.cfg.bigType)
        {
            case FunctionType.SHILI_FUBEN:
            case FunctionType.EXPERT:
                if (check.state != CHECK_POINT_STATE.PASS)
                {
                    if (isFloat)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(411));
                    }
                    return false;
                }
                break;
            case FunctionType.CHECK_POINT_EVENT:
            case FunctionType.ELITE_EVENT:
                if (check.stars >= 3)
                {
                    if (isMaxSweep)
                    {
                        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FunctionOpenIndex.QuickScan, isFloat))
                            return false;
                    }
                    else
                    {
                        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FunctionOpenIndex.Scan, isFloat))
                            return false;
                    }
                }
                else
                {
                    if (isFloat)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20011));
                    }
                    return false;
                }
                break;
            case FunctionType.TAIXU:
            case FunctionType.DEMON:
			case FunctionType.EXPLORELAND:
            case FunctionType.HAREM:
            case FunctionType.PEAKTRIAL:
                {
                    if (check.stars < 3)
                    {
                        if (isFloat)
                        {
                            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20011));
                        }
                        return false;
                    }
                    break;
                }
        }
        return true;
    }

    public bool CanEnterCP_largeCheckPoint(CheckPointUnit check, bool isFloat = false)
    {
        // Checkpoints whose config type is 6 can be entered only until they are passed. Every
        // other type passes this check.
        if (check.cfg.type == 6) // 大章关卡
        {
            if (check.state == CHECK_POINT_STATE.PASS)
            {
                if (isFloat)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20018));
                }
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Compares the shared remaining entry count in level data with the requested count. Zero left
    /// shows message 255, while some left but fewer than requested shows 20002. Example: 2 left
    /// with count 3 fails with 20002.
    /// </summary>
    public bool CanEnterCP_bigCount(CheckPointUnit check, int count, bool isFloat = false)
    {
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound == 0)
        {
            if (isFloat)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(255));
            }
            return false;
        }
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound < count)
        {
            if (isFloat)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20002));
            }
            return false;
        }
        return true;
    }

    public bool CanEnterCP_count(CheckPointUnit check, int count, bool isFloat = false)
    {
        // Checkpoints still in state NONE skip both count checks. Any other state needs
        // surpEnterCount to cover the requested count, with the same two messages as
        // CanEnterCP_bigCount.
        if (check.state != CHECK_POINT_STATE.NONE && check.surpEnterCount == 0)
        {
            if (isFloat)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(255));
            }
            return false;
        }
        if (check.state != CHECK_POINT_STATE.NONE && check.surpEnterCount < count)
        {
            if (isFloat)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(20002));
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Checks without a message. On failure it subscribes to "EV_CHAPTER_GET_REST_COUNT" and
    /// requests the remaining count, so the buy-entries flow continues in ResGetRestCount while
    /// this returns false.
    /// </summary>
    public bool CanEnterCP_Elite_count(CheckPointUnit check, int count)
    {
        if (!CanEnterCP_count(check, count))
        {
            ZEventCenter.AddEventListener("EV_CHAPTER_GET_REST_COUNT", ResGetRestCount);
            MsgLevel.Instance.ReqGetRestCount(check.id);

            return false;
        }

        return true;
    }

    public bool CanEnterCP_action(CheckPointUnit check, int count, bool isFloat = false)
    {
        // Stamina needed is the configured action cost times count. Example: action 6 with count 1
        // needs 6.
        return ALDAREX.GameDataMgr.playerData.IsTIliFulfil((uint)(check.cfg.action * count), isFloat);
    }

    public bool CanBattleSlotHero()
    {
        // The prompt appears only when the current scene's checkpoint bigType is -1 and
        // IsHaveBattleSlot reports true. The first dialog button opens team selection, and the
        // second continues through CallEnterCheckPoint.
        if (SceneMgr.checkPoint.bigType == -1)
        {
            if (ALDAREX.GameDataMgr.playerData.IsHaveBattleSlot())
            {
                ALDAREX.FaceCenter.OpenDialogFace(
                    JSUtil.FormatUIString(3902),
                    DialogType.None,
                    new Action[] { CallGotoTeamSeleteFace, CallEnterCheckPoint },
                    new string[] { JSUtil.FormatUIString(3903), JSUtil.FormatUIString(3904) },
                    false);
                return false;
            }
        }

        return true;
    }

    public bool CanEnterCP_fightfor(COUNTRY country, OFFICE_NAME office, bool isFloat = false)
    {
        // A player with a country may only challenge offices of that country. A player whose
        // Country is 0 skips this check.
        if (ALDAREX.GameDataMgr.playerData.Country != 0)
        {
            if (country != ALDAREX.GameDataMgr.playerData.Country)
            {
                if (isFloat)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(3888));
                }
                return false;
            }
        }
        // powerSelf is the Power in the player's own office config, or 0 without an office. The
        // target office may be at most 1 above it. Example: own 3 with target 5 differs by 2 and
        // fails; target 4 passes. Finally at least one fight attempt must remain.
        int powerSelf = 0;
        if (ALDAREX.GameDataMgr.playerData.Office != 0)
        {
            FightforOfficeData myoffice = ALDAREX.GameDataMgr.fightforData.GetOfficeData(country, ALDAREX.GameDataMgr.playerData.Office);
            powerSelf = myoffice.cfg.Power;
        }

        FightforOfficeData fightOffice = ALDAREX.GameDataMgr.fightforData.GetOfficeData(country, office);
        if (fightOffice.cfg.Power - powerSelf > 1)
        {
            if (isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, FightForData.GetTopOffice(country, office));
            }
            return false;
        }
        if (ALDAREX.GameDataMgr.fightforData.FightforCount <= 0)
        {
            if (isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(3887));
            }
            return false;
        }
        return true;
    }

    public bool CanEnterCP_friendBoss(bool isFloat = false)
    {
        if (!ALDAREX.GameDataMgr.bossData.CanFightBoss())
        {
            if (isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(3633));
            }
            return false;
        }
        return true;
    }

    public bool CanEnterCP_campFight(bool isFloat = false)
    {
        // Fails when the camp-fight player unit has no entries left (0 or below) and shows message
        // 4027 when asked to.
        CFPlayerUnit player = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(false);
        
        if (player.surpEnterCount <= 0)
        {
            if (isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(4027));
            }
            return false;
        }
        return true;
    }

    public bool CanZhanliTip(uint checkId)
    {
        // Compares the player's power with the checkpoint's recommended power. When it falls
        // short, a three-line dialog shows the required and current power. It returns false, and
        // proceeding happens only through the dialog's second button, CallEnterCheckPoint.
        CheckPointUnit checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(checkId);
        if (ALDAREX.GameDataMgr.playerData.Power < checkUnit.cfg.power)
        {
            // The dialog's vertical offset is set before it opens, so the taller three-line
            // message fits.
            ALDAREX.GameDataMgr.dialogData.offsetY = -80;
            string str = JSUtil.GetYellowTxt(JSUtil.FormatUIString(218)) + JSUtil.GetGreenTxt(checkUnit.cfg.power.ToString()) + "\n" +
                JSUtil.GetRedTxt(JSUtil.FormatUIString(217) + ALDAREX.GameDataMgr.playerData.Power.ToString()) + "\n" +
                JSUtil.FormatUIString(216);

            ALDAREX.FaceCenter.OpenDialogFace(str,
                DialogType.None,
                new Action[] { CallGotoTeamFace, CallEnterCheckPoint },
                new string[] { JSUtil.FormatUIString(29), JSUtil.FormatUIString(30) },
                true);
            return false;
        }
        return true;
    }

    private void CallGotoTeamFace()
    {
        // With bigType -1 the team face opens directly on the first fighting hero, so Fighting
        // must not be empty. Otherwise the checkpoint is exited with TeamFace as the panel to
        // return to.
        if (SceneMgr.checkPoint.bigType == -1)
        {
            ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID;
            ALDAREX.FaceCenter.OpenTeamFace(0, false);
        }
        else
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.TeamFace;
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
    }

    /// <summary>
    /// Shared final step of entry, reached directly or from a dialog button. IsLoading is raised
    /// first, and the chapter and map are taken from the cached _will_enter_id. When the scene
    /// request fails IsLoading is lowered again and nothing is sent; otherwise sampling starts and
    /// the mode's enter request goes out.
    /// </summary>
    private void CallEnterCheckPoint()
    {
        IsLoading = true;
        ALDAREX.GameDataMgr.levelData.SetFunctionFight();
        ALDAREX.GameDataMgr.levelData.curChapterId = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(_will_enter_id).cfg.chapter_id;
        ALDAREX.GameDataMgr.levelData.curMapID = _will_enter_id;
        CallJSApi.CallLoadJsObjToCs();

        if (ZMG.SceneMgr.RequestEnter(_will_enter_id) == false)
        {
            IsLoading = false;
            EDebug.Log("请求进入关卡ID" + _will_enter_id + " 失败 资源不足");
            return;
        }

        // One sample is taken right away, then CombatSamping is registered as the recurring
        // sampler until ReqCheckFinish ends the session.
        CombatSamping();
        ALDAREX.MiscMgr.BeginSampingData(CombatSamping);

        switch ((FunctionType)check.cfg.bigType)
        {
            case FunctionType.PVP:
                MsgArena.Instance.ReqArenaFight();
                break;

            case FunctionType.CROSS_CITY:
                // Cross-city fights send no enter message. The active data object starts its round
                // locally and level data is told about the entry straight away.
                if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                {
                    ALDAREX.GameDataMgr.crossCityWarData.RoundStart();
                }
                else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                {
                    ALDAREX.GameDataMgr.crossArena5V5Data.RoundStart();
                }
                else
                {
                    ALDAREX.GameDataMgr.arenaInterServiceData.RoundStart();
                }
                ALDAREX.GameDataMgr.levelData.OnEnterCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID);
                break;

            case FunctionType.ROB:
                MsgRob.Instance.ReqRobFubenEnter();
                break;

            case FunctionType.KRUUNU:
                MsgKruunu.Instance.Req12003();
                break;

            case FunctionType.RESCUE_HERO:
                MsgLevel.Instance.ReqChapterEnter(_will_enter_id, _will_boss_id, _will_count, _will_office, _will_office_id, _will_campfight_enemy_id, _will_campfight_difficulty, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId, "", 0);
                break;
            case FunctionType.WAIWUBOSS:
                // With comeInFighting 1, no enter request is sent for this boss type. IsLoading
                // stays true until something else resets it.
                if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1)  //圣域
                    return;

                MsgLevel.Instance.ReqChapterEnter(_will_enter_id, _will_boss_id, _will_count, _will_office, _will_office_id, _will_campfight_enemy_id, _will_campfight_difficulty, 0, _will_cartId, ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo != null ? ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.grade : 0);
                break;

            default:    // 除了竞技场和抢劫，其余所有
                // The last argument is the hall-of-fame master grade, or 0 without a current
                // master. The opponent roleId is sent as 0 here, and only RESCUE_HERO passes it.
                MsgLevel.Instance.ReqChapterEnter(_will_enter_id, _will_boss_id, _will_count, _will_office, _will_office_id, _will_campfight_enemy_id, _will_campfight_difficulty, 0, _will_cartId, ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo != null ? ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.grade : 0);
                break;
        }
    }

    /// <summary>
    /// 战斗数据采样
    /// </summary>
    private void CombatSamping()
    {
        // 获取时间
        int time = -1;
        List<HeroUnitCsObj> monsterList = null;

        // Without a GameMgr instance the time stays -1 and no monster list is sent. Monster units
        // are collected only in the PvP-style modes listed, and not when the opponent is a robot.
        if (GameMgr.instance != null)
        {
            time = GameMgr.instance.time;
            switch (GameMgr.instance.functionType)
            {
                case FunctionType.PVP:
                case FunctionType.ARENA:
                case FunctionType.ROB:
                case FunctionType.FIGHTFOR:
                case FunctionType.CAMPFIGHT:
                case FunctionType.RESCUE_HERO:
                case FunctionType.PROVING_GROUNDS:
                case FunctionType.HALL_OF_FAME:
                case FunctionType.CROSS_CITY:
                    if (!CSGameDataMgr.playerData.IsPVPRobat())
                    {
                        monsterList = CSGameDataMgr.playerData.GetMonsterUnits();
                    }
                    break;
            }
        }

        // The checkpoint id prefers the unit from the last entry, then the id in the finish
        // request, and otherwise falls back to 99999.
        uint checkPointId = 99999;
        {
            if (check == null)
            {
                if (reqFinishData == null)
                {
                    checkPointId = 99999;
                }
                else
                {
                    checkPointId = reqFinishData.id;
                }
            }
            else
            {
                checkPointId = check.id;
            }
        }

        ALDAREX.MiscMgr.SampingData(time, checkPointId, CSGameDataMgr.heroData.GetHeroInfos(), monsterList);
    }

    /// <summary>
    /// One-shot reply handler for the request made in CanEnterCP_Elite_count. arg is the checkpoint
    /// id. The purchases left are the VIP elite_level minus the checkpoint's restCount. Example:
    /// elite_level 5 and restCount 2 leave 3.
    /// </summary>
    void ResGetRestCount(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_CHAPTER_GET_REST_COUNT", ResGetRestCount);

        CheckPointUnit checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)ev.arg);

        int restcount = (int)(ALDAREX.GameDataMgr.vipData.GetVipUnit().cfg.elite_level - checkUnit.restCount);
        // The price is looked up for goods 10002 at the current restCount, and the flow stops when
        // the player cannot afford it. This happens before the zero-purchases case, so an
        // unaffordable price hides the VIP prompt.
        int costGold = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(10002, (int)checkUnit.restCount).curPrice_1;

        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)costGold) == false)
            return;

        // With no purchases left, the dialog only offers a link to the VIP face. Otherwise the
        // checkpoint id is remembered and a confirm dialog shows the price and the remaining
        // purchases.
        if (restcount <= 0)
        {
            ALDAREX.FaceCenter.OpenDialogFace(
                    JSUtil.FormatUIString(220),
                    DialogType.Center_rest,
                    new Action[] { null, LookVip, null },
                    new string[] { JSUtil.FormatUIString(1008) });
        }
        else
        {
            restCountEliteId = checkUnit.id;
            ALDAREX.FaceCenter.OpenDialogFace(
                    JSUtil.FormatUIString(212, costGold, restcount),
                    DialogType.Cancel_Sure,
                    new Action[] { SureRestEnterCount });
        }
    }

    void LookVip()
    {
        ALDAREX.FaceCenter.OpenVipFace();
    }

    /// <summary>
    /// Checkpoint waiting for the buy confirmation. 0 means none pending.
    /// </summary>
    private uint restCountEliteId = 0;

    void SureRestEnterCount()
    {
        // The id is cleared after sending, so a second confirm press with nothing pending sends no
        // duplicate purchase.
        if (restCountEliteId == 0)
            return;

        MsgLevel.Instance.ReqBuyEnterCount(restCountEliteId);
        restCountEliteId = 0;
    }

    #endregion

    /// <summary>
    /// Clears the loading flag and resets level data, unblocking EnterCheckPoint(uint, ...) after
    /// an interrupted load.
    /// </summary>
    public void Reset()
    {
        IsLoading = false;

        ALDAREX.GameDataMgr.levelData.Reset();
    }


    /// <summary>
    /// Reply step for PvP entry: code 0 sends the chapter enter with the cached _will_* fields,
    /// with no cart id and grade 0. Any other code only clears IsLoading so a new entry can start.
    /// </summary>
    public void EnterCheckPointPVP(uint code)
    {
        if (code == 0)
        {
            MsgLevel.Instance.ReqChapterEnter(_will_enter_id, _will_boss_id, _will_count, _will_office, _will_office_id, _will_campfight_enemy_id, _will_campfight_difficulty, 0, "", 0);
        }
        else
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// First button of the battle-slot dialog in CanBattleSlotHero. It opens team selection instead
    /// of entering.
    /// </summary>
    void CallGotoTeamSeleteFace()
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace();
    }
}
