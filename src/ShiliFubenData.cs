/*
 * Builds and keeps the state of the union boss challenge. At construction it turns boss configs
 * with bigtype 2 into ShiliBossUnit objects and attaches ranking, PK and kill rewards from the
 * loot config. The unit list is navigated by curIndex, bounded by curMaxIndex, while fields such
 * as ruleID and refreshBossTimes feed the derived buff and remaining-count properties. A
 * boss-death event pauses time and opens a dialog; confirming it clears the pause and picks the
 * panel the level exits to. Other helpers check opening hours, clear per-boss union data and
 * decide whether the reset button is enabled.
 */
using CEvent;
using UnityEngine;
using System;
using System.Collections.Generic;
using ZMG;

public class ShiliFubenData
{
    public uint curBossID;
    public uint restHp;
    public uint curIndex;
    public uint refreshBossTimes;
    public uint challengeTimes;
    public uint ruleID;
    public uint curMaxIndex;
    /// <summary>
    /// Holds the same unit objects as _bossDic in list order, so curIndex is a position in this
    /// list.
    /// </summary>
    List<ShiliBossUnit> _bossList;
    Dictionary<int, ShiliBossUnit> _bossDic;
    /// <summary>
    /// Stops a second boss-death dialog from opening while one is already open; FloatBossDeathTip
    /// sets it and CallOk clears it.
    /// </summary>
    bool _bossDieTipOpening = false;

