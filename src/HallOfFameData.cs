/*
 * Holds the hall-of-fame challenge state: the master list, the master being fought, the last
 * chapter-finish result and the enemy power. The constructor subscribes to the "FightWinData"
 * event and keeps its argument only when it is a ResChapterFinishData. The finalizer unsubscribes,
 * and Reset clears only CurrentEnemyPower. The Get methods look masters up by grade and search the
 * reward and nature config tables.
 */
using System.Collections.Generic;
using ZMG;
using CEvent;


public class HallOfFameData
{
    public uint times;
    public MasterInfo[] masterInfos;
    public MasterInfo currentFightMasterInfo;
    public bool isFightWin;
    public ResChapterFinishData finishData;

    public HallOfFameData()
    {
        CurrentEnemyPower = 0;
        ZEventCenter.AddEventListener("FightWinData", FightWinData);
    }

    ~HallOfFameData()
    {
        CurrentEnemyPower = 0;
        ZEventCenter.RemoveEventListener("FightWinData", FightWinData);
    }

    private void FightWinData(ZEvent ev)
    {
        // Arguments of any other type are ignored, and the previous finishData stays.
        if(ev.arg is ResChapterFinishData)
        {
            finishData = (ResChapterFinishData)ev.arg;
        }
    }

    public bool IsFinish()
    {
        // No masters counts as finished. Otherwise every master needs a nonzero defeat, so both a
        // win (1) and a loss (2) count as done, and any 0 makes the result false.
        if (masterInfos == null || masterInfos.Length == 0)
        {
            return true;
        }

        for (int i = 0; i < masterInfos.Length; i++)
        {
            if (masterInfos[i].defeat == 0)
            {
                return false;
            }
        }
        return true;
    }

    public void ClearUpLevelData(int grade)
    {
        // masterInfos must be set before calling; each master of the given grade loses its upgrade
        // attributes and its upgrade level drops to 0.
        for (int i = 0; i < masterInfos.Length; i++)
        {
            if (grade == masterInfos[i].grade)
            {
                masterInfos[i].upLevelAttrInfo = null;
                masterInfos[i].upLevel = 0;
            }

        }
    }

    /// <summary>
    /// 敌人实力
    /// </summary>
    public uint CurrentEnemyPower { get; set; }

    public void Reset()
    {
        CurrentEnemyPower = 0;
    }

    public class MasterInfo
    {
        public uint rank;
        public uint grade;
        public uint roleid;
        public uint level;
        public string name;
        public uint roleLv;
        public AttrInfo attrInfo;


        public ItemInfo[] cacheItemInfos;
        public ItemInfo[] iteminfos;
        public AttrInfo upLevelAttrInfo;
        public uint upLevel;
        public uint heroId;
        public uint defeat;//0：开启宣战， 1：已经宣战并胜利，2宣战失败
        public bool isFinishEffect = false;//是否播放成就觉醒
        public JSCHallofFameBaseCfg baseCfg;
        public uint power;
    }

    public class AttrInfo
    {
        public uint attack;
        public uint hp;
        public uint phy_def;
        public uint mag_def;
    }

    public class ItemInfo
    {
        public uint itemID;
        public uint level;
    }

    public MasterInfo GetMasterInfoByRank(int rank)
    {
        if (masterInfos == null || masterInfos.Length == 0)
        {
            return null;
        }

        for (int i = 0; i < masterInfos.Length; i++)
        {
            // Matches the grade field, not rank, and returns the first hit or null.
            if(masterInfos[i].grade == rank)
            {
                return masterInfos[i];
            }
        }

        return null;
    }

    public JSCHallofFameRewardCfg GetHallOfFameRewardCfgByBaseIdAndLevel(int baseId, int level)
    {
        // Copies the config values into a new list on each call and returns the first entry
        // matching both baseid and level, or null.
        List<JSCHallofFameRewardCfg> arr = new List<JSCHallofFameRewardCfg>(CfgMgr.Instance.GetHallofFameRewardCfgDic().Values);

        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].baseid == baseId && arr[i].level == level)
            {
                return arr[i];
            }
        }

        return null;
    }

    public JSCHallofFameNatureCfg GetHallOfFameNatureCfgByBaseId(int baseId)
    {
        // Same linear scan over a fresh copy, matching base_id only.
        List<JSCHallofFameNatureCfg> arr = new List<JSCHallofFameNatureCfg>(CfgMgr.Instance.GetHallofFameNatureCfgDic().Values);

        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].base_id == baseId)
            {
                return arr[i];
            }
        }
        return null;
    }
}
