/*
 * Caches one RewardBoxUnit per special-box config id, created on first lookup and indexed by id,
 * in a flat list, and in lists grouped by uiType. A box counts as unclaimed when its count is 0 or
 * less and its state is RBS_LOCK; the chapter queries combine this test with level data to find
 * such boxes for a chapter or a chapter type. Reset restores every cached unit without emptying
 * the cache.
 */
using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// Per-box state: config row, claimed count and REWARD_BOX_STATE, starting at count 0 and
/// RBS_UNLOCK.
/// </summary>
public class RewardBoxUnit
{
    public uint id { get; private set; }
    public BoxUIType uiType { get; private set; }
    public uint count { get; private set; }

    public JSCSpecialBoxCfg cfg;

    public REWARD_BOX_STATE state;

    public void UpdateCount(uint count)
    {
        this.count = count;
    }

    public class BoxReward
    {
        public uint id;
        public uint num;
        public BoxReward(uint id, uint num)
        {
            this.id = id;
            this.num = num;
        }
    }
    List<BoxReward> _rewards;
    /// <summary>
    /// Built once from the config's three item slots, keeping only slots whose item id is above 0,
    /// in slot order; each read returns a new array from the cached list.
    /// </summary>
    public BoxReward[] Rewards
    {
        get
        {
            if (_rewards == null)
            {
                _rewards = new List<BoxReward>();
                if (cfg.itemID_1 > 0)
                    _rewards.Add(new BoxReward((uint)cfg.itemID_1, (uint)cfg.itemNum_1));
                if (cfg.itemID_2 > 0)
                    _rewards.Add(new BoxReward((uint)cfg.itemID_2, (uint)cfg.itemNum_2));
                if (cfg.itemID_3 > 0)
                    _rewards.Add(new BoxReward((uint)cfg.itemID_3, (uint)cfg.itemNum_3));
            }
            return _rewards.ToArray();
        }
    }

    public RewardBoxUnit(JSCSpecialBoxCfg _cfg)
    {
        this.cfg = _cfg;
        this.id = (uint)_cfg.id;
        this.count = 0;
        this.uiType = (BoxUIType)this.cfg.uiType;
        state = REWARD_BOX_STATE.RBS_UNLOCK;
    }

    public void Reset()
    {
        this.count = 0;
        state = REWARD_BOX_STATE.RBS_UNLOCK;
    }
}
public class BoxRewardsData
{
    private List<RewardBoxUnit> _rewardBoxList = new List<RewardBoxUnit>();
    private Dictionary<uint, RewardBoxUnit> _rewardBoxDic = new Dictionary<uint, RewardBoxUnit>();
    /// <summary>
    /// Grouped by uiType cast to int; a group only contains boxes already loaded through
    /// GetRewardBoxUnit.
    /// </summary>
    private Dictionary<int, List<RewardBoxUnit>> _rewardBoxDic_type = new Dictionary<int, List<RewardBoxUnit>>();

    public BoxRewardsData()
    {
    }

    public void RefreshRewardBoxState(uint id, REWARD_BOX_STATE state)
    {
        RewardBoxUnit t = GetRewardBoxUnit(id);
        if (t != null)
        {
            t.state = state;
        }
    }

    /// <summary>
    /// Creates and registers the unit in all three collections the first time an id is seen. An id
    /// with no config row is not cached, so each later lookup repeats the config query, logs and
    /// returns null.
    /// </summary>
    public RewardBoxUnit GetRewardBoxUnit(uint id)
    {
        if (!_rewardBoxDic.ContainsKey(id))
        {
            JSCSpecialBoxCfg cfg = CfgMgr.Instance.GetSpecialBoxCfg((int)id);
            if (cfg != null)
            {
                RewardBoxUnit t = new RewardBoxUnit(cfg);
                _rewardBoxDic.Add(t.id, t);
                _rewardBoxList.Add(t);
                if (_rewardBoxDic_type.ContainsKey((int)t.uiType))
                {
                    _rewardBoxDic_type[(int)t.uiType].Add(t);
                }
                else
                {
                    List<RewardBoxUnit> tlist = new List<RewardBoxUnit>();
                    tlist.Add(t);
                    _rewardBoxDic_type.Add((int)t.uiType, tlist);
                }
            }
        }

        if (_rewardBoxDic.ContainsKey(id))
        {
            return _rewardBoxDic[id];
        }
        else
        {
            EDebug.Log(EString.EFormat("special_box配置中没有ID【{0}】的宝箱数据", id));
            return null;
        }
    }

