/*
 * Holds hero stat snapshots for a team-selection screen in two lists: heroes built from server
 * response data, and the working list whose total power is reported. InitTsFightingHeroList puts
 * the same object into both lists, so AddTsHero reuses it on a matching id instead of rebuilding
 * it from configuration. ClearTsHeroList empties only the working list, and the response-built
 * heroes stay available for reuse.
 */
using System.Collections.Generic;
using UnityEngine;


public class TeamSeleteHeroUIData
{
    private List<TsHeroInfo> _tsFightingHeroList = new List<TsHeroInfo>();
    private List<TsHeroInfo> _tsHeroList = new List<TsHeroInfo>();

    //初始化上阵英雄数据
    public void InitTsFightingHeroList(Response10333.HeroInfo data)
    {
        TsHeroInfo tempData = new TsHeroInfo();
        tempData.InitData(data);
        _tsFightingHeroList.Add(tempData);
        _tsHeroList.Add(tempData);
    }

    public void AddTsHero(uint id)
    {
        TsHeroInfo hero = GetFightingHero(id);
        if (hero != null)
        {
            // The shared instance keeps its response-derived stats and any bonus already set on
            // it.
            _tsHeroList.Add(hero);
        }
        else
        {
            hero = new TsHeroInfo();
            var cfg = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
            hero.InitData(cfg);
            _tsHeroList.Add(hero);
        }
    }

    public void RemoveTsHero(uint id)
    {
        for (int i = 0; i < _tsHeroList.Count; i++)
        {
            if (_tsHeroList[i].id == id)
            {
                _tsHeroList.RemoveAt(i);
            }
        }
    }

    public void UpdateHeroListPlusAtt(TeamSeleteUIAttribute att)
    {
        for (int i = 0; i < _tsHeroList.Count; i++)
        {
            // Each hero overwrites its own bonus slot for att.key, so a second call replaces the
            // earlier bonus rather than stacking on it.
            _tsHeroList[i].UpdateCurPlusAttribute(att.key, att.value, att.valuePer);
        }
    }

    public uint GetHeroListPower()
    {
        uint power = 0;
        for (int i = 0; i < _tsHeroList.Count; i++)
        {
            power += _tsHeroList[i].GetHeroPower();
        }
        return power;
    }

    public void ClearTsHeroList()
    {
        _tsHeroList.Clear();
    }

    private TsHeroInfo GetFightingHero(uint id)
    {
        for (int i = 0; i < _tsFightingHeroList.Count; i++)
        {
            if (id == _tsFightingHeroList[i].id)
            {
                return _tsFightingHeroList[i];
            }
        }
        return null;
    }
}
