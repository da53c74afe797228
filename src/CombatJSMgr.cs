/*
 * Runs per-battle buff bookkeeping and a speed check. StartCombat subscribes to skill events and,
 * 0.1 s later, AddAllBuffBugFix walks each side's skills, pet talents and arms books, and applies
 * the buffs they carry to the matching side. OnUsingSkill schedules delayed buffs when hero 1058
 * casts skill 1058004, and it also checks Time.timeScale. OnUsingSkillTest compares a hero's
 * halfwidth with its config. Either check can open a dialog that quits the app. AddAISPVPBuff
 * parses a config string and registers with AllUpdate so ZUpdate applies buffID on a timer, until
 * RemoveAISPVPBuff runs or the game ends.
 */
using System;
using System.Collections.Generic;
using DRARIRO;
using UnityEngine;
using CEvent;
using ZMG;

public class CombatJSMgr : IZUpdate
{
    /// <summary>
    /// When true, OnGameOver restores the checkpoint's IsExtryHero flag from config.
    /// </summary>
    public bool isFifthHero;
    /// <summary>
    /// buffID, isLoop, startTime, interval, intervalArr and buffTime are all set by AddAISPVPBuff
    /// and consumed by ZUpdate/AddBuff.
    /// </summary>
    int buffID;
    bool isLoop;

    float startTime;
    float interval;
    /// <summary>
    /// Only used when isLoop is false: remaining waits between applications, consumed from the
    /// front.
    /// </summary>
    List<float> intervalArr;
    /// <summary>
    /// Countdown in seconds until the next AddBuff; starts at startTime.
    /// </summary>
    float buffTime;
    /// <summary>
    /// Handles returned by DelayCall; 0 means nothing is pending, which OnUsingSkill uses to allow
    /// only one scheduled call per side at a time.
    /// </summary>
    uint heroAddBuffDelay;
    uint npcAddBuffDelay;
    float delayTime;

    /// <summary>
    /// Latches once a check has scheduled YourMakeCheck, so the dialog is queued at most once until
    /// StartCombat resets it.
    /// </summary>
    bool isChecking;
    int zhugeliangBuffID = 1058004;

    /// <summary>
    /// Win/loss listeners are added once per instance; GAMEWIN runs OnGameOver's cleanup and then
    /// its own extra step.
    /// </summary>
    public CombatJSMgr() {
        ZEventCenter.AddEventListener<ZEvent>("GAMEWIN", OnGameWin);
        ZEventCenter.AddEventListener<ZEvent>("GAMELOST", OnGameOver);
    }

    public void StartCombat() {
        isChecking = false;
        ZEventCenter.AddEventListener<ZEvent>("USING_SKILL", OnUsingSkill);
        ZEventCenter.AddEventListener<ZEvent>("SkillTestXingNeng", OnUsingSkillTest);
        // AddAllBuffBugFix runs once, 0.1 s after combat starts, not immediately.
        BehaviourUtil.DelayCall(0.1f, AddAllBuffBugFix);
    }

    /// <summary>
    /// e.arg is expected to box the hero ID and e.arg1 the skill ID; both are cast straight to int.
    /// </summary>
    private void OnUsingSkill(ZEvent e) {
        if (e.arg != null && e.arg1 != null) {
            int heroID = (int)e.arg;
            if (heroID == 1058) {
                int skillId = (int)e.arg1;
                CombatEntity entity = HeroMgr.instance.GetHeroByID(heroID);
                // The hostile NPC is looked up with the same ID, so each side's copy of hero 1058
                // is checked on its own.
                CombatEntity hostilNpc = NpcMgr.instance.GetHostilNpcById(heroID);
                if (skillId == 1058004) {
                    // Schedules only while the caster is mid active skill and no earlier call for
                    // that side is still pending.
                    bool isHeroZhuge = entity != null && entity.fightCtrl.isUsingActiveSkill && heroAddBuffDelay == 0 && entity.fightCtrl.activeSkill != null;
                    bool isNpcZhuge = hostilNpc != null && hostilNpc.fightCtrl.isUsingActiveSkill && npcAddBuffDelay == 0 && hostilNpc.fightCtrl.activeSkill != null;
                    if (isHeroZhuge) {
                        // The delay is divided by GameSpeed, e.g. a delay of 1 at speed 2 becomes
                        // 0.5. A hero cast leads to HeroAddBuff (buffs monsters); an NPC cast
                        // leads to NpcAddBuff (buffs heroes).
                        heroAddBuffDelay = BehaviourUtil.DelayCall(delayTime / ALDAREX.LevelMgr.GameSpeed, HeroAddBuff);
                    }
                    if (isNpcZhuge) {
                        npcAddBuffDelay  = BehaviourUtil.DelayCall(delayTime / ALDAREX.LevelMgr.GameSpeed, NpcAddBuff);
                    }
                }
            }
        }

        // The allowed time scale is 1.1 during GVE fighting and 1.6 otherwise, e.g. 1.5 triggers
        // only in GVE.
        if (!isChecking) {
            if (ALDAREX.GameDataMgr.gveData.isInGveFighting) {
                if (Time.timeScale > 1.1f) {
                    isChecking = true;
                    EDebug.LogError("dahaopaomadeng：" + Time.timeScale+"。");
                    BehaviourUtil.DelayCall(1f, YourMakeCheck);
                }
            }
            else {
                if (Time.timeScale > 1.6f) {
                    isChecking = true;
                    EDebug.LogError("dahaopaomadeng：" + Time.timeScale + "。");
                    BehaviourUtil.DelayCall(1f, YourMakeCheck);
                }
            }
        }
    }

