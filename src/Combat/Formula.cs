// Written from the callers of the first commit because the combat engine was not in it.
using UnityEngine;

/// <summary>
/// The formulas of a hero's numbers that the screens show, and of the damage of a hit in a fight.
/// </summary>
public static class Formula
{
    public class PlusAtt
    {
        public int hp;
        public int attack;
        public int phy_def;
        public int mag_def;
    }

    /// <summary>
    /// The gain of a star level: starLevel × (Intelligence − 12) × add, floored, as HeroUnit.GetUpgradeAddHp counts it.
    /// </summary>
    public static int ComputStarUpGrowUp(uint starLevel, int intelligence, float add)
    {
        return Mathf.FloorToInt((int)starLevel * (intelligence - 12) * add);
    }

    /// <summary>
    /// What one more star adds: (Intelligence − 12) × add, floored.
    /// </summary>
    public static int ComputStarUpGrowUpAdd(int intelligence, float add, uint lv)
    {
        return ComputStarUpGrowUp(1, intelligence, add);
    }

    /// <summary>
    /// The training limit grows with the player's level: limit + level × factor.
    /// </summary>
    public static int ComputHeroTrainUpperlimit(int limit, uint level, int limitFactor)
    {
        return limit + (int)level * limitFactor;
    }

    /// <summary>
    /// A reinforcement slot adds plus ten-thousandths of the hero's numbers, as TeamSlot shows them.
    /// </summary>
    public static PlusAtt ComputReinPlusAtt(float hp, float attack, float phy_def, float mag_def, int plus)
    {
        float att = plus / 10000f;
        PlusAtt plusAtt = new PlusAtt();
        plusAtt.hp = (int)(hp * att);
        plusAtt.attack = (int)(attack * att);
        plusAtt.phy_def = (int)(phy_def * att);
        plusAtt.mag_def = (int)(mag_def * att);
        return plusAtt;
    }

    /// <summary>
    /// The damage of a hit: the attacker's attack, raised by its buffs and scaled by the skill's coefficient, meets
    /// the defence of its attack nature (1 physical: PD, else magic: MD), raised by the target's buffs, as
    /// attack × attack / (attack + defence); the attacker's damage bonus raises it and the target's damage reduce
    /// lowers it (ten-thousandths); a hit takes whole points, as the result screens count them.
    /// </summary>
    public static float ComputDamage(CombatEntity atker, CombatEntity target, float coefficient)
    {
        float attack = atker.atkPower * (1 + atker.buffCtrl.GetAdd(BuffCtrl.ATTACK) / 10000f) * coefficient;
        bool physical = atker.attackNature == 1;
        float defence = (physical ? target.PD : target.MD) * (1 + target.buffCtrl.GetAdd(physical ? BuffCtrl.PHY_DEF : BuffCtrl.MAG_DEF) / 10000f);
        if (attack <= 0)
            return 0;
        float damage = attack * attack / (attack + Mathf.Max(0, defence));
        return Mathf.Max(0, Mathf.Floor(damage * (1 + (atker.hurtP - target.hurtL) / 10000f)));
    }
}
