// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections;
using UnityEngine;
using CEvent;

/// <summary>
/// A fighter on the map: its numbers, its skill and buff controllers and the object that places it.
/// Nothing is drawn.
/// </summary>
public class CombatEntity
{
    public int id;
    public string name;
    public string showname;
    public EntityEnum.UnitType unitType;
    public int level;
    public int starLevel;
    public int viewLevel;
    public int viewGrade;
    public float hp;
    public float maxHp;
    public float rage;
    public float maxRage;
    /// <summary>
    /// Rage gained each second (anger_growth) and for each hit taken (behurtanger).
    /// </summary>
    public float rageGrowth;
    public float beHurtRage;
    public float atkPower;
    public float PD;
    public float MD;
    public float hurtP;
    public float hurtL;
    /// <summary>
    /// The damage the fighter has dealt in this fight.
    /// </summary>
    public float hurt;
    /// <summary>
    /// The attack nature of the fighter's table (1 physical, met by PD; else magic, met by MD).
    /// </summary>
    public int attackNature;
    public float halfwidth;
    public bool isNotSelected;
    public Transform tr;
    public FightCtrl fightCtrl;
    public BuffCtrl buffCtrl;
    public Skill activeSkill;
    public Skill normalSkill;

    public CombatEntity(int id, EntityEnum.UnitType unitType)
    {
        this.id = id;
        this.unitType = unitType;
        tr = new GameObject(id.ToString()).transform;
        fightCtrl = new FightCtrl(this);
        buffCtrl = new BuffCtrl();
    }

    public Vector3 position
    {
        get { return tr.position; }
        set { tr.position = value; }
    }

    public Skill GetActiveSkill()
    {
        return activeSkill;
    }

    /// <summary>
    /// The numbers of a hero (the player's, or the opponent's in a PVP fight) as the game side hands them on.
    /// </summary>
    public void SetNumbers(HeroUnitCsObj unit)
    {
        JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg((int)unit.id);
        name = cfg.name;
        level = (int)unit.lv;
        starLevel = (int)unit.starLevel;
        hp = maxHp = unit.hp;
        atkPower = unit.attack;
        PD = unit.phy_def;
        MD = unit.mag_def;
        hurtP = unit.damage_bonus;
        hurtL = unit.damage_reduce;
        rage = unit.anger_initial;
        maxRage = unit.anger_max;
        rageGrowth = unit.anger_growth;
        beHurtRage = unit.beHurtAnger;
        attackNature = cfg.attack_nature;
        halfwidth = cfg.halfwidth;
        SetSkills(unit.skillIdList);
    }

    /// <summary>
    /// The numbers of a monster row.
    /// </summary>
    public void SetNumbers(JSCMonstersCfg cfg)
    {
        name = cfg.name;
        starLevel = cfg.star_level;
        hp = maxHp = cfg.hp;
        atkPower = cfg.attack;
        PD = cfg.phy_def;
        MD = cfg.mag_def;
        hurtP = cfg.damage_bonus;
        hurtL = cfg.damage_reduce;
        rage = cfg.anger_initial;
        maxRage = cfg.anger_max;
        rageGrowth = cfg.anger_growth;
        beHurtRage = cfg.behurtanger;
        attackNature = cfg.attack_nature;
        halfwidth = cfg.halfwidth;
        SetSkills(JSUtil.GetArticle_Int(cfg.skills));
    }

    /// <summary>
    /// The active skill is the one of type 0 (as HeroUnit.GetzhudongSkill), the normal attack the one of type ATTACK.
    /// </summary>
    private void SetSkills(IEnumerable skillIds)
    {
        if (skillIds == null)
            return;
        int index = 0;
        foreach (object skillId in skillIds)
        {
            int tplID = System.Convert.ToInt32(skillId);
            JSCSkillCfg cfg = CfgMgr.Instance.GetSkillCfg(tplID);
            if (cfg == null)
                continue;
            if (cfg.type == SkillType.ZhudongSkill && activeSkill == null)
                activeSkill = new Skill(index, tplID);
            else if (cfg.type == (int)SKILL_TYPE.ATTACK && normalSkill == null)
                normalSkill = new Skill(index, tplID);
            index++;
        }
    }

    /// <summary>
    /// Takes a hit: hp falls, rage rises; at 0 hp the fighter is out.
    /// </summary>
    public void Hurt(float damage, CombatEntity atker)
    {
        if (hp <= 0)
            return;
        bool isHero = this is Hero;
        damage = Mathf.Min(damage, hp);
        hp -= damage;
        atker.hurt += damage;
        rage = Mathf.Min(maxRage, rage + beHurtRage);
        ZEventCenter.DispatchEvent(new ZEvent("COMBATHURT", atker.id, atker is Hero, damage));
        ZEventCenter.DispatchEvent(new ZEvent("COMBATBEHURT", id, isHero, damage));
        if (this is Boss)
        {
            // The fight screen shows the boss's head bar from the first hit that it sees.
            Boss boss = (Boss)this;
            if (!boss.headShown && ALDAREX.UIMgr.isOpenFace(PanelID.CombatFace))
            {
                boss.headShown = true;
                ZEventCenter.DispatchEvent(new ZEvent("ATK_BOSS", boss));
            }
            NpcMgr.instance._BossConsumeHp += damage;
        }
        if (hp > 0)
            return;
        fightCtrl.BreakSkill(true);
        if (isHero)
            ZEventCenter.DispatchEvent(new ZEvent("HERO_DEAD", this));
        else if (unitType != EntityEnum.UnitType.FriendsNpc)
            HeroMgr.instance.killMonsterCount++;
        ZEventCenter.DispatchEvent(new ZEvent("BATTLE_HEROORNPC_DEAD", id, isHero));
        // A cross-server fight's data keeps who fell, so its next round fields the heroes still standing.
        if (GameMgr.instance != null && GameMgr.instance.functionType == FunctionType.CROSS_CITY)
            ZEventCenter.DispatchEvent(new ZEvent("REFRESH_FIGHTDATA", id, isHero));
    }
}
