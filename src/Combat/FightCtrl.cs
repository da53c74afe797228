// Written from the callers of the first commit because the combat engine was not in it.
using System;

/// <summary>
/// Casts the active skill of a fighter when its rage is full.
/// </summary>
public class FightCtrl
{
    public bool isUsingActiveSkill;
    public Skill activeSkill;
    private CombatEntity owner;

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

    private void Cast(Skill skill)
    {
        owner.rage = 0;
        isUsingActiveSkill = true;
        activeSkill = skill;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("USING_SKILL", owner.id, skill.mTplID));
    }
}
