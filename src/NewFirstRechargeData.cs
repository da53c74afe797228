/*
 * Builds first-recharge reward data from the activity config. There is one NewFirstRechargeUnit
 * per config row, grouped by totalRecharge tier in unitDic, and the tiers are listed in ascending
 * order in totalRechargeList. InitCfg rebuilds only when the current activity id differs from
 * activityIdTwo, the id the data was last built for. Helper methods find a unit by tier and day,
 * test a tier for a unit in state 1, and pick UI strings for day and total labels.
 */
using System;
using System.Collections.Generic;

public class NewFirstRechargeUnit
{
    public int id;
    public int days;
    public int totalRecharge;
    /// <summary>
    /// The constructor does not set this. isHavaCanReceive looks for the value 1.
    /// </summary>
    public int state;
    public string introduction;
    public JSCActivityFirstRechargeCfg cfg;
    /// <summary>
    /// Four reward slots copied from itemID1–4 and itemNum1–4, where index k pairs itemID[k] with
    /// itemNum[k].
    /// </summary>
    public int[] itemID = new int[4];
    public int[] itemNum = new int[4];

    public NewFirstRechargeUnit(int id)
    {
        this.cfg = CfgMgr.Instance.GetActivityFirstRechargeCfg(id);
        this.id=id;
        this.days = this.cfg.days;
        this.totalRecharge = this.cfg.TotalRecharge;
        this.itemID[0] = this.cfg.itemID1;
        this.itemID[1] = this.cfg.itemID2;
        this.itemID[2] = this.cfg.itemID3;
        this.itemID[3] = this.cfg.itemID4;
        this.itemNum[0] = this.cfg.itemNum1;
        this.itemNum[1] = this.cfg.itemNum2;
        this.itemNum[2] = this.cfg.itemNum3;
        this.itemNum[3] = this.cfg.itemNum4;
        this.introduction = this.cfg.show_text;
    }
}

public class NewFirstRechargeData
{
    public uint activityID;
    public uint activityIdTwo;//用来判断活动ID是否切换
    public uint nowGearPosition;
    public uint totalRecharge;
    public uint isFinished;
    public List<int> totalRechargeList;
    public List<NewFirstRechargeUnit> unitList;
    public Dictionary<int, List<NewFirstRechargeUnit>> unitDic;

    public void InitCfg()
    {
        this.activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.NewFirstRecharge);
        // Reset zeroes activityIdTwo, so the next call rebuilds unless the activity id is also 0.
        if (this.activityIdTwo != this.activityID)
        {
            this.activityIdTwo = this.activityID;
            this.InitRewardInfo();
        }
    }

    public NewFirstRechargeData()
    {
        this.unitList = new List<NewFirstRechargeUnit>();
        this.totalRechargeList = new List<int>();
        this.unitDic = new Dictionary<int, List<NewFirstRechargeUnit>>();
    }
    /// <summary>
    /// 初始化奖励信息列表
    /// </summary>
    public void InitRewardInfo()
    {
        this.unitList.Clear();
        this.unitDic.Clear();
        this.totalRechargeList.Clear();
        var en = CfgMgr.Instance.GetActivityFirstRechargeCfgDic().GetEnumerator();
        while (en.MoveNext())
        {
            NewFirstRechargeUnit vo = new NewFirstRechargeUnit(en.Current.Value.id);
            this.unitList.Add(vo);
        }
        en.Dispose();

        this.ReplaceStack();
        this.ReturnTotalRechage();
    }
    /// <summary>
    /// 把数据组装到同一档位上
    /// </summary>
    public void ReplaceStack()
    {
        List<NewFirstRechargeUnit> tempList = new List<NewFirstRechargeUnit>();
        // Needs a non-empty unitList and an empty unitDic, since Add throws on a repeated key. The
        // empty list made for the first unit's tier is filled by the loop like any other. Units
        // with totals 100, 100 and 300 give {100: [u0, u1], 300: [u2]}.
        this.unitDic.Add(this.unitList[0].totalRecharge, tempList);
        for (int i = 0; i < this.unitList.Count; i++)
        {
            if (this.unitDic.ContainsKey(this.unitList[i].totalRecharge))
            {
                this.unitDic[this.unitList[i].totalRecharge].Add(this.unitList[i]);
            }
            else
            {
                List<NewFirstRechargeUnit> tempList1 = new List<NewFirstRechargeUnit>();
                tempList1.Add(this.unitList[i]);
                this.unitDic.Add(this.unitList[i].totalRecharge, tempList1);
            }
        }
    }
    /// <summary>
    /// 把总值装到一个容器里面
    /// </summary>
    public void ReturnTotalRechage()
    {
        var en = this.unitDic.GetEnumerator();
        while (en.MoveNext())
        {
            this.totalRechargeList.Add(en.Current.Key);
        }
        en.Dispose();
        // Sorted ascending, so tiers read from smallest to largest.
        this.totalRechargeList.Sort();
    }

    public string ReturnDayStr(int day)
    {
        string date = null;
        // Only days 1 to 3 have strings; any other day returns null.
        switch (day)
        {
            case 1:
                date = JSUtil.FormatUIString(500195);
                break;
            case 2:
                date = JSUtil.FormatUIString(500196);
                break;
            case 3:
                date = JSUtil.FormatUIString(500197);
                break;
        }
        return date;
    }

    public string ReturnTotalStr(int total)
    {
        string temp = null;
        // -1 selects a fixed string; any other total is formatted into UI string 3525.
        if (total ==  -1)
        {
            temp = JSUtil.FormatUIString(500209);
        }
        else
        {
            temp = JSUtil.FormatUIString(3525, total);
        }
        return temp;
    }

    public NewFirstRechargeUnit ReturnFirstRechargeUnit(int goldNum, uint day)
    {
        for (int i = 0; i < this.unitList.Count; i++)
        {
            if (goldNum == this.unitList[i].totalRecharge)
            {
                // Both tier and day must match. The first such unit in unitList order wins, and
                // null is returned when none matches.
                if ((long)day == this.unitList[i].days)
                {
                    return this.unitList[i];
                }
            }
        }
        return null;
    }

    public bool isHavaCanReceive(int goldNum)
    {
        // goldNum must be a key of unitDic, since the indexer throws KeyNotFoundException for an
        // unknown tier.
        for (int i = 0; i < this.unitDic[goldNum].Count; i++)
        {
            if (this.unitDic[goldNum][i].state == 1)
            {
                return true;
            }
        }
        return false;
    }

    public void Reset()
    {
        this.activityID = 0;
        this.activityIdTwo = 0;
        this.unitList.Clear();
        this.unitDic.Clear();
        this.totalRechargeList.Clear();
    }
}
