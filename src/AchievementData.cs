/*
 * Holds the player's achievement level, experience and list of achievement units, and answers
 * red-point queries. A dot shows when experience reaches the next level's threshold or when any
 * unit has state 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementData
{
    public const int BOUNS_MAX_LV = 200;
    public int NowLv;
    public int NowMax
    {
        // The threshold is read from the config row for the next level, so NowLv 3 reads row 4's
        // exp. The value is looked up again on every access.
        get { return CfgMgr.Instance.GetAchievementCfg(NowLv + 1).exp; }
    }
    public int NowExp;
    public int Power;
    public List<AchievementUnit> taskList;
    public Vector3 targetPos;

    public AchievementData()
    {
        taskList = new List<AchievementUnit>();
    }

    public void Reset()
    {
        taskList.Clear();
    }

    public bool isRedPoint()
    {
        return isUpLv() || isReward();
    }

    public bool isUpLv()
    {
        return NowExp >= NowMax;
    }

    public bool isReward()
    {
        for (int i = 0; i < taskList.Count; i++)
        {
            if (taskList[i].state == 1)
            {
                return true;
            }
        }
        return false;
    }
}
