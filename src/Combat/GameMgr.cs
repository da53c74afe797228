// Written from the callers of the first commit because the combat engine was not in it.
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;

/// <summary>
/// The running fight: its checkpoint, clock, auto modes and public skill cooldown. instance is null outside a fight.
/// </summary>
public class GameMgr : IZUpdate
{
    public static GameMgr instance;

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
    }

    public void ZUpdate()
    {
        if (isPublicCD)
        {
            publicCDTime -= Time.deltaTime;
            isPublicCD = publicCDTime > 0;
        }
        if (isOver)
            return;
        if (IsTimeLock && time > 0)
        {
            secondTimer += Time.deltaTime;
            while (secondTimer >= 1f && time > 0)
            {
                secondTimer -= 1f;
                time--;
            }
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
        {
            isOver = true;
            ZEventCenter.DispatchEvent(new ZEvent("GAMELOST"));
        }
        else if (monsterCount == 0)
        {
            isOver = true;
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
        }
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
                List<CombatEntity> friendNpcs = NpcMgr.instance.GetAllFriendNpc();
                return friendNpcs.Count > index;
            case 3:
                return maxTime - time <= value;
            default:
                return true;
        }
    }
}
