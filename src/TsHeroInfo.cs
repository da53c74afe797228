/*
 * Rebuilds one hero's combat stats and reduces them to a single power score. A hero is loaded
 * either from a server response, which also supplies percent bonuses into plusAtt and has the
 * leader skill of the hero in the player's first Fighting slot subtracted, or from a config
 * HeroUnit, which fills base stats only. Both paths then record id, element and skills from the
 * config unit. Callers may later set bonus values through UpdateCurPlusAttribute, held in
 * curPlusAtt. GetHeroPower reads every stat through GetHeroAttr, which merges base, plus and
 * current-bonus values, then adds a per-level amount for normal-attack and passive skills.
 */
using System.Collections.Generic;
using UnityEngine;


public class TsHeroInfo
{
    public uint id;
    /// <summary>
    /// Filled by RecordSkillAndElementData; only entries typed ATTACK or PASSIVE count toward
    /// power.
    /// </summary>
    private List<FightSkillAtt> skillList = new List<FightSkillAtt>();

    /// <summary>
    /// Base stats; GetHeroAttr scales the four main stats by percent bonuses and adds flat bonuses
    /// to the six secondary ones.
    /// </summary>
    private FightAtt initAtt = new FightAtt();
    /// <summary>
    /// Percent bonuses from the server response in 1/10000 units, so 10000 means +100%; stays zero
    /// on the HeroUnit path.
    /// </summary>
    private FightPlusAtt plusAtt = new FightPlusAtt();
    /// <summary>
    /// Bonuses set from outside: attack, hp and both defenses are percents in 1/10000 units, the
    /// other six are flat additions.
    /// </summary>
    private FightCurPlusAtt curPlusAtt = new FightCurPlusAtt();

    /// <summary>
    /// Element value from the hero unit, used only in the last term of GetHeroPower.
    /// </summary>
    private int normalElement;
    public void InitData(Response10333.HeroInfo data)
    {
        initAtt.attack = data.attInfo.attack;
        initAtt.phy_def = data.attInfo.phy_def;
        initAtt.mag_def = data.attInfo.mag_def;
        initAtt.hp = data.attInfo.hp;
        initAtt.hitrate = data.attInfo.hitrate;
        initAtt.dodge = data.attInfo.dodge;
        initAtt.destroy = data.attInfo.destory;
        initAtt.block = data.attInfo.block;
        initAtt.crit = data.attInfo.crit;
        initAtt.anticrit = data.attInfo.anticrit;
        initAtt.damage_reflect = data.attInfo.damage_reflect;
        initAtt.heal_bonus = data.attInfo.heal_bonus;
        initAtt.damage_bonus = data.attInfo.damage_bonus;
        initAtt.damage_reduce = data.attInfo.damage_reduce;
        initAtt.real_damage = data.attInfo.real_damage;
        initAtt.hitrate_per = data.attInfo.hitrate_per;
        initAtt.dodge_per = data.attInfo.dodge_per;
        initAtt.destory_per = data.attInfo.destory_per;
        initAtt.block_per = data.attInfo.block_per;
        initAtt.crit_per = data.attInfo.crit_per;
        initAtt.anticrit_per = data.attInfo.anticrit_per;

        plusAtt.attack = data.attPerInfo.attack;
        plusAtt.phy_def = data.attPerInfo.phy_def;
        plusAtt.mag_def = data.attPerInfo.mag_def;
        plusAtt.hp = data.attPerInfo.hp;

        // Must follow the copies above, because it subtracts from the values just copied and would
        // be overwritten if run first.
        RemoveFightingHeorAtt();
        // Id, element and skills come from the local hero config looked up by heroID, not from the
        // response.
        RecordSkillAndElementData(ALDAREX.GameDataMgr.heroData.GetHeroUnit(data.heroID));
    }

