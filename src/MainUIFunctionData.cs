/*
 * Tracks which functions and activities have just become available, so the main UI can show them
 * one at a time. InitUnOpenFunction takes a one-time snapshot of config functions that are still
 * locked by player level. The level-up listener moves entries that cross their level threshold
 * into a queue, and the activity listener queues activities, skipping the first event it receives.
 * TopFuntionUnit takes entries from the front of that queue. Reste clears all of this state and
 * re-arms both one-time flags.
 */
using ZMG;


using System.Collections.Generic;
using CEvent;
using Net;

/// <summary>
/// Pairs an id with a source type. Type 0 reads the function config, and any other type reads the
/// activity config.
/// </summary>
public class FunctionUnit
{
    public int id;
    public int type;  //0是功能 1是活动
    public FunctionUnit(int id, int type)
    {
        this.id = id;
        this.type = type;
    }

    public FunctionEntranceType GetFunctionType()
    {
        if (this.type == 0)
        {
            return (FunctionEntranceType)CfgMgr.Instance.GetFunctionCfg(id).function;
        }
        return (FunctionEntranceType)CfgMgr.Instance.GetActivityCfg(id).function;
    }

    public string GetName()
    {
        if (this.type == 0)
        {
            return CfgMgr.Instance.GetFunctionCfg(id).name;
        }
        return CfgMgr.Instance.GetActivityCfg(id).name;
    }

    public string GetIcon()
    {
        if (this.type == 0)
        {
            return CfgMgr.Instance.GetFunctionCfg(id).icon;
        }
        return CfgMgr.Instance.GetActivityCfg(id).mainIcon;
    }

    public string GetIconAtlas()
    {
        if (this.type == 0)
        {
            return CfgMgr.Instance.GetFunctionCfg(id).icon_by_atlas_path;
        }
        // Activities always use the fixed main UI atlas.
        return "MainUI/MainUI";
    }

    public int GetUITreeLevel()
    {
        // Activities are always placed at tree level 1.
        if (this.type == 0)
            return CfgMgr.Instance.GetFunctionCfg(id).uiTreeLv;
        else
            return 1;
    }

    public int GetIconWidth()
    {
        // The two listed entrance types get a 300-pixel icon, and every other type gets 136. The
        // height method below applies the same rule.
        if (GetFunctionType() == FunctionEntranceType.FET_Pvp || GetFunctionType() == FunctionEntranceType.FET_Tiaozhan)
        {
            return 300;
        }

        return 136;
    }

    public int GetIconHeight()
    {
        if (GetFunctionType() == FunctionEntranceType.FET_Pvp || GetFunctionType() == FunctionEntranceType.FET_Tiaozhan)
        {
            return 300;
        }

        return 136;
    }
}

public class MainUIFunctionData
{
    public const string FUNCTION_PLAY_FINISH = "FUNCTION_PLAY_FINISH";

    /// <summary>
    /// Locked function ids are kept in a list for ordered removal and in a dictionary for fast
    /// lookups, and both are updated together.
    /// </summary>
    private List<int> unOpenFunctionList = new List<int>();

    private Dictionary<int, int> unOpenFunctionDic = new Dictionary<int, int>();

    /// <summary>
    /// A queue of newly opened units, consumed from index 0.
    /// </summary>
    private List<FunctionUnit> openList = new List<FunctionUnit>();

    private bool isFirstSign_function = true;

    private bool isFirstSign_active = true;

    public MainUIFunctionData()
    {
        ZEventCenter.AddEventListener("PLYAER_UP_LEVEL", ListenUpLevelEvent);
        ZEventCenter.AddEventListener("EV_HUODONG_ADD", ListenActiveAdd);
    }

    public void Reste()
    {
        this.isFirstSign_function = true;
        this.isFirstSign_active = true;
        this.unOpenFunctionList.Clear();
        this.unOpenFunctionDic.Clear();
        this.openList.Clear();
    }

    public void InitUnOpenFunction()
    {
        // The snapshot runs once per Reste cycle, so later calls do nothing.
        if (this.isFirstSign_function)
        {
            this.isFirstSign_function = false;
            var itr = CfgMgr.Instance.GetFunctionCfgDic().GetEnumerator();
            while (itr.MoveNext())
            {
                // A function counts as locked when it is marked for the beginning UI and its
                // required level is above the player's current level.
                if (itr.Current.Value.isBeginUI && itr.Current.Value.isBeginUI && itr.Current.Value.level > ALDAREX.GameDataMgr.playerData.Level)
                {
                    // Id 58 is tracked only while the role is at most 7 days old by
                    // JSDateUtil.GetDay.
                    if (itr.Current.Key == 58)
                    {
                        if(JSDateUtil.GetDay(TimeMgr.serverTime - ALDAREX.GameDataMgr.playerData.CreateRoleTime) <= 7)
                        {
                            unOpenFunctionList.Add(itr.Current.Value.id);
                            unOpenFunctionDic.Add(itr.Current.Value.id, itr.Current.Value.id);
                        }
                    }
                    else
                    {
                        unOpenFunctionList.Add(itr.Current.Value.id);
                        unOpenFunctionDic.Add(itr.Current.Value.id, itr.Current.Value.id);
                    }
     
                }
            }
        }
    }

