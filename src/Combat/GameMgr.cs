// Written from the callers of the first commit because the combat engine was not in it.
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;

/// <summary>
/// The running fight: its checkpoint, clock, auto modes and public skill cooldown, and its fighters' actions on the
/// frame loop. instance is null outside a fight.
/// </summary>
public class GameMgr : IZUpdate
{
    public static GameMgr instance;

    /// <summary>
    /// The seconds a fight lasts: the code names no table for the fight's clock.
    /// </summary>
    public const int FIGHT_TIME = 90;

    public CheckPointUnit checkPoint;
    public FunctionType functionType;
    public JSCTaixuTipCfg taixuTip;
    public int maxTime;
    public int time;
    /// <summary>
    /// The clock runs while this is set; the pause panels clear it while they show.
    /// </summary>
    public bool IsTimeLock = true;
    public bool isAuto;
    public bool isAutoSkill;
    public bool isFrozen;
    public bool isPublicCD;
    public bool isNpcBehaviourLocked;
    public List<string> reinPlusAttStrList = new List<string>();
    public List<string> leadPlusAttStrList = new List<string>();
    public List<string> speCheckPlusAttStrList = new List<string>();
    public bool isFighting;
    public bool isOver;
    private float secondTimer;
    private float publicCDTime;

    public GameMgr(CheckPointUnit checkPoint, int maxTime)
    {
        this.checkPoint = checkPoint;
        functionType = (FunctionType)checkPoint.cfg.bigType;
        this.maxTime = time = maxTime;
        instance = this;
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener("COMBAT_WIN", OnCombatWin);
        ZEventCenter.AddEventListener("COMBAT_LOSE", OnCombatLose);
        ZEventCenter.AddEventListener(ZMG.SceneMgr.SCENE_START_LOAD, OnExit);
    }

    /// <summary>
    /// The engine of a fight scene that has loaded: the fight of the checkpoint, the player's fighting heroes
    /// against the checkpoint's monsters or the current opponent, which the level gets with GAMEINIT. It ends when
    /// the next scene starts to load.
    /// </summary>
    public static void StartFight(CheckPointUnit checkPoint)
    {
        if (instance != null)
            instance.OnExit(null);
        HeroMgr.instance = new HeroMgr();
        NpcMgr.instance = new NpcMgr();
        new GameMgr(checkPoint, FIGHT_TIME);
        ZEventCenter.DispatchEvent(new ZEvent("GAMEINIT", checkPoint.id));
        HeroMgr.instance.CreateHeros();
        NpcMgr.instance.CreateNpcs(checkPoint.cfg);
        // A cross-server fight's round takes each side's first team with heroes standing: a side with none left
        // loses the round at once.
        instance.isFighting = instance.functionType == FunctionType.CROSS_CITY;
        ReplayMgr.Instance.RecordSides();
    }

