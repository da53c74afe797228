/*
 * Keeps the arena state: rank, remaining and used challenges, battle logs, rewards, replay and
 * known opponents. It builds hero lists from a stored replay and answers red-point queries. The
 * tip methods read the shared GameDataMgr arena instance and the player's Score rather than only
 * this object. NotifyArena combines the integral tip and the battle-log tip.
 */
using System.Collections.Generic;
using CEvent;
using DRARIRO;

/// <summary>
/// 竞技场
/// </summary>
public class ArenaData
{
    public uint rank;
    public uint power;
    public uint maxRank;
    public uint challengerRank;

    /// <summary>
    /// 挑战剩余次数 
    /// </summary>
    public uint energy;
    /// <summary>
    /// 已挑战次数
    /// </summary>
    public uint battleTimes;
    public uint jifen;
    public DayRankInfo dayRankInfo;
    /// <summary>
    /// Holds ids of integral config rows. A row whose integral the player's Score has reached but
    /// whose id is missing here raises the integral tip.
    /// </summary>
    public List<uint> integralList;
    public List<BattleLog> battleLogList;
    public IntegralReward integralRewardData;
    public bool isNewBattleLog;
    public Dictionary<uint, OtherPlayer> otherPlayerDic = new Dictionary<uint, OtherPlayer>();
    public Item[] itemList;
    public JSReplayData replayData;
    public ArenaWinData arenaWinData;
    public List<uint> hightRankRewards = new List<uint>();
    public bool isWinAndCheat = false;

    /// <summary>
    /// A cached copy of the integral config values, filled on the first NotifyTip_Integral call.
    /// </summary>
    List<JSCJJCIntegralCfg> allIntegralCfgList;


    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        if (otherPlayerDic != null)
        {
            otherPlayerDic.Clear();
        }
        dayRankInfo = null;
        if (integralList != null)
        {
            integralList.Clear();
        }
        if (battleLogList != null)
        {
            battleLogList.Clear();
        }
        integralRewardData = null;
        itemList = null;
        if (hightRankRewards != null)
        {
            hightRankRewards.Clear();
        }
        replayData = null;
        arenaWinData = null;
    }

    public List<HeroUnit> GetReplayMineHeros()
    {
        // Builds a new HeroUnit for each replay hero, copying id, level and hurt. Without a replay
        // the list is empty. When replayData is set, mine must be non-null.
        List<HeroUnit> heroUnits = new List<HeroUnit>();
        if (replayData != null)
        {
            for (int i = 0; i < replayData.mine.heroInfoList.Length; i++)
            {
                HeroUnit hero = new HeroUnit(replayData.mine.heroInfoList[i].id);
                hero.lv = replayData.mine.heroInfoList[i].lv;
                hero.hurt = replayData.mine.heroInfoList[i].hurt;
                heroUnits.Add(hero);
            }
        }
        return heroUnits;
    }

    public List<HeroUnit> GetReplayEnemyHeros()
    {
        List<HeroUnit> heroUnits = new List<HeroUnit>();
        if (replayData != null)
        {
            for (int i = 0; i < replayData.enemy.heroInfoList.Length; i++)
            {
                HeroUnit hero = new HeroUnit(replayData.enemy.heroInfoList[i].id);
                hero.lv = replayData.enemy.heroInfoList[i].lv;
                hero.hurt = replayData.enemy.heroInfoList[i].hurt;
                heroUnits.Add(hero);
            }
        }
        return heroUnits;
    }

    /// <summary>
    /// 新战报获得提示
    /// </summary>
    public bool NotifyTip_BattleLog(ZEvent e = null)
    {
        // Returns false while the arena is closed. Otherwise it reports the shared instance's
        // isNewBattleLog flag, not necessarily this object's.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArena())
        {
            return false;
        }
        return ALDAREX.GameDataMgr.arenaData.isNewBattleLog;
    }

    public OtherPlayer GetOtherPlayer(uint id)
    {
        // An unknown id gives null instead of throwing.
        if (otherPlayerDic.ContainsKey(id))
        {
            return otherPlayerDic[id];
        }
        return null;
    }

    /// <summary>
    /// 新的积分奖励提示
    /// </summary>
    public bool NotifyTip_Integral(ZEvent e = null)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArena())
        {
            return false;
        }
        List<uint> list = ALDAREX.GameDataMgr.arenaData.integralList;
        // The config values are copied once and reused, so later config changes are not seen, and
        // Reset does not clear the cache.
        if (allIntegralCfgList == null)
        {
            allIntegralCfgList = new List<JSCJJCIntegralCfg>(CfgMgr.Instance.GetJJCIntegralCfgDic().Values);
        }
        List<int> cfgTypeList = new List<int>();
        for (int i = 0; i < allIntegralCfgList.Count; i++)
        {
            // Example: with Score 500 and rows at integral 300 and 600, the row at 300 qualifies,
            // and if its id is not in the list the tip shows. The row at 600 is never considered.
            if (allIntegralCfgList[i].integral <= ALDAREX.GameDataMgr.playerData.Score)
            {
                if ((list == null) || (!list.Contains((uint)allIntegralCfgList[i].id)))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool NotifyArena(ZEvent ev = null)
    {
        // The integral tip is checked first, and either tip alone is enough to return true.
        if (ALDAREX.GameDataMgr.arenaData.NotifyTip_Integral(ev))
        {
            return true;
        }
        if (ALDAREX.GameDataMgr.arenaData.NotifyTip_BattleLog(ev))
        {
            return true;
        }
        return false;
    }
}
