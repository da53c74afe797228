// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fighters of the player's side in the current fight.
/// </summary>
public class HeroMgr
{
    public static HeroMgr instance = new HeroMgr();

    public Hero captain;
    public int power;
    public bool isPowerBuff;
    public int killMonsterCount;
    private List<Hero> heros = new List<Hero>();

    /// <summary>
    /// The player's fighting heroes, in the team's order, with the numbers the game side hands on (a replay's: those
    /// of the side that recorded it); a cross-server
    /// fight (CROSS_CITY) takes the round's heroes of the player's side of its data, the proving grounds the heroes
    /// picked for the tower, with the hp they kept (a percentage; 0 before their first fight there).
    /// </summary>
    public void CreateHeros()
    {
        ProvingGroundsHeroDataCSObj[] picked = GameMgr.instance.functionType == FunctionType.PROVING_GROUNDS
            ? CSGameDataMgr.provingGroundData.data.heroRealInfo : null;
        List<HeroUnitCsObj> infos = ReplayMgr.Instance.IsPlayREC ? ReplayMgr.Instance.replay.mineHeros
            : picked != null
            ? new List<HeroUnitCsObj>(System.Array.ConvertAll(picked, p => p.heroUnitCsObj))
            : GameMgr.instance.functionType == FunctionType.CROSS_CITY
            ? new List<HeroUnitCsObj>(CSGameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups)
            : CSGameDataMgr.heroData.GetHeroInfos();
        for (int i = 0; i < infos.Count; i++)
        {
            Hero hero = new Hero((int)infos[i].id);
            hero.SetNumbers(infos[i]);
            if (picked != null && picked[i].hp > 0)
                hero.hp = hero.maxHp * picked[i].hp / 100;
            hero.largeIcon = CfgMgr.Instance.GetHerosCfg(hero.id).largeIcon;
            hero.atkSpeed = 1;
            hero.marshalIndex = i;
            AddHero(hero);
        }
    }

    public void AddHero(Hero hero)
    {
        heros.Add(hero);
        if (captain == null || hero.isCaptain)
            captain = hero;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CREAT_NPC_HERO", hero));
    }

    public List<Hero> GetAllHeros()
    {
        return heros.FindAll(h => h.hp > 0);
    }

    public List<CombatEntity> GetAllHero()
    {
        return GetAllHeros().ConvertAll<CombatEntity>(h => h);
    }

    public Hero GetHero(int id)
    {
        return heros.Find(h => h.id == id);
    }

    public Hero GetHeroByID(int id)
    {
        return GetHero(id);
    }

    /// <summary>
    /// The dead leave the field and the hero of the given id comes in for them.
    /// </summary>
    public void ChangeHeroToDead(int id)
    {
        heros.RemoveAll(h => h.hp <= 0);
        Hero hero = new Hero(id);
        hero.hp = hero.maxHp = 1;
        AddHero(hero);
    }

    public void CreatGuideNpcs(int round)
    {
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CREAT_GUIDE_HERO", round));
    }

    /// <summary>
    /// The place of the lowest marshal slot, and that slot's index.
    /// </summary>
    public GameObject GetMinMarshalPoint(ref int marshalIndex)
    {
        Hero first = null;
        foreach (Hero hero in heros)
            if (first == null || hero.marshalIndex < first.marshalIndex)
                first = hero;
        if (first == null)
            return null;
        marshalIndex = first.marshalIndex;
        return first.tr.gameObject;
    }

    public void AddBuffOnTeamSkill()
    {
        foreach (Hero hero in heros)
            hero.isSkillFrozen = true;
    }

    public void RemoveBuffOnTeamEnd()
    {
        foreach (Hero hero in heros)
            hero.isSkillFrozen = false;
    }
}
