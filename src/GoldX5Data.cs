/*
 * Keeps the client state for a two-tier purchase activity. RefData is called with a server state
 * code: code 0 loads the two config rows ordered by price and builds the reward list, code 1 marks
 * the activity ended and broadcasts that. Any other code leaves everything cleared and the
 * activity closed. InitPropShowList depends on FirstBuyCfg and SecendBuyCfg already being set,
 * because it gates the list on isOpenActivity.
 */
using System.Collections.Generic;
using CEvent;

public class GoldX5Data
{
    public uint activityID;

    public JSCActivityFivetimesGoldCfg FirstBuyCfg;

    public JSCActivityFivetimesGoldCfg SecendBuyCfg;

    public List<PropUnit> propList = new List<PropUnit>();

    public LvGift State = LvGift.Error;

    public void RefData(int state_ser)
    {
        FirstBuyCfg = null;
        SecendBuyCfg = null;
        // All three fields are cleared first, so a code other than 0 or 1 leaves State at Error
        // and both configs null.
        State = LvGift.Error;
        activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GoldX5);
        switch (state_ser)
        {
            case 0:
                {
                    State = LvGift.DontOpen;
                    JSCActivityFivetimesGoldCfg activityFivetimesGoldCfg = CfgMgr.Instance.GetActivityFivetimesGoldCfg(1);
                    JSCActivityFivetimesGoldCfg activityFivetimesGoldCfg2 = CfgMgr.Instance.GetActivityFivetimesGoldCfg(2);
                    if (activityFivetimesGoldCfg != null && activityFivetimesGoldCfg2 != null)
                    {
                        // The cheaper row becomes FirstBuyCfg. For example, if row 1 costs 60 and
                        // row 2 costs 30, row 2 is first. With equal prices the comparison is
                        // false in both lines, so row 2 is first and row 1 second.
                        FirstBuyCfg = ((activityFivetimesGoldCfg.price < activityFivetimesGoldCfg2.price) ? activityFivetimesGoldCfg : activityFivetimesGoldCfg2);
                        SecendBuyCfg = ((activityFivetimesGoldCfg.price < activityFivetimesGoldCfg2.price) ? activityFivetimesGoldCfg2 : activityFivetimesGoldCfg);
                    }
                    // This must run after the assignments above, because it reads them through
                    // isOpenActivity.
                    InitPropShowList();
                    break;
                }
            case 1:
                State = LvGift.End;
                ZEventCenter.DispatchEvent(new ZEvent("PUSHGOLDX5BUYOK"));
                ZEventCenter.DispatchEvent(new ZEvent("ONGOLDX5ACTIVITYEND"));
                break;
        }
    }

    public bool isOpenActivity()
    {
        if (State == LvGift.DontOpen && FirstBuyCfg != null && SecendBuyCfg != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks that every config row grants the same five items and counts. A mismatched row is
    /// logged with both ids and skipped, so the reference stays on the last matching row. For rows
    /// A, B (same as A) and C (different), the reference goes A, then B, then C is logged and B is
    /// kept. The reference row then fills propList when the activity is open.
    /// </summary>
    private void InitPropShowList()
    {
        JSCActivityFivetimesGoldCfg referenceCfg = null;
        Dictionary<int, JSCActivityFivetimesGoldCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityFivetimesGoldCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (referenceCfg == null)
            {
                referenceCfg = enumerator.Current.Value;
            }
            if (enumerator.Current.Value.itemID1 != referenceCfg.itemID1 || enumerator.Current.Value.itemID2 != referenceCfg.itemID2 || enumerator.Current.Value.itemID3 != referenceCfg.itemID3 || enumerator.Current.Value.itemID4 != referenceCfg.itemID4 || enumerator.Current.Value.itemID5 != referenceCfg.itemID5 || enumerator.Current.Value.itemNum1 != referenceCfg.itemNum1 || enumerator.Current.Value.itemNum2 != referenceCfg.itemNum2 || enumerator.Current.Value.itemNum3 != referenceCfg.itemNum3 || enumerator.Current.Value.itemNum4 != referenceCfg.itemNum4 || enumerator.Current.Value.itemNum5 != referenceCfg.itemNum5)
            {
                EDebug.LogError(EString.EFormat("检测到activity_fivetimes_gold表中ID：{0}档位与ID:{1}档位 发放的道具ID与数量并不一致", enumerator.Current.Value.id, referenceCfg.id));
                continue;
            }
            referenceCfg = enumerator.Current.Value;
        }
        enumerator.Dispose();
        propList.Clear();
        if (isOpenActivity())
        {
            AddPropToList(referenceCfg.itemID1, referenceCfg.itemNum1);
            AddPropToList(referenceCfg.itemID2, referenceCfg.itemNum2);
            AddPropToList(referenceCfg.itemID3, referenceCfg.itemNum3);
            AddPropToList(referenceCfg.itemID4, referenceCfg.itemNum4);
            AddPropToList(referenceCfg.itemID5, referenceCfg.itemNum5);
        }
    }

    /// <summary>
    /// Slots whose id or count is zero or negative add nothing, so empty slots are dropped from the
    /// list.
    /// </summary>
    private void AddPropToList(int propID, int propNum)
    {
        if (propID > 0 && propNum > 0)
        {
            PropUnit propUnit = new PropUnit();
            propUnit.id = (uint)propID;
            propUnit.num = (uint)propNum;
            propList.Add(propUnit);
        }
    }
}
