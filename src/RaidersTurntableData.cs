/*
 * Holds the state of the raiders turntable activity: 14 outer reward slots, 4 inner slots, lucky
 * value, draw costs, reward boxes and a rolling notice log. The constructor reads costs and caps
 * from config, so CfgMgr must be loaded before the object is created. DataInit reloads the inner
 * slots and boxes from config only when the current activity id differs from the stored one, and
 * then asks for the turntable info. Reset clears the stored id so that the next DataInit reloads.
 */
using System.Collections.Generic;

public class RaidersTurntableUnit
{
    public uint id;
    public uint itemID;
    public uint itemNum;
    public uint position;
    public uint refreshTimes;
}
public class InnerTurntableUnit
{
    public int id;
    public int itemNum;
}
public class RaidersTurntableData 
{
    public uint activityID;
    public int curTurntableIndex;
    public int curTurntableInnerIndex;
    public RaidersTurntableUnit[] turntableList;
    public InnerTurntableUnit[] innerTurntableList;

    public int curLuckyValue;
    public int maxLuckyValue;
    public int allLuckyValue;
    public int freeTimes;
    public int oneCost;
    public int tenCost;
    public int tenIndex;
    public int costPropId;
    public LuckyRewardIconUnit curRewardUnit;
    public List<string> noticeList;
    public int refreshType = 1;
    public int endtime;
    public int haveNotTips;
    public uint costGold;
    public uint costGoldCommon;
    public uint costGoldHigh;

    public List<RaidersTurntableBoxUnit> luckyValueBox;
    /// <summary>
    /// Every array slot is filled up front, so the other methods write fields without null checks.
    /// </summary>
    public RaidersTurntableData()
    {
        turntableList = new RaidersTurntableUnit[14];
        for (int i = 0; i < turntableList.Length; i++)
        {
            turntableList[i] = new RaidersTurntableUnit();
        }
        innerTurntableList = new InnerTurntableUnit[4];
        for (int i = 0; i < innerTurntableList.Length; i++)
        {
            innerTurntableList[i] = new InnerTurntableUnit();
        }
        oneCost = CfgMgr.Instance.GetAllConfigCfg(1089).int_value;
        tenCost = CfgMgr.Instance.GetAllConfigCfg(1090).int_value;
        maxLuckyValue = CfgMgr.Instance.GetAllConfigCfg(1088).int_value;
        costPropId = CfgMgr.Instance.GetAllConfigCfg(1091).int_value;
        costGold = (uint)CfgMgr.Instance.GetAllConfigCfg(1205).int_value;
        costGoldCommon = (uint)CfgMgr.Instance.GetAllConfigCfg(1205).int_value;
        costGoldHigh = (uint)CfgMgr.Instance.GetAllConfigCfg(1238).int_value;
        curRewardUnit = new LuckyRewardIconUnit(0, 0);
        noticeList = new List<string>();
        luckyValueBox = new List<RaidersTurntableBoxUnit>();
    }

    /// <summary>
    /// Returns false after reloading the config and requesting fresh info for a new activity id,
    /// and true when the data already matches the current activity.
    /// </summary>
    public bool DataInit()
    {
        if (activityID != ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RaidersTurntable))
        {
            activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RaidersTurntable);
            Dictionary<int, JSCTurntableGoldCfg>.Enumerator iter = CfgMgr.Instance.GetTurntableGoldCfgDic().GetEnumerator();
            int index = 0;
            // Matching rows fill the inner slots in the dictionary's enumeration order. The array
            // holds four entries, so a fifth matching row would throw, and with fewer rows the
            // remaining slots keep their old values.
            while (iter.MoveNext())
            {
                if (iter.Current.Value.activityID == activityID)
                {
                    innerTurntableList[index].id = iter.Current.Value.id;
                    innerTurntableList[index].itemNum = iter.Current.Value.itemNum;
                    index++;
                }
            }
            iter.Dispose();

            luckyValueBox.Clear();
            Dictionary<int, JSCTurntableRewardCfg>.Enumerator iter2 = CfgMgr.Instance.GetTurntableRewardCfgDic().GetEnumerator();
             index = 0;
            // Boxes are rebuilt from scratch with index counting from 0 among the matching rows
            // and state reset to 0.
            while (iter2.MoveNext())
            {
                if (iter2.Current.Value.activityId == activityID)
                {
                    RaidersTurntableBoxUnit tempBoxUnit = new RaidersTurntableBoxUnit();
                    tempBoxUnit.id = iter2.Current.Value.id;
                    tempBoxUnit.index = index;
                    tempBoxUnit.state = 0;
                    tempBoxUnit.cfg = iter2.Current.Value;
                    index++;
                    luckyValueBox.Add(tempBoxUnit);
                }
            }
            iter.Dispose();

            MsgRaidersTurntable.Instance.ReqTurntableInfo();
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keeps at most the 30 newest notices by dropping the oldest after each add.
    /// </summary>
    public void AddNotice(string str)
    {
        noticeList.Add(str);
        if (noticeList.Count > 30)
        {
            noticeList.RemoveAt(0);
        }
    }
    /// <summary>
    /// Reads the reward ids in pairs and adds one notice after each odd index, so four ids give two
    /// notices. The one id checked below goes into the gift-card argument, and any other item
    /// supplies the count and name. The three strings are not cleared between pairs, so a pair of
    /// zero entries repeats the previous pair's text.
    /// </summary>
    public void AddNotice()
    {
        string countText = "";
        string name = "";
        string giftCard = "";
        for (int i = 0; i < curRewardUnit.ids.Length; i++)
        {
            if (curRewardUnit.ids[i] != 0 && curRewardUnit.nums[i] != 0)
            {
                if (curRewardUnit.ids[i] == 4000001)
                {
                    giftCard = EString.EFormat("{0}", curRewardUnit.nums[i]);
                }
                else
                {
                    countText = EString.EFormat("{0}", curRewardUnit.nums[i]);
                    name = EString.EFormat("{0}", CfgMgr.Instance.GetItemCfg(curRewardUnit.ids[i]).name);
                }
            }
            if (i % 2 == 1)
            {
                AddNotice(JSUtil.FormatUIString(40831, countText, name, giftCard));
            }
        }
    }

    /// <summary>
    /// Picks the first inner slot with a matching id; when there is no match curTurntableInnerIndex
    /// keeps its value.
    /// </summary>
    public void SetInnerIndex(int id)
    {
        for (int i = 0; i < innerTurntableList.Length; i++)
        {
            if (innerTurntableList[i].id == id)
            {
                curTurntableInnerIndex = i;
                break;
            }
        }
    }

    /// <summary>
    /// Setting activityID to 0 makes the next DataInit reload for any nonzero current activity.
    /// </summary>
    public void Reset()
    {
        activityID = 0;
        noticeList.Clear();
    }
}
/// <summary>
/// One lucky-value reward box; index is its position among the rows for the activity.
/// </summary>
public class RaidersTurntableBoxUnit
{
    public int id;
    public int index;
    public int state;
    public JSCTurntableRewardCfg cfg;
}
