/*
 * Each card board is a fixed array of units, and a unit's index also picks its screen position
 * from luckyCardItemPos or luckyBigCardItemPos. The constructor reads caps and the reset cost from
 * global configuration. DataInit then resolves the activity id and loads that activity's flop
 * costs, preview groups and extra rewards. After a flop, changeIndex or changeIndexInBig swaps the
 * card the server returned into the chosen slot. curSpendNum and the guarantee checks read
 * flopTimes against spendNum, and OpenLuckyDrawReward queues rewards for the reward panel.
 */
using UnityEngine;
using Net;
using System.Collections.Generic;

/// <summary>
/// Client-side state for the lucky-draw activity: an 8-card normal board, a 10-card big board,
/// "before" snapshots of each board, flop and reset counters, and the per-flop cost table read from
/// configuration.
/// </summary>
public class LuckyDrawData
{
    public enum LuckyDrawItmeType
    {
        Normal,
        BigLucky
    }

    /// <summary>
    /// The "before" arrays are snapshots taken by SetBeforeListData and SetBigBeforeListData, so
    /// they keep the same lengths as the live boards (10 and 8).
    /// </summary>
    public LuckyDrawUnit[] beforebigLuckyDrawList;
    public LuckyDrawUnit[] beforeLuckyDrawList;
    public LuckyDrawUnit[] luckyDrawList;
    public LuckyDrawUnit[] bigLuckyDrawList;

    public int stage;

    /// <summary>
    /// Flops used on the current board, from 0 to 4. GetFlopTimes, curSpendNum and both guarantee
    /// checks read it.
    /// </summary>
    public int flopTimes;

    /// <summary>
    /// A used count, not a remaining one. GetfreeFlopTimes subtracts it from maxfreeFlopTimes.
    /// </summary>
    public int freeFlopTimes;

    public int freeResetTimes;

    public int luckyPoint;

    public int buyStone;

    public int useStone;

    public int isLucky;

    public int maxfreeFlopTimes;

    public int maxfreeResetTimes;

    /// <summary>
    /// These default thresholds are never reloaded from configuration here, so GetRedMustPropType
    /// compares against 230 unless a caller assigns a new value.
    /// </summary>
    public int redMustPropNum = 230;

    public int orangeMustPropNum = 1000;

    /// <summary>
    /// Filled from global configuration in the constructor.
    /// </summary>
    public int resetTimesSpend;

    public int totalCostNum;

    /// <summary>
    /// This starting value holds only until DataInit replaces it. Preview lists built through
    /// GetPreViewList before DataInit runs filter rows by it.
    /// </summary>
    public int activityID = 118;

    public int spendPropId = 1130008;

    public int speenGoodId = 103;

    public List<LuckyDrawExtraPropUnit> extraPropList;

    /// <summary>
    /// Per-flop costs for this activity. Only four slots exist, so SetSpendNum throws if
    /// configuration holds more than four rows for one activityID.
    /// </summary>
    public int[] spendNum;

    public List<CommonPreviewUnit> previewList;

    /// <summary>
    /// OpenLuckyDrawReward fills this list and Reset clears it.
    /// </summary>
    public List<LuckyRewardIconUnit> luckyRewardList = new List<LuckyRewardIconUnit>();

    public int luckyMaxValue;

    /// <summary>
    /// In this class only changeIndexInBig writes this, copying bigLuckyDrawIndex.
    /// </summary>
    public int luckyDrawIndex;

    /// <summary>
    /// Must be 0 to 9 when changeIndexInBig runs, because that method reads the snapshot at this
    /// index first.
    /// </summary>
    public int bigLuckyDrawIndex;

    /// <summary>
    /// Index i here is the screen position of luckyDrawList[i].
    /// </summary>
    public Vector3[] luckyCardItemPos;

    public Vector3[] luckyBigCardItemPos;

    public bool isEndBigLucky;

    public bool isCanClick;

    public int endtime;




    /// <summary>
    /// Free flops remaining. For example, maxfreeFlopTimes 3 with freeFlopTimes 1 gives 2. It goes
    /// negative if the used count ever exceeds the configured max.
    /// </summary>
    public int GetfreeFlopTimes
    {
        get
        {
            return (this.maxfreeFlopTimes - this.freeFlopTimes);
        }
    }

    /// <summary>
    /// Free resets remaining. For example, maxfreeResetTimes 2 with 1 used gives 1, and like the
    /// flop count it goes negative if the used count exceeds the max.
    /// </summary>
    public int GetfreeResetTimes
    {
        get
        {
            return (this.maxfreeResetTimes - this.freeResetTimes);
        }
    }