    /// <summary>
    /// Shows a dialog whose only button quits the application, then passes 0 to TimeMgr under the
    /// GAMESPEED key.
    /// </summary>
    private void YourMakeCheck()
    {
        PluginsSdkMgr.Instance.ShowDialog("Exception", "Your data is abnormal", false, "Sure", "", () => { Application.Quit(); });
        TimeMgr.AddTimeScale(0, "GAMESPEED");
    }

    private void OnUsingSkillTest(ZEvent e) {
        if (!isChecking) {
            if (e.arg != null) {
                // The argument string must parse to at least four integers (hero ID, monster ID, a
                // third value, skill ID), or indexing throws.
                string str = e.arg.ToString();
                int[] ids = JSUtil.GetArticle_Int(str);
                int heroID = ids[0];
                int monsterID = ids[1];
                int where = ids[2];
                int skillId = ids[3];

                CombatEntity entity = HeroMgr.instance.GetHeroByID(heroID);
                CombatEntity hostilNpc = NpcMgr.instance.GetHostilNpcById(monsterID);

                if (entity != null) {
                    JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg(heroID);
                    // Triggers when the live halfwidth exceeds the configured one by more than 2,
                    // e.g. config 3 and live 5.5 triggers, 5 does not.
                    if (entity.halfwidth > cfg.halfwidth + 2) {
                        isChecking = true;
                        EDebug.LogError("dahaopaomadeng：" + Time.timeScale + "。");
                        BehaviourUtil.DelayCall(1f, YourMakeCheck);
                    }
                }
            }
        }
        
    }

    private void HeroAddBuff() {
        // Clearing the handle first lets a later cast schedule again.
        heroAddBuffDelay = 0;
        List<CombatEntity> all = NpcMgr.instance.GetAllMonsters();
        for (int i = 0; i < all.Count; i++) {
            // Bosses and units flagged isNotSelected are skipped.
            if (all[i].unitType != EntityEnum.UnitType.Boss && !all[i].isNotSelected) {
                all[i].buffCtrl.AddBuff(zhugeliangBuffID);
            }
        }   
    }

