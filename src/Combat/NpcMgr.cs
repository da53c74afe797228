// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The fighters of the other side in the current fight, round after round, and the buffs laid on all of them.
/// </summary>
public class NpcMgr
{
    public static NpcMgr instance = new NpcMgr();

    public int curRound;
    public int TotalRound;
    public bool isPowerBuff;
    public float scrAtkInAllBuff;
    public float _BossConsumeHp;
    public List<int> globalBuffs = new List<int>();
    public List<HERO_ELEMENT> roundElements = new List<HERO_ELEMENT>();
    private List<CombatEntity> npcs = new List<CombatEntity>();

    /// <summary>
    /// A replay's other side, as it was recorded; else the monsters that the checkpoint's npcArr names; a checkpoint that names none is fought against the current
    /// opponent: its heroes, or the monsters of a robot; a robot holder of the fight for the lands (FIGHTFOR) by its
    /// robot row's monsters and level; a cross-server fight (CROSS_CITY) against the round's heroes
    /// of the other side of its data; the proving grounds against the tower's robots still standing, with the hp they
    /// kept (a percentage; 0 before they are first fought); a friend boss's fight (FriendBoss) against the chosen boss,
    /// with the hp it has left; the union dungeon's boss (ShiliChallenge) with the hp its union has left.
    /// </summary>
    public void CreateNpcs(JSCCheckpointCfg checkPoint)
    {
        TotalRound = 1;
        if (ReplayMgr.Instance.IsPlayREC)
        {
            foreach (HeroUnitCsObj unit in ReplayMgr.Instance.replay.enemyHeros)
                AddHero(unit);
            return;
        }
        int[] monsterIds = JSUtil.GetArticle_Int(checkPoint.npcArr);
        if (monsterIds.Length == 0 && (FunctionType)checkPoint.bigType == FunctionType.PROVING_GROUNDS)
        {
            foreach (TrialRobotNPCCSObj robot in CSGameDataMgr.provingGroundData.data.trialRobots)
            {
                CombatEntity npc = AddMonster(robot.npcId);
                if (robot.residualHp > 0)
                    npc.hp = npc.maxHp * robot.residualHp / 100;
            }
            return;
        }
        if (monsterIds.Length == 0 && (FunctionType)checkPoint.bigType == FunctionType.CROSS_CITY)
        {
            foreach (HeroUnitCsObj unit in CSGameDataMgr.arenaInterServiceData.enemyPlayerData.heroGroups)
                AddHero(unit);
            return;
        }
        if (monsterIds.Length == 0 && (FunctionType)checkPoint.bigType == FunctionType.FriendBoss)
        {
            BossUnitCsObj unit = CSGameDataMgr.bossData.data;
            AddBoss((int)unit.monsterID, unit.maxHp, unit.hp);
            return;
        }
        if (monsterIds.Length == 0 && (FunctionType)checkPoint.bigType == FunctionType.ShiliChallenge)
        {
            ShiliBossUnitCsObj unit = CSGameDataMgr.shiliBossData.data;
            AddBoss((int)unit.monsterID, unit.maxHp, unit.hp);
            return;
        }
        if (monsterIds.Length == 0 && (FunctionType)checkPoint.bigType == FunctionType.FIGHTFOR && !CSGameDataMgr.fightforData.data.isRealMan)
        {
            foreach (object monsterId in CSGameDataMgr.fightforData.data.monsterIdArr)
                AddMonster(System.Convert.ToInt32(monsterId)).viewLevel = CSGameDataMgr.fightforData.data.level;
            return;
        }
        OtherPlayerCsObj other = CSGameDataMgr.playerData.data.currentOtherPlayer;
        if (monsterIds.Length == 0 && other != null)
        {
            foreach (HeroUnitCsObj unit in CSGameDataMgr.playerData.GetMonsterUnits())
                AddHero(unit);
            foreach (PVPRobotNPC robot in other.robotNpcs)
            {
                CombatEntity npc = AddMonster(robot.npcId);
                npc.viewLevel = robot.viewLevel;
                npc.viewGrade = robot.viewGrade;
            }
        }
        foreach (int monsterId in monsterIds)
            AddMonster(monsterId);
    }

    private void AddHero(HeroUnitCsObj unit)
    {
        CombatEntity npc = new CombatEntity((int)unit.id, EntityEnum.UnitType.Self);
        npc.SetNumbers(unit);
        AddNpc(npc);
    }

    private CombatEntity AddMonster(int monsterId)
    {
        CombatEntity npc = new CombatEntity(monsterId, EntityEnum.UnitType.Npc);
        npc.SetNumbers(CfgMgr.Instance.GetMonstersCfg(monsterId));
        AddNpc(npc);
        return npc;
    }

    // A boss fought with the hp that its owner (the player's, or the union's) has left.
    private void AddBoss(int monsterID, float maxHp, float hp)
    {
        Boss boss = new Boss(monsterID);
        boss.SetNumbers(CfgMgr.Instance.GetMonstersCfg(monsterID));
        boss.maxHp = maxHp;
        boss.hp = hp;
        AddNpc(boss);
    }

    public void AddNpc(CombatEntity npc)
    {
        npcs.Add(npc);
        foreach (int buffID in globalBuffs)
            npc.buffCtrl.AddBuff(buffID);
    }

    private bool IsFriend(CombatEntity npc)
    {
        return npc.unitType == EntityEnum.UnitType.FriendsNpc;
    }

    public List<CombatEntity> GetAllMonsters()
    {
        return npcs.FindAll(n => n.hp > 0 && !IsFriend(n));
    }

    public List<CombatEntity> GetAllFriendNpc()
    {
        return npcs.FindAll(n => n.hp > 0 && IsFriend(n));
    }

    /// <summary>
    /// The heroes of the other side (PVP) among the living monsters.
    /// </summary>
    public List<CombatEntity> GetHeroNpcList()
    {
        return GetAllMonsters().FindAll(n => n.unitType == EntityEnum.UnitType.Self);
    }

    public CombatEntity GetNpc(int id)
    {
        return npcs.Find(n => n.id == id);
    }

    public CombatEntity GetHostilNpcById(int id)
    {
        return GetAllMonsters().Find(n => n.id == id);
    }

    public Biaoche GetBiaoche()
    {
        return (Biaoche)npcs.Find(n => n is Biaoche);
    }

    public HERO_ELEMENT GetElement(int round)
    {
        return round >= 0 && round < roundElements.Count ? roundElements[round] : default(HERO_ELEMENT);
    }

    public void AddGlobalBuff(int buffID)
    {
        if (!globalBuffs.Contains(buffID))
            globalBuffs.Add(buffID);
    }

    public Boss GetBoss()
    {
        return (Boss)npcs.Find(n => n is Boss);
    }

    public bool bossIsKilled()
    {
        Boss boss = GetBoss();
        return boss != null && boss.hp <= 0;
    }

    public bool shiliBossIsKilled()
    {
        return bossIsKilled();
    }

    /// <summary>
    /// The dead leave the field and the hero of the given id comes in for them.
    /// </summary>
    public void ChangeHeroToDead(int id)
    {
        npcs.RemoveAll(n => n.hp <= 0);
        CombatEntity npc = new CombatEntity(id, EntityEnum.UnitType.Self);
        npc.hp = npc.maxHp = 1;
        AddNpc(npc);
    }

    public void CreatGuideNpcs(int round, bool canFight)
    {
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CREAT_GUIDE_NPC", round, canFight));
    }
}