    private void OnExit(ZEvent e)
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("COMBAT_WIN", OnCombatWin);
        ZEventCenter.RemoveEventListener("COMBAT_LOSE", OnCombatLose);
        ZEventCenter.RemoveEventListener(ZMG.SceneMgr.SCENE_START_LOAD, OnExit);
        if (instance == this)
            instance = null;
    }

    private void OnCombatWin(ZEvent e)
    {
        if (!isOver)
            Over(true);
    }

    private void OnCombatLose(ZEvent e)
    {
        if (!isOver)
            Over(false);
    }

    /// <summary>
    /// The enemies of a fighter that stand, front first: the monsters for the player's side, the heroes for theirs.
    /// </summary>
    public List<CombatEntity> GetEnemies(CombatEntity entity)
    {
        if (entity is Hero || entity.unitType == EntityEnum.UnitType.FriendsNpc)
            return NpcMgr.instance.GetAllMonsters();
        return HeroMgr.instance.GetAllHero();
    }

    public void ZUpdate()
    {
        if (isPublicCD)
        {
            publicCDTime -= Time.deltaTime;
            isPublicCD = publicCDTime > 0;
            if (!isPublicCD)
                ZEventCenter.DispatchEvent(new ZEvent("PUBLIC_CD_END"));
        }
        if (isOver || !IsTimeLock)
            return;
        if (time > 0)
        {
            secondTimer += Time.deltaTime;
            while (secondTimer >= 1f && time > 0)
            {
                secondTimer -= 1f;
                time--;
            }
        }
        // The heroes' skills go from the fight screen's buttons where it has them (panelType 1), else on their own.
        foreach (Hero hero in HeroMgr.instance.GetAllHeros())
            hero.fightCtrl.Update(Time.deltaTime, checkPoint.cfg.panelType != 1);
        foreach (CombatEntity npc in NpcMgr.instance.GetAllFriendNpc())
            npc.fightCtrl.Update(Time.deltaTime, true);
        if (!isNpcBehaviourLocked)
        {
            foreach (CombatEntity npc in NpcMgr.instance.GetAllMonsters())
                npc.fightCtrl.Update(Time.deltaTime, true);
        }
        CheckOver();
    }

    /// <summary>
    /// The fight is won when no monster is left, and lost when no hero is left or the time is up.
    /// </summary>
    private void CheckOver()
    {
        int heroCount = HeroMgr.instance.GetAllHeros().Count;
        int monsterCount = NpcMgr.instance.GetAllMonsters().Count;
        isFighting |= heroCount > 0 && monsterCount > 0;
        if (!isFighting)
            return;
        if (heroCount == 0 || time <= 0)
            Over(false);
        else if (monsterCount == 0)
            Over(true);
    }

    /// <summary>
    /// A lost fight goes to the level with GAMELOST; a won one with GAMEWIN and its stars, then the level opens its
    /// finish panel. A replay's end shows both sides' damage (OpenHurtInfo), whose back button leaves the checkpoint.
    /// </summary>
    private void Over(bool isWin)
    {
        isOver = true;
        if (ReplayMgr.Instance.IsPlayREC)
        {
            ZEventCenter.DispatchEvent(new ZEvent("OpenHurtInfo", isWin, true));
            return;
        }
        ZEventCenter.DispatchEvent(new ZEvent("BATTLE_HEROHPORMP_DATA", Standing(HeroMgr.instance.GetAllHero()),
            Standing(NpcMgr.instance.GetAllMonsters()), isWin));
        if (!isWin)
        {
            ZEventCenter.DispatchEvent(new ZEvent("GAMELOST"));
        }
        else
        {
            CSCheckFinishData data = new CSCheckFinishData();
            bool[] grades = { IsGradeStar1(), IsGradeStar2(), IsGradeStar3() };
            foreach (bool grade in grades)
                if (grade)
                    data.stars++;
            data.starStatus = data.stars == 3 ? 1u : 0u;
            data.bossHp = (uint)NpcMgr.instance._BossConsumeHp;
            Boss boss = NpcMgr.instance.GetBoss();
            data.bossHpPer = boss == null || boss.maxHp <= 0 ? 0u : (uint)((boss.maxHp - boss.hp) * 100 / boss.maxHp);
            ZEventCenter.DispatchEvent(new ZEvent("GAMEWIN", data));
            ZEventCenter.DispatchEvent(new ZEvent("OPEN_FINISH_PANLE"));
        }
    }

    /// <summary>
    /// The fighters still standing, a line each: id_hpPercent_angerPercent_hp_mp.
    /// </summary>
    private static string Standing(List<CombatEntity> fighters)
    {
        return string.Join("\n", fighters.ConvertAll(f => EString.EFormat("{0}_{1}_{2}_{3}_{4}", f.id,
            Mathf.CeilToInt(f.hp * 100 / f.maxHp), f.maxRage > 0 ? (int)(f.rage * 100 / f.maxRage) : 0, (int)f.hp, (int)f.rage)));
    }

    public void EnterPublicCD(float waittime)
    {
        isPublicCD = true;
        publicCDTime = Mathf.Max(publicCDTime, waittime);
    }

    /// <summary>
    /// All heroes' skills are frozen; the callback runs once they are.
    /// </summary>
    public void FreezeSkill(Action callback)
    {
        isFrozen = true;
        if (callback != null)
            callback();
    }

    public CombatEntity GetEntityByID(bool isHero, int id)
    {
        return isHero ? HeroMgr.instance.GetHero(id) : NpcMgr.instance.GetNpc(id);
    }

    public List<string> GetReinPlusAttStrList()
    {
        return reinPlusAttStrList;
    }

    public List<string> GetLeadPlusAttStrList()
    {
        return leadPlusAttStrList;
    }

    public List<string> GetSpeCheckPlusAttStrList()
    {
        return speCheckPlusAttStrList;
    }

    public void LockNpcBehaviour()
    {
        isNpcBehaviourLocked = true;
    }

    public void UnLockNpcBehaviour()
    {
        isNpcBehaviourLocked = false;
    }

    public void ReActiveGameSpeedBtn(bool isCanGameSpeed)
    {
        ZEventCenter.DispatchEvent(new ZEvent("SETTING_GAME_SPEED", isCanGameSpeed));
    }

    public void SetAutoMode(bool isAuto)
    {
        this.isAuto = isAuto;
    }

    /// <summary>
    /// Asks the level to send the fight's result to the server.
    /// </summary>
    public void ReqCheckFinish()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.DispatchEvent(new ZEvent("REQCHECKFINISH"));
    }

    public bool missionTwo
    {
        get { return IsGradeStar2(); }
    }

    public bool missionThree
    {
        get { return IsGradeStar3(); }
    }

    public bool IsGradeStar1()
    {
        return IsGradeStar(checkPoint.cfg.gradetext1_lose, checkPoint.cfg.gradeValue1, 0);
    }

    public bool IsGradeStar2()
    {
        return IsGradeStar(checkPoint.cfg.gradetext2_lose, checkPoint.cfg.gradeValue2, 1);
    }

    public bool IsGradeStar3()
    {
        return IsGradeStar(checkPoint.cfg.gradetext3_lose, checkPoint.cfg.gradeValue3, 2);
    }

    /// <summary>
    /// The grade text starts with its type: 0 always met, 1 kill count, 2 the friend NPC at index alive, 3 done within value seconds.
    /// </summary>
    private bool IsGradeStar(string gradetext, int value, int index)
    {
        int type;
        int.TryParse(gradetext.Split('_')[0], out type);
        switch (type)
        {
            case 1:
                return HeroMgr.instance.killMonsterCount >= value;
            case 2:
                return NpcMgr.instance.GetAllFriendNpc().Count > index;
            case 3:
                return maxTime - time <= value;
            default:
                return true;
        }
    }
}