    private void ListenUpLevelEvent(ZEvent ev)
    {
        // Both event arguments must be boxed uint values, or these casts throw.
        uint oldLevel = (uint)ev.arg;
        uint newLevel = (uint)ev.arg1;
        // The loop runs backwards so that RemoveAt does not shift entries that have not been
        // checked yet.
        for (int i = unOpenFunctionList.Count - 1; i >= 0; --i)
        {
            JSCFunctionCfg cfg = CfgMgr.Instance.GetFunctionCfg(unOpenFunctionList[i]);
            // A function opens only if this level-up crosses its threshold. For example, old level
            // 10 and new level 12 open a level-12 entry but not a level-10 one.
            if (oldLevel < cfg.level && newLevel >= cfg.level)
            {
                this.openList.Add(new FunctionUnit(this.unOpenFunctionList[i], 0));
                this.unOpenFunctionDic.Remove(this.unOpenFunctionList[i]);
                this.unOpenFunctionList.RemoveAt(i);
            }
        }
    }

    private void ListenActiveAdd(ZEvent ev)
    {
        // The first activity event is treated as the initial list and is not queued.
        if (this.isFirstSign_active)
        {
            this.isFirstSign_active = false;
            return;
        }
        Push12602.ActivityInfo[] activeArry = (Push12602.ActivityInfo[])ev.arg;
        if (activeArry == null)
        {
            return;
        }
        for (int i = 0; i < activeArry.Length; ++i)
        {
            JSCActivityCfg cfg = CfgMgr.Instance.GetActivityCfg((int)activeArry[i].activityID);
            if (cfg.isBeginUI)
            {
                // Activities of type 37 are queued only while the role is at most 7 days old.
                if (cfg.type == 37)
                {
                    if(JSDateUtil.GetDay(TimeMgr.serverTime - ALDAREX.GameDataMgr.playerData.CreateRoleTime) <= 7)
                    {
                        this.openList.Add(new FunctionUnit((int)activeArry[i].activityID, 1));
                    }
                }
                else
                {
                    this.openList.Add(new FunctionUnit((int)activeArry[i].activityID, 1));
                }
            }
        }
    }

    /// <summary>
    /// 返回功能或者活动是否正在开启
    /// </summary>
    /// <param name="funId"></param>
    /// <returns></returns>
    public bool IsOpeningOfFuntion(int funId)
    {
        // A function counts as open only if it is no longer locked here and functionData also
        // reports it open.
        return !this.unOpenFunctionDic.ContainsKey(funId) && ALDAREX.GameDataMgr.functionData.IsOpenFunction(funId, false);
    }

    public bool IsHaveOpenFuntion
    {
        get { return this.openList.Count > 0; }
    }

    public FunctionUnit TopFuntionUnit()
    {
        // Callers must check IsHaveOpenFuntion first, because an empty queue throws here.
        FunctionUnit ret = this.openList[0];
        this.openList.RemoveAt(0);
        return ret;
    }

    private List<int> unFunctionIdList = new List<int>();
    private List<int> unActiveIdList = new List<int>();

    public void AddOpenFunction()
    {
        // When the list is empty it is refilled with 7 and 11, so repeated calls queue 7, 11, 7,
        // 11 and so on.
        if (this.unFunctionIdList.Count <= 0)
        {
            unFunctionIdList.Add(7);
            unFunctionIdList.Add(11);
        }
        this.openList.Add(new FunctionUnit(this.unFunctionIdList[0], 0));
        this.unFunctionIdList.RemoveAt(0);
    }

    public void AddOpenActive()
    {
        // This list cycles through the five listed activity ids in the same way.
        if (this.unActiveIdList.Count <= 0)
        {
            unActiveIdList.Add(10);
            unActiveIdList.Add(11);
            unActiveIdList.Add(14);
            unActiveIdList.Add(21);
            unActiveIdList.Add(27);

        }
        this.openList.Add(new FunctionUnit(this.unActiveIdList[0], 1));
        this.unActiveIdList.RemoveAt(0);
    }

}