    /// <summary>
    /// Four flops per board. With flopTimes 1, three flops remain.
    /// </summary>
    public int GetFlopTimes
    {
        get { return (4 - this.flopTimes); }
    }

    /// <summary>
    /// Price of the next flop. Once all four flops are used (flopTimes 4), the last entry in the
    /// table is reused. flopTimes above 4 or below 0 throws.
    /// </summary>
    public int curSpendNum
    {
        get
        {
            // For example, with spendNum {10, 20, 40, 80}, flopTimes 2 gives 40 and flopTimes 4
            // gives 80.
            if (this.flopTimes != 4)
                return this.spendNum[flopTimes];
            return this.spendNum[this.spendNum.Length - 1];
        }
    }

    /// <summary>
    /// The board sizes set here (8 and 10) have to match the position tables built by SetItemPos
    /// and SetBigItemPos, because cards and positions share indices.
    /// </summary>
    public LuckyDrawData()
    {
        luckyDrawList = new LuckyDrawUnit[8];
        beforeLuckyDrawList = new LuckyDrawUnit[8];

        // Every slot of both arrays gets its own unit, so the copy and swap methods never read a
        // null slot.
        for (int i = 0; i < luckyDrawList.Length; ++i)
        {
            luckyDrawList[i] = new LuckyDrawUnit();
            beforeLuckyDrawList[i] = new LuckyDrawUnit();
        }
        bigLuckyDrawList = new LuckyDrawUnit[10];
        beforebigLuckyDrawList = new LuckyDrawUnit[10];
        for (int i = 0; i < bigLuckyDrawList.Length; ++i)
        {
            bigLuckyDrawList[i] = new LuckyDrawUnit();
            beforebigLuckyDrawList[i] = new LuckyDrawUnit();
        }

        previewList = new List<CommonPreviewUnit>();
        // These caps come from global configuration, so CfgMgr must already be loaded before this
        // object is constructed.
        luckyMaxValue = CfgMgr.Instance.GetAllConfigCfg(1052).int_value;
        maxfreeFlopTimes = CfgMgr.Instance.GetAllConfigCfg(1049).int_value;
        maxfreeResetTimes = CfgMgr.Instance.GetAllConfigCfg(1047).int_value;
        resetTimesSpend = CfgMgr.Instance.GetAllConfigCfg(1048).int_value;
        // The position tables are built here, sized to match the boards above.
        SetItemPos();
        SetBigItemPos();
        // spendNum stays all zero until DataInit runs. Until then the guarantee checks compare the
        // thresholds against 0.
        spendNum = new int[4];
        extraPropList = new List<LuckyDrawExtraPropUnit>();
    }