    /// <summary>
    /// Returns the stored group list itself, or null with a log if no box of that type has been
    /// loaded yet.
    /// </summary>
    public List<RewardBoxUnit> GetRewardBoxList(BoxUIType type)
    {
        if (_rewardBoxDic_type.ContainsKey((int)type))
        {
            return _rewardBoxDic_type[(int)type];
        }
        else
        {
            EDebug.Log(EString.EFormat("没有类型为{0}的宝箱", type));
            return null;
        }
    }

    /// <summary>
    /// Any box in the group with count 0 or less and state RBS_LOCK gives true; a missing group
    /// gives false.
    /// </summary>
    public bool IsHaveUnReceiveBox(BoxUIType type)
    {
        List<RewardBoxUnit> lst = GetRewardBoxList(type);
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].count <= 0 && lst[i].state == REWARD_BOX_STATE.RBS_LOCK)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 章节类型有没有未领取的宝箱
    /// </summary>
    public bool IsHaveUnReceiveBox_ctType(FunctionType type)
    {
        // True as soon as any chapter of the function type has an unclaimed box.
        List<ChapterUnit> lst = ALDAREX.GameDataMgr.levelData.GetChapterList(type);
        for (int i = 0; i < lst.Count; i++)
        {
            if (IsHaveUnReceiveBox_chapter(lst[i].id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks three sources in order and stops at the first unclaimed box: the chapter reward box,
    /// the chapter's boxRewards, then the box of each checkpoint listed in chckArr. Each lookup may
    /// create and cache a unit as a side effect. The chapter id and every checkpoint id must
    /// resolve, as their units are used without a null check.
    /// </summary>
    public bool IsHaveUnReceiveBox_chapter(int id)
    {
        ChapterUnit chapterUnit = ALDAREX.GameDataMgr.levelData.GetChapterUnit(id);
        JSCChapterRewardCfg chapterRewardCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(id);
        if (chapterRewardCfg != null)
        {
            RewardBoxUnit box = GetRewardBoxUnit((uint)chapterRewardCfg.reward);
            if (box != null)
            {
                if (box.state == REWARD_BOX_STATE.RBS_LOCK && box.count <= 0)
                {
                    return true;
                }
            }
        }
        // Box ids missing from config are logged with the chapter id and skipped.
        for (int i = 0; i < chapterUnit.boxRewards.Length; i++)
        {
            RewardBoxUnit box = GetRewardBoxUnit((uint)chapterUnit.boxRewards[i].id);
            if (box == null)
            {
                EDebug.Log(EString.EFormat("special_box配置中没有ID[{0}]的宝箱数据,引用章节ID[{1}]",
                    chapterUnit.boxRewards[i].id, chapterUnit.id));
            }
            else
            {
                if (box.count <= 0 && box.state == REWARD_BOX_STATE.RBS_LOCK)
                {
                    return true;
                }
            }
        }
        // Checkpoints with boxID 0 or less have no box and are skipped.
        for (int i = 0; i < chapterUnit.chckArr.Length; i++)
        {
            CheckPointUnit chp = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chapterUnit.chckArr[i]);
            if (chp.cfg.boxID > 0)
            {
                RewardBoxUnit box = GetRewardBoxUnit((uint)chp.cfg.boxID);
                if (box == null)
                {
                    EDebug.Log(EString.EFormat("special_box配置中没有ID[{0}]的宝箱数据,引用关卡ID[{1}]",
                        chp.cfg.boxID, chapterUnit.chckArr[i]));
                }
                else
                {
                    if (box.count <= 0 && box.state == REWARD_BOX_STATE.RBS_LOCK)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Keeps every cached unit and its config, setting count back to 0 and state back to
    /// RBS_UNLOCK.
    /// </summary>
    public void Reset()
    {
        for (int i = 0; i < _rewardBoxList.Count; i++)
        {
            _rewardBoxList[i].Reset();
        }
    }
}
