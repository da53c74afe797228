/*
 * Holds power and ranking reward config lists for a combat-power contest, plus the player's
 * leaderboard position, power and reward progress.
 */
using System.Collections.Generic;

/// <summary>
/// 战力比拼数据类
/// </summary>
public class ZhanLiBiPinData
{
    public List<JSCFightingPowerCfg> zhanLiJiangLiList = new List<JSCFightingPowerCfg>();

    public List<JSCFightingRankCfg> paiMingJiangLiList = new List<JSCFightingRankCfg>();

    public List<Response10861.RankInfo> paiHangBangList = new List<Response10861.RankInfo>();

    public int ziJiPaiMing;
    public int ziShengZhanDouLi;

    public int paiMingJiangLiID;
    public int paiMing;

    public int zuiGaoZhanLi;
    public int daDaoJiangLiID;
    public int daDaoZuiGaoZhanLi;



    public void Init()
    {
        // Entries are appended to whatever the lists already hold, in dictionary enumeration
        // order.
        foreach (JSCFightingPowerCfg cfg in CfgMgr.Instance.GetFightingPowerCfgDic().Values)
        {
            this.zhanLiJiangLiList.Add(cfg);
        }
        foreach (JSCFightingRankCfg cfg in CfgMgr.Instance.GetFightingRankCfgDic().Values)
        {
            this.paiMingJiangLiList.Add(cfg);
        }
    }



    public void Reset()
    {
        // Only the leaderboard and numeric fields are reset; the two reward config lists filled by
        // Init are kept.
        this.paiHangBangList.Clear();
        this.ziJiPaiMing = 0;
        this.ziShengZhanDouLi = 0;
        this.paiMingJiangLiID = 0;
        this.paiMing = 0;
        this.zuiGaoZhanLi = 0;
        this.daDaoJiangLiID = 0;
        this.daDaoZuiGaoZhanLi = 0;

    }

}