    /// <summary>
    /// Config path: fills base stats only, so plusAtt keeps what it already held (zero on a new
    /// instance) and no leader skill is removed.
    /// </summary>
    public void InitData(HeroUnit data)
    {
        initAtt.attack = data.attack;
        initAtt.phy_def = data.phy_def;
        initAtt.mag_def = data.mag_def;
        initAtt.hp = data.hp;
        initAtt.hitrate = data.hitrate;
        initAtt.dodge = data.dodge;
        initAtt.destroy = data.destroy;
        initAtt.block = data.block;
        initAtt.crit = data.crit;
        initAtt.anticrit = data.anticrit;
        initAtt.damage_reflect = data.damage_reflect;
        initAtt.heal_bonus = data.heal_bonus;
        initAtt.damage_bonus = data.damage_bonus;
        initAtt.damage_reduce = data.damage_reduce;
        initAtt.real_damage = data.real_damage;
        initAtt.hitrate_per = data.hitrate_per;
        initAtt.dodge_per = data.dodge_per;
        initAtt.destory_per = data.destory_per;
        initAtt.block_per = data.block_per;
        initAtt.crit_per = data.crit_per;
        initAtt.anticrit_per = data.anticrit_per;
        RecordSkillAndElementData(data);
    }

    //外部调用修改数据接口
    public void UpdateCurPlusAttribute(string key, uint value, uint valuePer)
    {
        switch (key)
        {
            case "attack":
                curPlusAtt.attack = valuePer;
                break;
            case "hp":
                curPlusAtt.hp = valuePer;
                break;
            case "phy_def":
                curPlusAtt.phy_def = valuePer;
                break;
            case "mag_def":
                curPlusAtt.mag_def = valuePer;
                break;
            case "hitrate":
                curPlusAtt.hitrate = value;
                break;
            case "dodge":
                curPlusAtt.dodge = value;
                break;
            // The key is matched as spelled here, "destory", while the stored field is destroy.
            case "destory":
                curPlusAtt.destroy = value;
                break;
            case "block":
                curPlusAtt.block = value;
                break;
            case "crit":
                curPlusAtt.crit = value;
                break;
            case "anticrit":
                curPlusAtt.anticrit = value;
                break;
        }
    }