    /// <summary>
    /// A ruleID of 0 means no buff and gives 0; any other ruleID reads the buff id from the level
    /// buff config keyed by ruleID.
    /// </summary>
    public int curBuffID {
        get {
            if (ruleID == 0)
            {
                return 0;
            }
            return buffCfg.buffid;
        }
    }
    /// <summary>
    /// Allowed restarts for the current union level minus the restarts already used, read from
    /// GameDataMgr's instance. With restart_times 3 and refreshBossTimes 1 it gives 2, and it drops
    /// below zero if the used count exceeds the limit. The setter does nothing.
    /// </summary>
    public int RemainingTimes
    {
        get
        {
            int totalTimes = CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).restart_times;
            return totalTimes - (int)ALDAREX.GameDataMgr.shiliFubenData.refreshBossTimes;
        }
        private set { }
    }
    public int needPrestige { get; set; }

    /// <summary>
    /// Read from config each time, so it follows changes to ruleID.
    /// </summary>
    public JSCUnionLevelBuffCfg buffCfg
    {
        get { return CfgMgr.Instance.GetUnionLevelBuffCfg((int)ruleID); }
    }

    /// <summary>
    /// True when the current position is at or before curMaxIndex and is not the last unit. With 5
    /// bosses and curMaxIndex 2, curIndex 2 gives true and curIndex 3 gives false.
    /// </summary>
    public bool ifRight
    {
        get { return curIndex <= curMaxIndex && curIndex < _bossList.Count - 1; }
    }
    /// <summary>
    /// Moving left is possible from every position except the first.
    /// </summary>
    public bool ifLeft
    {
        get { return curIndex != 0; }
    }
    public bool ifCurIndex
    {
        get { return curIndex == curMaxIndex; }
    }
    /// <summary>
    /// Indexing throws ArgumentOutOfRangeException when curIndex is not below the list count.
    /// </summary>
    public ShiliBossUnit _curBoss
    {
        get { return _bossList[(int)curIndex]; }
    }

    public ShiliFubenData()
    {
        // Registered before the lists are built; the finalizer removes the same handler.
        ZEventCenter.AddEventListener("EV_SHILIFUBEN_BOSSDEATH", FloatBossDeathTip);
        _bossList = new List<ShiliBossUnit>();
        _bossDic = new Dictionary<int, ShiliBossUnit>();

        var ge = CfgMgr.Instance.GetBossCfgDic().GetEnumerator();
        uint indexTmp = 0;
        while (ge.MoveNext())
        {
            var item = ge.Current.Value;
            // Only bigtype 2 bosses are kept. indexTmp counts just these, so indices are 0-based
            // over the filtered bosses in config enumeration order.
            if (item.bigtype == 2)
            {
                ShiliBossUnit keyValueT = new ShiliBossUnit();
                keyValueT.index = indexTmp;
                indexTmp++;
                keyValueT.bossID = item.id;
                // Every unit starts at state 4, the same value RestBossList restores.
                keyValueT.state = 4;
                keyValueT.monterID = item.monsterID;
                // The long literal makes the multiplication 64-bit, so max_hp 30 gives 3000000000,
                // which would not fit an int.
                keyValueT.bossMaxHp = item.max_hp * 100000000L;
                keyValueT.CheckpointId = (uint)item.CheckpointId;
                // Dictionary.Add throws if two bigtype 2 configs share an id.
                _bossDic.Add(item.id, keyValueT);
            }
        }

        ge.Dispose();

        var lge = CfgMgr.Instance.GetUnionLevelLootCfgDic().GetEnumerator();
        while (lge.MoveNext())
        {
            var item = lge.Current.Value;
            // Loot rows for bosses that were filtered out are ignored.
            if(_bossDic.ContainsKey(item.bossID))
            {
                ShiliBossUnit shiliBossUnit = _bossDic[item.bossID];
                // Type 1 rows add a ranking reward list keyed by rankmin, types 2 and 3 append to
                // the PK and kill rewards, and other types are ignored. In every branch an item
                // slot with id 0 is skipped, so one row yields at most four props.
                if (item.type == 1)
                {
                    List<PropUnit> prop = new List<PropUnit>();
                    if (item.itemID_1 != 0)
                    {
                        prop.Add(NewPropByID((uint)item.itemID_1, (uint)item.itemNum_1));
                    }
                    if (item.itemID_2 != 0)
                    {
                        prop.Add(NewPropByID((uint)item.itemID_2, (uint)item.itemNum_2));
                    }
                    if (item.itemID_3 != 0)
                    {
                        prop.Add(NewPropByID((uint)item.itemID_3, (uint)item.itemNum_3));
                    }
                    if (item.itemID_4 != 0)
                    {
                        prop.Add(NewPropByID((uint)item.itemID_4, (uint)item.itemNum_4));
                    }
                    shiliBossUnit.rankingRewards.Add(item.rankmin, prop);

                }
                else if (item.type == 2)
                {
                    if (item.itemID_1 != 0)
                    {
                        shiliBossUnit.PKRewards.Add(NewPropByID((uint)item.itemID_1, (uint)item.itemNum_1));
                    }
                    if (item.itemID_2 != 0)
                    {
                        shiliBossUnit.PKRewards.Add(NewPropByID((uint)item.itemID_2, (uint)item.itemNum_2));
                    }
                    if (item.itemID_3 != 0)
                    {
                        shiliBossUnit.PKRewards.Add(NewPropByID((uint)item.itemID_3, (uint)item.itemNum_3));
                    }
                    if (item.itemID_4 != 0)
                    {
                        shiliBossUnit.PKRewards.Add(NewPropByID((uint)item.itemID_4, (uint)item.itemNum_4));
                    }
                }
                else if (item.type == 3)
                {
                    if (item.itemID_1 != 0)
                    {
                        shiliBossUnit.killRewards.Add(NewPropByID((uint)item.itemID_1, (uint)item.itemNum_1));
                    }
                    if (item.itemID_2 != 0)
                    {
                        shiliBossUnit.killRewards.Add(NewPropByID((uint)item.itemID_2, (uint)item.itemNum_2));
                    }
                    if (item.itemID_3 != 0)
                    {
                        shiliBossUnit.killRewards.Add(NewPropByID((uint)item.itemID_3, (uint)item.itemNum_3));
                    }
                    if (item.itemID_4 != 0)
                    {
                        shiliBossUnit.killRewards.Add(NewPropByID((uint)item.itemID_4, (uint)item.itemNum_4));
                    }
                }

            }
        }
        lge.Dispose();

        // Copied after the rewards are attached, so the list and the dictionary share the same
        // unit objects.
        var bdge = _bossDic.GetEnumerator();
        while (bdge.MoveNext())
        {
            var item = bdge.Current.Value;
            _bossList.Add(item);
        }
    }

    /// <summary>
    /// Removes the handler added in the constructor.
    /// </summary>
    ~ShiliFubenData()
    {
        ZEventCenter.RemoveEventListener("EV_SHILIFUBEN_BOSSDEATH", FloatBossDeathTip);
    }

    public PropUnit NewPropByID(uint id, uint num = 0)
    {
        PropUnit prop = new PropUnit();
        prop.id = id;
        prop.num = num;
        return prop;
    }

    /// <summary>
    /// Returns null for an id that was not loaded instead of throwing.
    /// </summary>
    public ShiliBossUnit GetShiliBossByID(uint id)
    {
        if (_bossDic.ContainsKey((int)id)) return _bossDic[(int)id];
        else return null;
    }

    /// <summary>
    /// Reads from the list by position, so it has the same range rule as _curBoss.
    /// </summary>
    public uint GetCurIndexBossID()
    {
        return (uint)_bossList[(int)curIndex].bossID;
    }

    /// <summary>
    /// Without a current boss it returns a fresh empty object. Otherwise it returns the boss's own
    /// conversion with the active buff id added.
    /// </summary>
    public ShiliBossUnitCsObj ToCsObj()
    {
        ShiliBossUnitCsObj omt = new ShiliBossUnitCsObj();
        if(_curBoss != null)
        {
            omt = _curBoss.ToCsObj();
            omt.buffID = (uint)curBuffID;
        }
        return omt;
    }



    /// <summary>
    /// Does nothing while a dialog is already open, outside checkpoint bigType 13, or while a level
    /// is loading.
    /// </summary>
    void FloatBossDeathTip(CEvent.ZEvent ev)
    {
        if (_bossDieTipOpening) return;
        if (ZMG.SceneMgr.checkPoint.bigType != 13) return;
        if (ALDAREX.LevelMgr.IsLoading) return;

        // Registers time scale 0 under this key; CallOk deletes it with the same key, so the two
        // strings must match.
        ZMG.TimeMgr.AddTimeScale(0, "SHILIFUBENDATA");

        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3629), DialogType.Middle_Sure, new System.Action[]
        {
            CallOk
        });
        // Set after the dialog opens; CallOk, the confirm callback, is the only place that clears
        // it.
        _bossDieTipOpening = true;
    }
    /// <summary>
    /// Confirm handler: it removes the pause, marks the finish request with state 3, then picks the
    /// exit panel by comeInFighting. For 1 and 2 it also exits the checkpoint, passing whether the
    /// matching finish window is absent, and zeroes the stored damage. For 0 it only sets the
    /// panel, and other values change nothing further.
    /// </summary>
    void CallOk()
    {
        _bossDieTipOpening = false;
        ZMG.TimeMgr.DelTimeScale(0, "SHILIFUBENDATA");

        ALDAREX.LevelMgr.reqFinishData.state = 3;
        if (ALDAREX.GameDataMgr.haremData.comeInFighting == 0)
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.MainFace;
        }
        if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1)
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.CrossCityWarFace;
            ALDAREX.LevelMgr.ExitCheckPoint(ALDAREX.FaceCenter.haremBossWinFaceMdt == null);
            ALDAREX.GameDataMgr.haremData.causeHurt = 0;
        }
        if (ALDAREX.GameDataMgr.haremData.comeInFighting == 2)
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.ShiLiJieZhuFace;
            ALDAREX.LevelMgr.ExitCheckPoint(ALDAREX.FaceCenter.bossFinishMdt == null);
            ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt = 0;
        }
    }
    /// <summary>
    /// The challenge is closed all day Sunday and outside 9:00 to 20:59 server time, so hour 21 is
    /// closed and hour 9 is open. On Sunday the Sunday message is shown rather than the hours
    /// message. isTips only controls whether the floating message is shown.
    /// </summary>
    public bool IsOpenShiliFubenFace(bool isTips)
    {
        System.DayOfWeek ie = JSDateUtil.GetDayOfWeek(TimeMgr.serverTime);
        int hour = JSDateUtil.GetHour(TimeMgr.serverTime);
        if (ie == System.DayOfWeek.Sunday)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(40119));
            }
            return false;
        }
        else if(hour < 9 || hour >=21)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(40120));
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears each boss's union data, HP and damage list and sets state 4 again; rewards, indices
    /// and max HP are kept.
    /// </summary>
    public void RestBossList()
    {
        for (int i = 0; i < _bossList.Count; i++)
        {
            _bossList[i].pkUnionID = 0;
            _bossList[i].pkUnionName=null;
            _bossList[i].pkUnionBanner = null;
            _bossList[i].pkUnionHp=0;
            _bossList[i].unionName=null;
            _bossList[i].unionBanner = null;
            _bossList[i].bossHp=0;
            _bossList[i].hurtList.Clear();
            _bossList[i].state = 4;//参与状态
        }

    }
    /// <summary>
    /// Applies only when myZhiWei is 1. It returns true if any boss has a state other than 0 or 4,
    /// or any boss after the first has state 0. States [0,4,4] give false; [4,0,4] give true at
    /// index 1.
    /// </summary>
    public bool IsAllowActiveResetBtn()
    {
        if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 1)
        {
            for (int i = 0; i < _bossList.Count; i++)
            {
                if (_bossList[i].state != 0 && _bossList[i].state != 4)
                {
                    return true;
                }
                if (_bossList[i].state == 0 && i > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
