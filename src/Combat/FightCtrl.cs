// Written from the callers of the first commit because the combat engine was not in it.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fighter's actions on the frame loop: its rage grows, it attacks the front enemy each cdtime of its normal
/// attack, and it casts its active skill when its rage is full.
/// </summary>
public class FightCtrl
{
    public bool isUsingActiveSkill;
    public Skill activeSkill;
    private CombatEntity owner;
    private float atkTime;
    private float skillTime;

    public FightCtrl(CombatEntity owner)
    {
        this.owner = owner;
    }

    public bool ActiveSkillFillConsume(Skill skill)
    {
        return skill != null && owner.hp > 0 && owner.rage >= owner.maxRage;
    }

    public bool UseSkillAuto(Skill skill)
    {
        if (!ActiveSkillFillConsume(skill))
            return false;
        Cast(skill);
        return true;
    }

    public void UseSkillUI(int index, Action callback)
    {
        Skill skill = owner.GetActiveSkill();
        if (skill == null || skill.index != index || !ActiveSkillFillConsume(skill))
            return;
        Cast(skill);
        if (callback != null)
            callback();
    }

    public void BreakSkill(bool isBreak)
    {
        isUsingActiveSkill = false;
        activeSkill = null;
    }

    /// <summary>
    /// One frame of the fight; castOnOwn: the fighter casts its active skill itself once its rage is full.
    /// </summary>
    public void Update(float deltaTime, bool castOnOwn)
    {
        if (owner.hp <= 0)
            return;
        owner.buffCtrl.Update(deltaTime);
        owner.rage = Mathf.Min(owner.maxRage, owner.rage + owner.rageGrowth * deltaTime);
        if (isUsingActiveSkill)
        {
            skillTime -= deltaTime;
            if (skillTime <= 0)
                BreakSkill(false);
            return;
        }
        if (castOnOwn && UseSkillAuto(owner.GetActiveSkill()))
            return;
        atkTime -= deltaTime;
        if (atkTime <= 0 && owner.normalSkill != null)
        {
            atkTime = owner.normalSkill.mpJson.cdtime;
            Hit(owner.normalSkill);
        }
    }

    private void Cast(Skill skill)
    {
        owner.rage = 0;
        isUsingActiveSkill = true;
        activeSkill = skill;
        skillTime = skill.mpJson.activetime;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("USING_SKILL", owner.id, skill.mTplID));
        Hit(skill);
    }

    /// <summary>
    /// The skill strikes its target_num front enemies (at least one) through Formula, and lays its buffs of the
    /// Single target on them.
    /// </summary>
    private void Hit(Skill skill)
    {
        List<CombatEntity> enemies = GameMgr.instance.GetEnemies(owner);
        int[] buffIds = JSUtil.GetArticle_Int(skill.mpJson.buffid);
        int[] buffTargets = JSUtil.GetArticle_Int(skill.mpJson.bufftarget);
        for (int i = 0; i < enemies.Count && i < Mathf.Max(1, skill.mpJson.target_num); i++)
        {
            enemies[i].Hurt(Formula.ComputDamage(owner, enemies[i], skill.mpJson.coefficient), owner);
            for (int j = 0; j < buffIds.Length && j < buffTargets.Length; j++)
            {
                if (buffTargets[j] == (int)TargetRiches.Single)
                    enemies[i].buffCtrl.AddBuff(buffIds[j]);
            }
        }
    }
}
