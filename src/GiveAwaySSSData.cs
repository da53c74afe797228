/*
 * Keeps the reward tiers of the GiveAwaySSS activity. InitCfg refreshes the activity id and hero
 * id on every call. It rebuilds the tier list and dictionary through InitRewardInfo only when the
 * activity id differs from the one last built for, which is held in activityIdTwo. Reset zeroes
 * everything, so the next InitCfg rebuilds unless the activity id is again 0.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public class GiveAwaySSSData
{
    public uint activityID;
    public uint activityIdTwo;
    public int heroId;
    public Dictionary<int, GiveAwayUnit> GiveAwayUnitDic = new Dictionary<int, GiveAwayUnit>();
    public List<GiveAwayUnit> GiveAwayUnitList = new List<GiveAwayUnit>();
    public uint totalRecharge;

    public void InitCfg()
    {
        this.activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GiveAwaySSS);
        this.heroId = CfgMgr.Instance.GetAllConfigCfg(0x536).int_value;
        if (this.activityIdTwo != this.activityID)
        {
            this.activityIdTwo = this.activityID;
            this.InitRewardInfo();
        }
    }

    public void InitRewardInfo()
    {
        this.GiveAwayUnitList.Clear();
        this.GiveAwayUnitDic.Clear();
        // Takes every rebate row whose activityID matches and copies its threshold and four item
        // id and count slots into a GiveAwayUnit; list order follows dictionary enumeration.
        using (Dictionary<int, JSCRebateTotalCfg>.Enumerator enumerator = CfgMgr.Instance.GetRebateTotalCfgDic().GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, JSCRebateTotalCfg> current = enumerator.Current;
                if (current.Value.activityID == activityID)
                {
                    GiveAwayUnit item = new GiveAwayUnit();
                    current = enumerator.Current;
                    item.totalRecharge = current.Value.TotalRecharge;
                    current = enumerator.Current;
                    item.itemId[0] = current.Value.itemID1;
                    current = enumerator.Current;
                    item.itemId[1] = current.Value.itemID2;
                    current = enumerator.Current;
                    item.itemId[2] = current.Value.itemID3;
                    current = enumerator.Current;
                    item.itemId[3] = current.Value.itemID4;
                    current = enumerator.Current;
                    item.itemNum[0] = current.Value.itemNum1;
                    current = enumerator.Current;
                    item.itemNum[1] = current.Value.itemNum2;
                    current = enumerator.Current;
                    item.itemNum[2] = current.Value.itemNum3;
                    current = enumerator.Current;
                    item.itemNum[3] = current.Value.itemNum4;
                    this.GiveAwayUnitList.Add(item);
                    // The dictionary is keyed by TotalRecharge, so two matching rows with the same
                    // threshold make Add throw.
                    this.GiveAwayUnitDic.Add(item.totalRecharge, item);
                }
            }
        }
    }

    public void Reset()
    {
        this.heroId = 0;
        this.activityID = 0;
        this.activityIdTwo = 0;
        this.GiveAwayUnitList.Clear();
        this.GiveAwayUnitDic.Clear();
    }
}
