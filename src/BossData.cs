/*
 * Holds the boss list of the boss feature in a dictionary by bossId plus a list in insertion
 * order, along with the currently selected boss and the kill-count reward boxes read from config.
 * Server data reaches it through AddBossUnit and RemoveBossUnit, and ToCSObj exports the selected
 * boss as a plain BossUnitCsObj. Two events feed a death dialog that pauses time and, on
 * confirmation, leaves the current checkpoint. Ids queued by ActivityBoss are checked and cleared
 * together by OpenBossTipPanel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Plain field snapshot of a boss, filled by BossUnit.toCsObj.
/// </summary>
public class BossUnitCsObj
{
    public string bossId;
    public uint type;
    public uint progress;
    public uint isOwner;
    public uint invited;
    public uint lv;
    public uint hp;

    public uint monsterID;
    public uint survivalTime;
    public uint maxHp;
}

public class BossUnit
{
    public string bossId;
    public uint type;
    public uint progress;
    public uint isOwner;
    public uint invited;
    public uint lv;
    public uint hp;

    public uint monsterID;
    public double survivalTime;
    public uint templateID;

    public JSCBossCfg cfg
    {
        get
        {
            return CfgMgr.Instance.GetBossCfg((int)templateID);
        }
    }
    /// <summary>
    /// Recomputed from config on every read: initHp + lv * GrowthHp. For example initHp 1000,
    /// GrowthHp 50 and lv 3 give 1150.
    /// </summary>
    public uint maxHp
    {
        get{
            return (uint)(cfg.initHp + lv * cfg.GrowthHp);
        }
    }

    /// <summary>
    /// Copies the data fields and the computed maxHp; survivalTime and templateID are not copied.
    /// </summary>
    public BossUnitCsObj toCsObj()
    {
        BossUnitCsObj t = new BossUnitCsObj();
        t.bossId=bossId;
        t.type= type;
        t.progress= progress;
        t.isOwner= isOwner;
        t.invited= invited;
        t.lv= lv;
        t.hp= hp;

        t.monsterID = monsterID;
        t.maxHp= maxHp;
        return t;
    }
}

public class BossSweepUnit
{
    public string bossId;
    public uint surpHp;
    public uint maxHp;
    public uint hurt;
    public uint rewardExp;

    public void Assin(string id,uint exp,uint surpHp, uint maxHp, uint hurt)
    {
        this.bossId = id;
        this.surpHp = surpHp;
        this.maxHp = maxHp;
        this.hurt = hurt;
        this.rewardExp = exp;
    }
}

/// <summary>
/// Pairs a boss-kill count with the box id granted for it.
/// </summary>
public class BossBoxUnit
{
    public int skillBossNum { get; protected set; }
    public int boxId { get; protected set; }

    public BossBoxUnit(int num,int boxId)
    {
        skillBossNum = num;
        this.boxId = boxId;
    }
}

public class BossData
{
    private Dictionary<string, BossUnit> _bossDic = new Dictionary<string, BossUnit>();
    private List<BossUnit> _bossList = new List<BossUnit>();
    public string CurSeleteBossId = "";

    public uint CurRewardCount { get; set; }
    public readonly int MAX_REWARD_COUNT;

    /// <summary>
    /// Boss ids queued by ActivityBoss until OpenBossTipPanel checks them.
    /// </summary>
    private List<string> _bossActiveList = new List<string>();

    private List<BossBoxUnit> bossBoxList = new List<BossBoxUnit>();
    public uint bossKillNum { get; set; }
    public int demandKillBossNum
    {
        get; set;
    }
    
    /// <summary>
    /// Both events go to the same handler, which filters on the event argument matching
    /// CurSeleteBossId.
    /// </summary>
    public BossData()
    {
        MAX_REWARD_COUNT = CfgMgr.Instance.GetAllConfigCfg(1001).int_value;
        CEvent.ZEventCenter.AddEventListener("EV_BOSS_PUSH_DIE", FloatBossDeathTip);
        //EV_BOSS_RECEIVE_REWARD
        CEvent.ZEventCenter.AddEventListener("EV_BOSS_RECEIVE_REWARD", FloatBossDeathTip);
        InitBossBoxList();
    }

    public void Reste()
    {
        _bossDic.Clear();
        _bossList.Clear();
        CurSeleteBossId = "";
        CurRewardCount = 0;
        _bossDieTipOpening = false;
        _bossActiveList.Clear();
        bossKillNum = 0;
        demandKillBossNum = 0;
    }

    /// <summary>
    /// Each semicolon-separated segment of config 1098 is parsed into ints and must hold at least
    /// two: the kill count first, then the box id. A segment parsing to 3 and 1001 maps 3 kills to
    /// box 1001.
    /// </summary>
    private void InitBossBoxList()
    {
        string str = CfgMgr.Instance.GetAllConfigCfg(1098).string_value;
        string[] rewardArr = JSUtil.SplitStr_semicolon(str);
        foreach (string value in rewardArr)
        {
            int[] info = JSUtil.GetArticle_Int(value);
            bossBoxList.Add(new BossBoxUnit(info[0], info[1]));
        }
    }

    public List<BossBoxUnit> GetBossBoxList()
    {
        return bossBoxList;
    }
    /// <summary>
    /// Returns the first box whose kill count equals num exactly, or null.
    /// </summary>
    public BossBoxUnit GetBossBoxUnitByNum(int num)
    {
        for (int i = 0; i < bossBoxList.Count; i++)
        {
            if (bossBoxList[i].skillBossNum == num)
                return bossBoxList[i];
        }
        return null;
    }

    public List<BossUnit> GetBossList()
    {
        return _bossList;
    }

    public BossUnit GetBossUnit()
    {
        return GetBossUnit(CurSeleteBossId);
    }

    public BossUnit GetBossUnit(string id)
    {
        if (_bossDic.ContainsKey(id))
        {
            return _bossDic[id];
        }
        return null;
    }

    /// <summary>
    /// For a known id the fields are copied into the stored object, so references already held to
    /// it stay current; an unknown id stores bt itself.
    /// </summary>
    public void AddBossUnit(BossUnit bt)
    {
        if (_bossDic.ContainsKey(bt.bossId))
        {
            BossUnit boss = GetBossUnit(bt.bossId);
            boss.type = bt.type;
            boss.progress = bt.progress;
            boss.isOwner = bt.isOwner;
            boss.invited = bt.invited;
            boss.lv = bt.lv;
            boss.hp = bt.hp;

            boss.monsterID = bt.monsterID;
            boss.survivalTime = bt.survivalTime;
            boss.templateID = bt.templateID;
        }
        else
        {
            _bossList.Add(bt);
            _bossDic.Add(bt.bossId, bt);
        }
    }

    public void RemoveBossUnit(string id)
    {
        if (_bossDic.ContainsKey(id))
        {
            BossUnit bt = GetBossUnit(id);
            _bossList.Remove(bt);
            _bossDic.Remove(id);
        }
    }

    /// <summary>
    /// Only the selected boss counts, and only when its progress is exactly 1.
    /// </summary>
    public bool CanFightBoss()
    {
        if (_bossDic.ContainsKey(CurSeleteBossId))
        {
            if (_bossDic[CurSeleteBossId].progress == 1)
                return true;
        }
        return false;
    }

    public void ActivityBoss(string bossId)
    {
        _bossActiveList.Add(bossId);
    }

    /// <summary>
    /// Opens the trigger tip once at most, for the first queued boss that still exists with
    /// progress 1; the queue is cleared in every case, so ids not shown are dropped.
    /// </summary>
    public void OpenBossTipPanel()
    {
        for (int i = 0; i < _bossActiveList.Count; i++)
        {
            if (_bossDic.ContainsKey(_bossActiveList[i]))
            {
                if (_bossDic[_bossActiveList[i]].progress == 1)
                {
                    ALDAREX.FaceCenter.OpenBossTriggerTipFace();
                    break;
                }
            }
        }
        _bossActiveList.Clear();
    }

    public bool IsHaveFriendBoss()
    {
        return _bossList.Count > 0;
    }

    // 是否打开boss怪被击杀的提示面板
    private bool _bossDieTipOpening = false;

    /// <summary>
    /// Ignored while a dialog is already open, in the scene of checkpoint 100, outside checkpoints
    /// of bigType 12, or when the event names a boss other than the selected one.
    /// </summary>
    private void FloatBossDeathTip(CEvent.ZEvent ev)
    {
        if (_bossDieTipOpening) return;
        if (ZMG.SceneMgr.curSceneName == CfgMgr.Instance.GetCheckpointCfg(100).sceneName)
        {
            return;
        }
        CheckPointUnit curpoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        if (curpoint == null || curpoint.cfg.bigType != 12)
        {
            return;
        }

        if (CurSeleteBossId != (ev.arg as string)) return;
        // Time scale 0 under the key BOSSDATA pauses play until CallOk removes the same key.
        ZMG.TimeMgr.AddTimeScale(0, "BOSSDATA");
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3629), DialogType.Middle_Sure, new Action[] { CallOk }, null, false, true);
        _bossDieTipOpening = true;
    }

    /// <summary>
    /// Reverses the pause and flag set by FloatBossDeathTip, then finishes the checkpoint with
    /// state 3 and exits to the main face.
    /// </summary>
    private void CallOk()
    {
        _bossDieTipOpening = false;
        ZMG.TimeMgr.DelTimeScale(0, "BOSSDATA");
        ALDAREX.LevelMgr.reqFinishData.state = 3;
        ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.MainFace;
        ALDAREX.LevelMgr.ExitCheckPoint(true);
    }

    /// <summary>
    /// Never returns null: without a selected boss the result is a new object with default field
    /// values.
    /// </summary>
    public BossUnitCsObj ToCSObj()
    {
        BossUnitCsObj cs = new BossUnitCsObj();
        BossUnit t = GetBossUnit(CurSeleteBossId);
        if (t != null)
        {
            cs= t.toCsObj();
        }
        return cs;
    }
}