    /// <summary>
    /// Sums weighted stats as a float and floors once at the end. Each flat secondary stat is
    /// scaled by its own per-value in 1/10000 units: hitrate 200 with hitrate_per 5000 gives 200 *
    /// 1.5 * 2.5 = 750. Reflect, damage bonus and damage reduce are read the same way, as 1/10000
    /// fractions of hp or attack.
    /// </summary>
    public uint GetHeroPower()
    {
        //战力计算
        float tempPower = GetHeroAttr(HERO_ATT_KEY.ATTACK) * 0.5f + GetHeroAttr(HERO_ATT_KEY.PHYDEF) * 1.5f + GetHeroAttr(HERO_ATT_KEY.MAGDEF) * 1.5f + GetHeroAttr(HERO_ATT_KEY.HP) * 0.1f
            + GetHeroAttr(HERO_ATT_KEY.HITRATE) * (1.0f + GetHeroAttr(HERO_ATT_KEY.HITRATE_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.DODGE) * (1.0f + GetHeroAttr(HERO_ATT_KEY.DODGE_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.DESTROY) * (1.0f + GetHeroAttr(HERO_ATT_KEY.DESTORY_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.BLOCK) * (1.0f + GetHeroAttr(HERO_ATT_KEY.BLOCK_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.CRIT) * (1.0f + GetHeroAttr(HERO_ATT_KEY.CRIT_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.ANTICRIT) * (1.0f + GetHeroAttr(HERO_ATT_KEY.ANTICRIT_PER) * 0.0001f) * 2.5f
            + GetHeroAttr(HERO_ATT_KEY.HP) * GetHeroAttr(HERO_ATT_KEY.REFLECT) * 0.0001f * 0.5f
            + GetHeroAttr(HERO_ATT_KEY.HEAL_BONUS) * 25u
            + GetHeroAttr(HERO_ATT_KEY.DMGBONUS) * 0.0001f * GetHeroAttr(HERO_ATT_KEY.ATTACK) * 0.5f
            + GetHeroAttr(HERO_ATT_KEY.DMGREDUCE) * 0.0001f * GetHeroAttr(HERO_ATT_KEY.HP) * 0.1f
            + GetHeroAttr(HERO_ATT_KEY.MAGDAMAGE) * 1.5f
            + normalElement * 0.0001f * 0.25f * GetHeroAttr(HERO_ATT_KEY.ATTACK) * 0.5f;
        //自身技能增加战力值 技能属于 1.普通攻击  2.被动
        for (int i = 0; i < skillList.Count; i++)
        {
            FightSkillAtt data = skillList[i];
            // Each such skill adds 10 power per level: two skills at levels 3 and 5 add 80.
            if (data.type == SKILL_TYPE.ATTACK || data.type == SKILL_TYPE.PASSIVE)
            {
                tempPower += data.lv * 10u;
            }
        }
        // Drops the fraction of the float total, so 1234.9 becomes 1234.
        return (uint)Mathf.FloorToInt(tempPower);
    }
    /// <summary>
    /// Resolves one stat. Attack, both defenses and hp scale base by 1 + (plus + current) / 10000
    /// and floor, so attack 1000 with plus 500 and current 1500 gives 1000 * 1.2 = 1200. The six
    /// flat stats add the current bonus to base, and the remaining keys return base unchanged.
    /// </summary>
    private uint GetHeroAttr(HERO_ATT_KEY key)
    {
        switch (key)
        {
            case HERO_ATT_KEY.ATTACK:
                return (uint)Mathf.FloorToInt(initAtt.attack * (1f + (plusAtt.attack + curPlusAtt.attack) * 0.0001f));
            case HERO_ATT_KEY.PHYDEF:
                return (uint)Mathf.FloorToInt(initAtt.phy_def * (1f + (plusAtt.phy_def + curPlusAtt.phy_def) * 0.0001f));
            case HERO_ATT_KEY.MAGDEF:
                return (uint)Mathf.FloorToInt(initAtt.mag_def * (1f + (plusAtt.mag_def + curPlusAtt.mag_def) * 0.0001f));
            case HERO_ATT_KEY.HP:
                return (uint)Mathf.FloorToInt(initAtt.hp * (1f + (plusAtt.hp + curPlusAtt.hp) * 0.0001f));
            case HERO_ATT_KEY.HITRATE:
                return initAtt.hitrate + curPlusAtt.hitrate;
            case HERO_ATT_KEY.DODGE:
                return initAtt.dodge + curPlusAtt.dodge;
            case HERO_ATT_KEY.DESTROY:
                return initAtt.destroy + curPlusAtt.destroy;
            case HERO_ATT_KEY.BLOCK:
                return initAtt.block + curPlusAtt.block;
            case HERO_ATT_KEY.CRIT:
                return initAtt.crit + curPlusAtt.crit;
            case HERO_ATT_KEY.ANTICRIT:
                return initAtt.anticrit + curPlusAtt.anticrit;
            case HERO_ATT_KEY.REFLECT:
                return initAtt.damage_reflect;
            case HERO_ATT_KEY.HEAL_BONUS:
                return initAtt.heal_bonus;
            case HERO_ATT_KEY.DMGBONUS:
                return initAtt.damage_bonus;
            case HERO_ATT_KEY.DMGREDUCE:
                return initAtt.damage_reduce;
            case HERO_ATT_KEY.MAGDAMAGE:
                return initAtt.real_damage;
            case HERO_ATT_KEY.HITRATE_PER:
                return initAtt.hitrate_per;
            case HERO_ATT_KEY.DODGE_PER:
                return initAtt.dodge_per;
            case HERO_ATT_KEY.DESTORY_PER:
                return initAtt.destory_per;
            case HERO_ATT_KEY.BLOCK_PER:
                return initAtt.block_per;
            case HERO_ATT_KEY.CRIT_PER:
                return initAtt.crit_per;
            case HERO_ATT_KEY.ANTICRIT_PER:
                return initAtt.anticrit_per;
        }
        // A key with no case logs and yields 0, so that term adds nothing to power.
        EDebug.Log(EString.EFormat("enmu(HERO_ATT_KEY)没有类型{0}的对应值.......", key), false);
        return 0;
    }
    
    /// <summary>
    /// Replaces id with the unit's id and appends each skill's id, level and config type to
    /// skillList without clearing the list first.
    /// </summary>
    private void RecordSkillAndElementData(HeroUnit unit)
    {
        id = unit.id;
        normalElement = unit.HeroNormalElement;
        for (int i = 0; i < unit.skillList.Count; i++)
        {
            FightSkillAtt sk = new FightSkillAtt();
            sk.id = unit.skillList[i].id;
            sk.lv = unit.skillList[i].level;
            sk.type = (SKILL_TYPE)unit.skillList[i].cfg.type;
            skillList.Add(sk);
        }
    }

    //减去上阵的英雄的队长技（因为有双方队长相同）
    private void RemoveFightingHeorAtt()
    {
        // Uses the hero in the first Fighting slot of the player data and the skill from its
        // GetDuizhangSkill, whichever hero this instance describes.
        HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID);
        SkillData sd = hu.GetDuizhangSkill();
        string att = sd.cfg.leader_skill_att;
        uint val = (uint)sd.cfg.leader_skill_value;
        uint per = (uint)sd.cfg.leader_skill_per;
        // Percent-based attributes take per off plusAtt; an unmatched attribute name leaves every
        // stat unchanged.
        switch (att)
        {
            case "attack":
                plusAtt.attack -= per;
                break;
            case "hp":
                plusAtt.hp -= per;
                break;
            case "phy_def":
                plusAtt.phy_def -= per;
                break;
            case "mag_def":
                plusAtt.mag_def -= per;
                break;
            case "hitrate":
                // Flat leader stats are subtracted from the base value.
                initAtt.hitrate -= val;
                break;
            case "dodge":
                initAtt.dodge -= val;
                break;
            case "destory":
                initAtt.destroy -= val;
                break;
            case "block":
                initAtt.block -= val;
                break;
            case "crit":
                initAtt.crit -= val;
                break;
            case "anticrit":
                initAtt.anticrit -= val;
                break;
        }
    }
    /// <summary>
    /// One recorded skill: id, level and type as read from the hero unit's skill config.
    /// </summary>
    public class FightSkillAtt
    {
        public uint id;
        public uint lv;
        public SKILL_TYPE type;//1.普通攻击 2.连携技 3.被动 4主动 
    }
    public class FightAtt
    {
        public uint attack;
        public uint phy_def;
        public uint mag_def;
        public uint hp;
        public uint hitrate;
        public uint dodge;
        public uint destroy;
        public uint block;
        public uint crit;
        public uint anticrit;
        public uint damage_reflect;
        public uint heal_bonus;
        public uint damage_bonus;
        public uint damage_reduce;
        public uint real_damage;
        public uint hitrate_per;
        public uint dodge_per;
        public uint destory_per;
        public uint block_per;
        public uint crit_per;
        public uint anticrit_per;
        public void Clear()
        {
            attack = 0;
            phy_def = 0;
            mag_def = 0;
            hp = 0;
            hitrate = 0;
            dodge = 0;
            destroy = 0;
            block = 0;
            crit = 0;
            anticrit = 0;
            damage_reflect = 0;
            heal_bonus = 0;
            damage_bonus = 0;
            damage_reduce = 0;
            real_damage = 0;
            hitrate_per = 0;
            dodge_per = 0;
            destory_per = 0;
            block_per = 0;
            crit_per = 0;
            anticrit_per = 0;
        }
    }
    /// <summary>
    /// Percent bonuses for the four scaled stats, in 1/10000 units.
    /// </summary>
    public class FightPlusAtt
    {
        public uint attack;
        public uint phy_def;
        public uint mag_def;
        public uint hp;
        public void Clear()
        {
            attack = 0;
            phy_def = 0;
            mag_def = 0;
            hp = 0;
        }
    }
    /// <summary>
    /// Externally set bonuses: the first four are percents in 1/10000 units, the other six are flat
    /// amounts added to base.
    /// </summary>
    public class FightCurPlusAtt
    {
        public uint attack;
        public uint phy_def;
        public uint mag_def;
        public uint hp;
        public uint hitrate;
        public uint dodge;
        public uint destroy;
        public uint block;
        public uint crit;
        public uint anticrit;
        public void Clear()
        {
            attack = 0;
            phy_def = 0;
            mag_def = 0;
            hp = 0;
            hitrate = 0;
            dodge = 0;
            destroy = 0;
            block = 0;
            crit = 0;
            anticrit = 0;
        }
    }
}