    /// <summary>
    /// Orange guarantee state. Returns 1 when all four flops are used and the total of the first
    /// three costs reaches the threshold. Returns 2 when the costs still ahead on this board reach
    /// the threshold. Returns 0 otherwise. For example, with threshold 1000, flopTimes 1 and
    /// spendNum {100, 300, 800}, the remaining cost is 300+800=1100, so the result is 2.
    /// spendNum[3] is never counted.
    /// </summary>
    public int GetOrangeMustPropType()
    {
        // For example, with threshold 1000, spendNum {100, 300, 800} and flopTimes 4, the sum is
        // 1200, so the result is 1.
        if (orangeMustPropNum <= spendNum[0] + spendNum[1] + spendNum[2] && this.flopTimes == 4)
        {
            return 1;
        }
        else if (this.flopTimes == 0 && this.orangeMustPropNum <= (spendNum[0] + spendNum[1] + spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 1 && this.orangeMustPropNum <= (spendNum[1] + spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 2 && this.orangeMustPropNum <= (spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 3 && this.orangeMustPropNum <= 0)
        {
            return 2;
        }
        return 0;
    }

    /// <summary>
    /// Same rule as GetOrangeMustPropType, applied to the red threshold.
    /// </summary>
    public int GetRedMustPropType()
    {
        // For example, with spendNum {50, 100, 150}, flopTimes 1 sums to 250, which is at least
        // 230, so the result is 2. flopTimes 2 leaves 150, so the result is 0.
        if (redMustPropNum <= spendNum[0] + spendNum[1] + spendNum[2] && flopTimes == 4)
        {
            return 1;
        }
        else if (flopTimes == 0 && redMustPropNum <= (spendNum[0] + spendNum[1] + spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 1 && redMustPropNum <= (spendNum[1] + spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 2 && redMustPropNum <= (spendNum[2]))
        {
            return 2;
        }
        else if (flopTimes == 3 && redMustPropNum <= 0)
        {
            return 2;
        }
        return 0;
    }

    /// <summary>
    /// activityID has to be resolved first, because all three following loaders filter
    /// configuration rows by it.
    /// </summary>
    public void DataInit()
    {
        activityID = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LuckyDraw);
        SetSpendNum();
        SetPreviewProp();
        SetExtraProp();
    }

    /// <summary>
    /// Fills spendNum in dictionary enumeration order, which gives no ordering guarantee by key, so
    /// the cost order depends on the order in which the configuration was loaded.
    /// </summary>
    public void SetSpendNum()
    {
        Dictionary<int, JSCLuckyTreasureRateCfg>.Enumerator itr = CfgMgr.Instance.GetLuckyTreasureRateCfgDic().GetEnumerator();
        // The slot counter starts at 0 on every call, so a second call overwrites slots in place.
        // Slots past the matched rows keep their earlier values.
        var i = 0;
        while (itr.MoveNext())
        {
            if (itr.Current.Value.activityId == this.activityID)
            {
                spendNum[i] = itr.Current.Value.itemNum;
                ++i;
            }
        }
    }

    /// <summary>
    /// Eight slots going clockwise from the top-left around a 3x3 grid with an empty centre: 270 px
    /// apart horizontally and 250 px vertically.
    /// </summary>
    public void SetItemPos()
    {
        luckyCardItemPos = new Vector3[8];
        luckyCardItemPos[0] = new Vector3(-270.0f, 250.0f, 0.0f);
        luckyCardItemPos[1] = new Vector3(0.0f, 250.0f, 0.0f);
        luckyCardItemPos[2] = new Vector3(270.0f, 250.0f, 0.0f);
        luckyCardItemPos[3] = new Vector3(270.0f, 0.0f, 0.0f);
        luckyCardItemPos[4] = new Vector3(270.0f, -250.0f, 0.0f);
        luckyCardItemPos[5] = new Vector3(0.0f, -250.0f, 0.0f);
        luckyCardItemPos[6] = new Vector3(-270.0f, -250.0f, 0.0f);
        luckyCardItemPos[7] = new Vector3(-270.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// Ten slots on a 4x3 ring: x at ±105 and ±315, y at ±230. The middle row holds only the two
    /// outer slots.
    /// </summary>
    public void SetBigItemPos()
    {
        luckyBigCardItemPos = new Vector3[10];
        luckyBigCardItemPos[0] = new Vector3(-315, 230f, 0.0f);
        luckyBigCardItemPos[1] = new Vector3(-105f, 230, 0.0f);
        luckyBigCardItemPos[2] = new Vector3(105f, 230.0f, 0.0f);
        luckyBigCardItemPos[3] = new Vector3(315f, 230f, 0.0f);
        luckyBigCardItemPos[4] = new Vector3(-315f, 0f, 0.0f);
        luckyBigCardItemPos[5] = new Vector3(315f, 0, 0.0f);
        luckyBigCardItemPos[6] = new Vector3(-315f, -230f, 0.0f);
        luckyBigCardItemPos[7] = new Vector3(-105f, -230f, 0.0f);
        luckyBigCardItemPos[8] = new Vector3(105f, -230f, 0.0f);
        luckyBigCardItemPos[9] = new Vector3(315f, -230f, 0.0f);
    }

    //设置预览列表
    public void SetPreviewProp()
    {
        // The list is cleared first, so repeated calls do not duplicate the groups.
        this.previewList.Clear();
        //红色特殊品质
        CommonPreviewUnit specialUnit = new CommonPreviewUnit();
        specialUnit.tipsLevel = PROP_QUATILY.PQ_Red;
        specialUnit.tipsStr = JSUtil.FormatUIString(42036);
        //橙色特殊品质
        CommonPreviewUnit specialUnit2 = new CommonPreviewUnit();
        specialUnit2.tipsLevel = PROP_QUATILY.PQ_Orange;
        specialUnit2.tipsStr = JSUtil.FormatUIString(42037);
        //热门物品
        CommonPreviewUnit specialUnit3 = new CommonPreviewUnit();
        // The hot group uses the orange tips level too; only its text differs.
        specialUnit3.tipsLevel = PROP_QUATILY.PQ_Orange;
        specialUnit3.tipsStr = JSUtil.FormatUIString(42045);

        // hotItem 1, 2 and 3 map to the red, orange and hot groups. Rows with any other hotItem
        // value are ignored. All three groups are always added, even when they are empty.
        var enumerator = CfgMgr.Instance.GetLuckyTreasureCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            JSCLuckyTreasureCfg itr = enumerator.Current.Value;
            if (itr.activityID == this.activityID)
            {
                if (itr.hotItem == 1)
                {
                    specialUnit.propItems.Add(new Items((uint)itr.itemId, (uint)itr.itemNum));
                }
                else if (itr.hotItem == 2)
                {
                    specialUnit2.propItems.Add(new Items((uint)itr.itemId, (uint)itr.itemNum));
                }
                else if (itr.hotItem == 3)
                {
                    specialUnit3.propItems.Add(new Items((uint)itr.itemId, (uint)itr.itemNum));
                }
            }
        }
        enumerator.Dispose();

        // Groups are added in a fixed order, so position 0 is always red, 1 orange and 2 hot.
        this.previewList.Add(specialUnit);
        this.previewList.Add(specialUnit2);
        this.previewList.Add(specialUnit3);
    }

    /// <summary>
    /// Returns a shallow copy, so callers can reorder the list, but the units inside it are still
    /// shared with this object.
    /// </summary>
    public List<CommonPreviewUnit> GetPreViewList()
    {
        // Rebuilds the list lazily after Reset has cleared it.
        if (this.previewList.Count == 0)
        {
            this.SetPreviewProp();
        }

        List<CommonPreviewUnit> retList = new List<CommonPreviewUnit>();
        for (int i = 0; i < this.previewList.Count; ++i)
        {
            retList.Add(this.previewList[i]);
        }

        return retList;
    }

    /// <summary>
    /// Rebuilds extraPropList from the current activityID's reward rows in dictionary enumeration
    /// order. Each unit carries two reward item slots and needNum taken from needItemNum.
    /// </summary>
    public void SetExtraProp()
    {
        this.extraPropList.Clear();
        Dictionary<int, JSCLuckyTreasureRewardCfg>.Enumerator itr = CfgMgr.Instance.GetLuckyTreasureRewardCfgDic().GetEnumerator();
        int i = 0;
        while (itr.MoveNext())
        {
            JSCLuckyTreasureRewardCfg curItr = itr.Current.Value;
            if (curItr.activityId == this.activityID)
            {
                LuckyDrawExtraPropUnit extraPropUnit = new LuckyDrawExtraPropUnit();
                extraPropUnit.id = curItr.id;
                extraPropUnit.itemId = curItr.itemId1;
                extraPropUnit.itemNum = curItr.itemNum1;
                extraPropUnit.item02Id = curItr.itemId2;
                extraPropUnit.item02Num = curItr.itemNum2;
                extraPropUnit.needNum = curItr.needItemNum;
                this.extraPropList.Add(extraPropUnit);
                ++i;
            }
        }
        itr.Dispose();
    }

    /// <summary>
    /// Copies field by field rather than replacing the references, so the snapshot units stay
    /// distinct objects from the live ones.
    /// </summary>
    public void SetBeforeListData()
    {
        // Both boards were created with equal lengths, so the live length bounds the snapshot too.
        for (int i = 0; i < luckyDrawList.Length; i++)
        {
            beforeLuckyDrawList[i].id = luckyDrawList[i].id;
            beforeLuckyDrawList[i].num = luckyDrawList[i].num;
            beforeLuckyDrawList[i].state = luckyDrawList[i].state;
            beforeLuckyDrawList[i].level = luckyDrawList[i].level;
        }
    }

    public void SetBigBeforeListData()
    {
        for (int i = 0; i < bigLuckyDrawList.Length; i++)
        {
            beforebigLuckyDrawList[i].id = bigLuckyDrawList[i].id;
            beforebigLuckyDrawList[i].num = bigLuckyDrawList[i].num;
            beforebigLuckyDrawList[i].state = bigLuckyDrawList[i].state;
            beforebigLuckyDrawList[i].level = bigLuckyDrawList[i].level;
        }
    }

    /// <summary>
    /// Looks for an unrevealed card (state 0) in the big-board snapshot with matching id and num,
    /// swaps it into bigLuckyDrawIndex, and then records that index in luckyDrawIndex. If nothing
    /// matches, no swap happens and luckyDrawIndex is left unchanged.
    /// </summary>
    public void changeIndexInBig(int id, int num)
    {
        // The target slot is copied out first, because the swap below overwrites that slot before
        // the matched slot is refilled.
        LuckyDrawUnit unit = new LuckyDrawUnit();
        unit.id = beforebigLuckyDrawList[bigLuckyDrawIndex].id;
        unit.num = beforebigLuckyDrawList[bigLuckyDrawIndex].num;
        unit.state = beforebigLuckyDrawList[bigLuckyDrawIndex].state;
        unit.level = beforebigLuckyDrawList[bigLuckyDrawIndex].level;
        for (int i = 0; i < beforebigLuckyDrawList.Length; i++)
        {
            // Unlike changeIndex, level is not compared here and only state 0 qualifies.
            if (beforebigLuckyDrawList[i].id == id && beforebigLuckyDrawList[i].num == num && beforebigLuckyDrawList[i].state == 0)
            {
                if (bigLuckyDrawIndex != i)
                {
                    beforebigLuckyDrawList[bigLuckyDrawIndex].id = beforebigLuckyDrawList[i].id;
                    beforebigLuckyDrawList[bigLuckyDrawIndex].num = beforebigLuckyDrawList[i].num;
                    beforebigLuckyDrawList[bigLuckyDrawIndex].state = beforebigLuckyDrawList[i].state;
                    beforebigLuckyDrawList[bigLuckyDrawIndex].level = beforebigLuckyDrawList[i].level;
                    beforebigLuckyDrawList[i].id = unit.id;
                    beforebigLuckyDrawList[i].num = unit.num;
                    beforebigLuckyDrawList[i].state = unit.state;
                    beforebigLuckyDrawList[i].level = unit.level;
                }

                // For example, with bigLuckyDrawIndex 3 and a match at 7, slot 3 takes the card
                // from slot 7, slot 7 takes the old card from slot 3, and luckyDrawIndex becomes
                // 3. A match already at 3 only sets luckyDrawIndex.
                luckyDrawIndex = bigLuckyDrawIndex;
                break;
            }
        }
    }

    /// <summary>
    /// Moves the first matching card, compared by id, num and level and either unrevealed or with
    /// stateType 2, into the clicked slot, so the card at index shows the server's result. The card
    /// that was there takes the matched slot. If nothing matches, the board is left as it is.
    /// </summary>
    public void changeIndex(int index, int id, int num, int level)
    {
        // A copy of the clicked slot is kept so it can be moved to the matched slot after being
        // overwritten.
        LuckyDrawUnit unit = new LuckyDrawUnit();
        unit.id = luckyDrawList[index].id;
        unit.num = luckyDrawList[index].num;
        unit.state = luckyDrawList[index].state;
        unit.level = luckyDrawList[index].level;
        for (int i = 0; i < luckyDrawList.Length; i++)
        {
            // For example, if slot 2 is clicked and slot 5 holds an unrevealed card with the
            // returned id, num and level, the two slots exchange contents.
            if (luckyDrawList[i].id == id && luckyDrawList[i].num == num && luckyDrawList[i].level == level &&
               (luckyDrawList[i].state == 0 || luckyDrawList[i].stateType == 2))
            {
                if (index != i)
                {
                    luckyDrawList[index].id = luckyDrawList[i].id;
                    luckyDrawList[index].num = luckyDrawList[i].num;
                    luckyDrawList[index].state = luckyDrawList[i].state;
                    luckyDrawList[index].level = luckyDrawList[i].level;
                    luckyDrawList[i].id = unit.id;
                    luckyDrawList[i].num = unit.num;
                    luckyDrawList[i].state = unit.state;
                    luckyDrawList[i].level = unit.level;
                }
                // Only the first match is used, even when several cards are identical.
                break;
            }
        }
    }

    /// <summary>
    /// Queues the reward. If the reward panel is already open it is told to refresh; otherwise it
    /// is opened, so several rewards accumulate in one list.
    /// </summary>
    public void OpenLuckyDrawReward(LuckyRewardIconUnit unit)
    {
        // The reward is added before the panel is opened or refreshed, so the panel finds it in
        // the list.
        luckyRewardList.Add(unit);
        if (ALDAREX.UIMgr.isOpenFace(PanelID.LuckyDrawRewardFace))
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LUCKYDRAW_REWARD_UPDATE"));
        }
        else
        {
            ALDAREX.FaceCenter.OpenLuckyDrawRewardFace();
        }
    }

    /// <summary>
    /// Board arrays, counters and positions survive a reset. Only the lists that are rebuilt from
    /// configuration or rewards are cleared.
    /// </summary>
    public void Reset()
    {
        // GetPreViewList rebuilds the preview on its next call, but extraPropList is refilled only
        // by SetExtraProp or DataInit.
        this.luckyRewardList.Clear();

        this.previewList.Clear();
        this.extraPropList.Clear();
    }
}
