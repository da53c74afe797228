/*
 * Keeps a pre-battle snapshot of the player's level and experience and of each fighting hero's
 * level and experience, so a result screen can compare against it. A "RECORD_PLAYER_DATA" event
 * runs AssinData, which copies the current values from the game data manager into this object.
 * GetWinHeroData looks a hero up by ID, and Clear drops the snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
/// <summary>
/// 这是战斗结果界面的数据
/// </summary>
public class WinUIData
{
    public uint playerLv { get; set; }
    public uint playerExp { get; set; }

    private Dictionary<uint, WinHeroData> winHeroDic = new Dictionary<uint, WinHeroData>();

    public WinUIData()
    {
        CEvent.ZEventCenter.AddEventListener("RECORD_PLAYER_DATA", AssinData);
    }
    ~WinUIData()
    {
        CEvent.ZEventCenter.RemoveEventListener("RECORD_PLAYER_DATA", AssinData);
    }

    //存储玩家的数据
    public void AssinData(ZEvent ev)
    {
        Assin(ALDAREX.GameDataMgr.playerData.Level, ALDAREX.GameDataMgr.playerData.Exp);

        // Slots with heroID 0 or below are skipped; for the others, the hero unit is looked up by
        // that ID.
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);

                this.SetWinHeroData(new WinHeroData(heroUnit.id, heroUnit.lv, heroUnit.exp));
            }
        }
    }

    public void Assin(uint lv, uint exp)
    {
        this.playerLv = lv;
        this.playerExp = exp;
    }

    public void SetWinHeroData(WinHeroData data)
    {
        // An existing entry is updated in place rather than replaced, so a WinHeroData reference
        // already handed out sees the new level and experience.
        if (winHeroDic.ContainsKey(data.id))
        {
            winHeroDic[data.id].heroLv = data.heroLv;
            winHeroDic[data.id].heroExp = data.heroExp;
            return;
        }
        winHeroDic.Add(data.id, data);
    }
    /// <summary>
    /// 根据英雄唯一的编号获取英雄战斗前的数据
    /// </summary>
    public WinHeroData GetWinHeroData(uint id)
    {
        if (winHeroDic.ContainsKey(id))
        {
            return winHeroDic[id];
        }
        // Null when the hero was not in the last snapshot.
        return null;
    }

    public void Clear()
    {
        this.playerLv = 0;
        this.playerExp = 0;

        this.winHeroDic.Clear();
    }

    public class WinHeroData
    {
        public uint id;
        public uint heroLv;
        public uint heroExp;

        public WinHeroData(uint id, uint lv, uint exp)
        {
            this.id = id;
            this.heroLv = lv;
            this.heroExp = exp;
        }
    }
}