    private void NpcAddBuff() {
        npcAddBuffDelay = 0;
        List<Hero> all = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < all.Count; i++) {
            all[i].buffCtrl.AddBuff(zhugeliangBuffID);
        }    
    }

    public void AddBuffByID(int buffID) {
        List<Hero> heroAll = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < heroAll.Count; i++) {
            heroAll[i].buffCtrl.AddBuff(buffID);
        }
    }

    public void RemoveBuffByID(int buffID) {
        List<Hero> heroAll = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < heroAll.Count; i++) {
            heroAll[i].buffCtrl.RemoveBuffByID(buffID);
        }
    }

   
    /// <summary>
    /// Expects buffID_loop_start_rest. "1001_1_5_10" gives buff 1001 after 5 s and then every 10 s.
    /// "1001_0_5_3_4" gives a first application at 5 s, a second 3 s later and a third 4 s after
    /// that, then stops. Floats use the invariant culture, so '.' is the decimal mark on any
    /// locale.
    /// </summary>
    public void AddAISPVPBuff(int configID) {
        string numStr = CfgMgr.Instance.GetAllConfigCfg(configID).string_value;
        string[] numList = numStr.Split('_');
        buffID = int.Parse(numList[0]);
        isLoop = (numList[1] == "1");
        startTime = float.Parse(numList[2], System.Globalization.CultureInfo.InvariantCulture);
        buffTime = startTime;
        if (isLoop) {
            interval = float.Parse(numList[3], System.Globalization.CultureInfo.InvariantCulture);
        }
        else {
            intervalArr = new List<float>();
            for (int i = 0; i < numList.Length - 3; i++) {
                intervalArr.Add(float.Parse(numList[i + 3], System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        // From here ZUpdate is called each frame until RemoveAISPVPBuff.
        AllUpdate.AddUpdate(this);
    }

    private void OnGameWin(ZEvent e) {
        // Runs the shared cleanup first; CheakAdvisePower is then skipped only for a Harem fight
        // with comeInFighting equal to 1.
        OnGameOver(null);
        if (ALDAREX.GameDataMgr.levelData.functionType == FunctionType.Harem) {
            if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1) {
                return;
            }
        }
        ALDAREX.GameDataMgr.levelData.CheakAdvisePower();
    }

    private void OnGameOver(ZEvent e) {
        if (isFifthHero) {
            // Undoes AddFifthHero's change by copying the value back from the checkpoint config.
            GameMgr.instance.checkPoint.cfg.IsExtryHero = CfgMgr.Instance.GetCheckpointCfg(GameMgr.instance.checkPoint.cfg.id).IsExtryHero;
        }
        RemoveAISPVPBuff();
        // Pending delayed buff calls are stopped and the handles reset, so nothing fires after the
        // battle and the next battle can schedule again.
        BehaviourUtil.StopCoroutine(npcAddBuffDelay);
        BehaviourUtil.StopCoroutine(heroAddBuffDelay);
        npcAddBuffDelay = 0;
        heroAddBuffDelay = 0;
    }

    public void RemoveAISPVPBuff() {
        intervalArr = null;
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// Applies the timed buff to both the player's heroes and the enemy's hero NPCs.
    /// </summary>
    public void AddBuff() {
        List<Hero> all = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < all.Count; i++) {
            all[i].buffCtrl.AddBuff(buffID);
        }

        List<CombatEntity> allHost = NpcMgr.instance.GetHeroNpcList();
        for (int i = 0; i < allHost.Count; i++) {
            allHost[i].buffCtrl.AddBuff(buffID);
        }
    }

    /// <summary>
    /// IsExtryHero is forced true only for the duration of this method and reset to false at the
    /// end. Each side gains a fifth unit only when it has exactly four, and it is placed only if
    /// the list then holds five.
    /// </summary>
    public void AddFifthHero() {
        GameMgr.instance.checkPoint.cfg.IsExtryHero = true;
        List<Hero> heroList = HeroMgr.instance.GetAllHeros();
        if (heroList.Count == 4) {
            HeroMgr.instance.ChangeHeroToDead(1000);
            heroList = HeroMgr.instance.GetAllHeros();
            if (heroList.Count == 5) {
                heroList[4].rage = CfgMgr.Instance.GetHerosCfg(heroList[4].id).anger_initial;
                // Placement example: unit0 (0,0,0), unit1 (2,0,0), unit2 (0,0,-3) gives dis 3,
                // midpoint (1,0,0) and direction (0,0,1), so the new unit stands at (1,0,3),
                // facing like unit0.
                float dis = Vector3.Distance(heroList[0].position, heroList[2].position);
                Vector3 middlePoint= (heroList[0].position + heroList[1].position) / 2 + (heroList[0].position - heroList[2].position).normalized * dis;
                heroList[4].tr.position = middlePoint;
                heroList[4].tr.rotation = heroList[0].tr.rotation;
                if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5) {
                    HeroCross5v5Position();
                }
            }
        }

        List<CombatEntity> npcList = NpcMgr.instance.GetHeroNpcList();
        if (npcList.Count == 4) {
            NpcMgr.instance.ChangeHeroToDead(1000);
            npcList = NpcMgr.instance.GetHeroNpcList();
            if (npcList.Count == 5) {
                npcList[4].rage = CfgMgr.Instance.GetHerosCfg(npcList[4].id).anger_initial;
                float dis = Vector3.Distance(npcList[0].position, npcList[2].position);
                Vector3 middlePoint = (npcList[0].position + npcList[1].position) / 2 + (npcList[0].position - npcList[2].position).normalized * dis;
                npcList[4].tr.position = middlePoint;
                npcList[4].tr.rotation = npcList[0].tr.rotation;
                if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5) {
                    NpcHeroCrossv5Position();
                }
            }
        }
        GameMgr.instance.checkPoint.cfg.IsExtryHero = false;
    }

    /// <summary>
    /// Unit i takes the old position of unit idArr[i]-1: unit0 gets unit4's spot, unit2 gets
    /// unit0's, unit4 gets unit2's, and units 1 and 3 stay. Positions are cached first because
    /// moving in place would read already-moved values. idArr has five entries, so more than five
    /// units would index past it.
    /// </summary>
    private void HeroCross5v5Position() {
        int[] idArr = { 5, 2, 1, 4, 3 };
        List<Hero> npcList = HeroMgr.instance.GetAllHeros();
        Vector3[] cacheVector = new Vector3[npcList.Count];
        for (int i = 0; i < npcList.Count; i++) {
            cacheVector[i] = npcList[i].tr.position;
        }
        for (int i = 0; i < npcList.Count; i++) {
            npcList[i].tr.position = cacheVector[idArr[i] - 1];
        }
    }

    private void NpcHeroCrossv5Position() {
        int[] idArr = { 5, 2, 1, 4, 3 };
        List<CombatEntity> npcList = NpcMgr.instance.GetHeroNpcList();
        Vector3[] cacheVector = new Vector3[npcList.Count];
        for (int i = 0; i < npcList.Count; i++) {
            cacheVector[i] = npcList[i].tr.position;
        }
        for (int i = 0; i < npcList.Count; i++) {
            npcList[i].tr.position = cacheVector[idArr[i] - 1];
        }
    }

    /// <summary>
    /// The player's heroes are passed as isHero true and enemy hero NPCs as false.
    /// </summary>
    public void AddAllBuffBugFix() {
        List<CombatEntity> heroList = HeroMgr.instance.GetAllHero();
        List<CombatEntity> npcList = NpcMgr.instance.GetHeroNpcList();
        AddAllBuffBugFix(true, heroList);
        AddAllBuffBugFix(false, npcList);
    }


    /// <summary>
    /// For each unit it takes that unit's build data and reads buffs from three sources. Skills use
    /// the upgrade config when upgraded, otherwise the base skill config. The pet is the worn pet
    /// object, or one looked up by wearPetId. Arms books with target 1 are skipped.
    /// </summary>
    private void AddAllBuffBugFix(bool isHero, List<CombatEntity> list) {
        for (int i = 0; i < list.Count; i++) {
            HeroUnit builderUnit = ALDAREX.GameDataMgr.levelData.GetHeroUnitByFunction(ALDAREX.GameDataMgr.levelData.functionType, isHero, list[i].id);
            if (builderUnit != null) {
                List<SkillData> skillList = builderUnit.skillList;
                for (int j = 0; j < skillList.Count; j++) {
                    var skillData = skillList[j];
                    if (skillData.IsUpgrade) {
                        var skillCfg = skillData.GetUpgradeCfg();
                        AddAllBuffBugFix(isHero, skillCfg.bufftarget, skillCfg.buffid, list[i].atkPower);
                    }
                    else {
                        var skillCfg = CfgMgr.Instance.GetSkillCfg((int)skillList[j].id);
                        AddAllBuffBugFix(isHero, skillCfg.bufftarget, skillCfg.buffid, list[i].atkPower);
                    }
                }
                
               
                PetUnit petUnit = null;
                if (builderUnit.wearPet != null) {
                    petUnit = builderUnit.wearPet;
                }
                else if (!string.IsNullOrEmpty(builderUnit.wearPetId)){
                    petUnit = ALDAREX.GameDataMgr.petsData.GetPetUnit(builderUnit.wearPetId);
                }
                if (petUnit != null) {
                    var ids = petUnit.TalentSkillArr;
                    for (int k = 0; k < ids.Length; k++) {
                        var skillCfg = CfgMgr.Instance.GetSkillCfg(ids[k]);
                        AddAllBuffBugFix(isHero, skillCfg.bufftarget, skillCfg.buffid, list[i].atkPower);
                    }
                }
                ArmsBookUnit books = null;
                if (builderUnit.isEquipArmsBook())
                {
                    for (int i2 = 0; i2 < builderUnit.armsBookList.Length; i2++)
                    {
                        if (builderUnit.armsBookList[i2]!=null)
                        {
                            books = builderUnit.armsBookList[i2];
                            if (books.buffTargetList != null)
                            {
                                for (int k = 0; k < books.buffTargetList.Count; k++)
                                {
                                    // Non-1 targets are forwarded, but AddArmsBooksBuffBugFix acts
                                    // only on 2 and 18.
                                    if (books.buffTargetList[k].buffTarget != 1)
                                    {   
                                        AddArmsBooksBuffBugFix(isHero, books.buffTargetList[k].buffTarget, books.buffTargetList[k].buffId);
                                    }                                 
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 武阁阵法BUFF添加处理
    /// </summary>
    private void AddArmsBooksBuffBugFix(bool isHero, int bufftarget, int buffid)
    {
        // Target 2 buffs the opposing side, target 18 buffs the unit's own side; other targets
        // only log. Attack power is passed as 0.
        if (isHero)
        {
            if (bufftarget == 2)
            {
                AddAllBuffBugFix(true, buffid, 0);
            }
            if (bufftarget == 18)
            {
                AddAllBuffBugFix(false, buffid, 0);
            }
        }
        else
        {
            if (bufftarget == 2)
            {
                AddAllBuffBugFix(false, buffid, 0);
            }
            if (bufftarget == 18)
            {
                AddAllBuffBugFix(true, buffid, 0);
            }
        }
        EDebug.LogWarning("武阁Log：CombatJSMgr脚本生效,isHero：" + isHero + ",buff目标范围：" + bufftarget + "，buffID：" + buffid);
    }

    private void AddAllBuffBugFix(bool isHero, string bufftarget, string buffid, float atkPower) {
        // Targets and buffs are parallel lists: buff i is applied only when target i equals
        // TargetRiches.Global.
        int[] skillTarget = JSUtil.GetArticle_Int(bufftarget);
        int[] skillbuff = JSUtil.GetArticle_Int(buffid);
        for (int i = 0; i < skillTarget.Length; i++) {
            if (skillTarget[i]==(int)TargetRiches.Global)
            {
                AddAllBuffBugFix(isHero, skillbuff[i], atkPower);
            }
        }
    }

    private void AddAllBuffBugFix(bool isHero, int buffID, float atkPower) {
        EDebug.LogWarning(isHero + "---AddAllBuffBugFix---" + buffID);
        // isHero true means the source is on the player's side, so the enemy monsters receive the
        // buff. scrAtkInAllBuff is set before applying, and the buff is also registered through
        // AddGlobalBuff.
        if (isHero) {
            List<CombatEntity> all = NpcMgr.instance.GetAllMonsters();
            NpcMgr.instance.scrAtkInAllBuff = atkPower;
            for (int i = 0; i < all.Count; i++) {
                // In a Harem fight with comeInFighting 1, buff 1076018 is not added to monsters,
                // but AddGlobalBuff still runs.
                if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1 && buffID == 1076018) {
                    EDebug.LogWarning(isHero + "---后宫BOSS屏蔽buff，"+buffID + "---");
                }
                else {
                    all[i].buffCtrl.AddBuff(buffID);
                }                
            }
            NpcMgr.instance.AddGlobalBuff(buffID);
        }
        else {
            List<Hero> heroAll = HeroMgr.instance.GetAllHeros();
            for (int i = 0; i < heroAll.Count; i++) {
                heroAll[i].buffCtrl.AddBuff(buffID);
            }
        }
    }

    /// <summary>
    /// Counts down with Time.deltaTime. On expiry the next wait replaces buffTime instead of being
    /// added to it, so overshoot is dropped.
    /// </summary>
    public void ZUpdate() {
        buffTime -= Time.deltaTime;
        if (buffTime < 0) {
            if (isLoop) {
                AddBuff();
                buffTime = interval;
            }
            else {
                AddBuff();
                if (intervalArr.Count > 0) {
                    buffTime = intervalArr[0];
                    intervalArr.RemoveAt(0);
                }
                else {
                    // With no waits left, the object unregisters itself, so the buff stops after
                    // the last listed interval.
                    RemoveAISPVPBuff();
                }
            }
        }
    }

}
