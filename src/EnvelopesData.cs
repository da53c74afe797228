/*
 * Keeps the client's red-envelope state: envelopes received for grabbing and envelopes sent, each
 * stored twice, as a list kept in arrival order and a dictionary keyed by lmUID for lookup.
 * AnalysIsGrab and AnalysIsOut build units from incoming fields and add them through
 * AddGrabUnitOnList and AddOutUnitOnList. Those methods keep list and dictionary in step and drop
 * repeated lmUIDs. RestData prunes received envelopes more than a day past sendTime and rebuilds
 * canGrabList from those still unrobbed, while Reste and DicAndListClear empty every collection.
 */
using System.Collections.Generic;
using ZMG;

public class RedEnvelopesData
{   
    public bool CanRefresh = true;

    public int state;
    public string lmUID;
    public uint lmID;
    public uint roleID;
    public string roleName;
    public uint roleLv;
    public uint roleVipLv;
    public uint rolePower;
    public string roleIcon;
    public uint roleHead;
    public uint roleHeadFrame;
    public uint itemNum;
    public uint itemID;
    public int isEffectOpen;

    public bool isCanOutRed = false;

    /// <summary>
    /// Sent envelopes in arrival order; must hold the same units as _outRedEnvelopesPersonalDic, so
    /// add and remove only through AddOutUnitOnList and RemoveOutUnit.
    /// </summary>
    public List<OutRedEnvelopesPersonalUnit> _outRedEnvelopesPersonalList;
    public Dictionary<string, OutRedEnvelopesPersonalUnit> _outRedEnvelopesPersonalDic;

    /// <summary>
    /// Subset of the received envelopes whose isRobbed is 0, filled by AddCanGrabList and rebuilt
    /// by RestData.
    /// </summary>
    public List<GrabRedEnvelopesPersonalUnit> canGrabList;
    /// <summary>
    /// Mirrored by _grabRedEnvelopesPersonalDic; RestData reads each list entry back from the
    /// dictionary, so the two must stay in step.
    /// </summary>
    public List<GrabRedEnvelopesPersonalUnit> _grabRedEnvelopesPersonalList;
    public Dictionary<string, GrabRedEnvelopesPersonalUnit> _grabRedEnvelopesPersonalDic;

    /// <summary>
    /// Creates every collection up front so the lookup and add methods never meet a null list or
    /// dictionary.
    /// </summary>
    public RedEnvelopesData()
    {
        canGrabList = new List<GrabRedEnvelopesPersonalUnit>();
        _grabRedEnvelopesPersonalList = new List<GrabRedEnvelopesPersonalUnit>();
        _grabRedEnvelopesPersonalDic = new Dictionary<string, GrabRedEnvelopesPersonalUnit>();
        _outRedEnvelopesPersonalList = new List<OutRedEnvelopesPersonalUnit>();
        _outRedEnvelopesPersonalDic = new Dictionary<string, OutRedEnvelopesPersonalUnit>();
    }

    public List<RobInfo> hongBaoJiLuList = new List<RobInfo>();
    public RobInfo robInfo;

    #region 抢的红包
    /// <summary>
    /// 查看是否抢过红包
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsHaveEnvelopes(string id)
    {
        if (_grabRedEnvelopesPersonalDic.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 通过id获取红包
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public GrabRedEnvelopesPersonalUnit GetGrabRedEnvelopesPersonalUnit(string id)
    {
        if (_grabRedEnvelopesPersonalDic.ContainsKey(id))
        {
            return _grabRedEnvelopesPersonalDic[id];
        }
        return null;
    }
    /// <summary>
    /// 添加抢的红包
    /// </summary>
    /// <param name="grabUnit"></param>
    public void AddGrabUnitOnList(GrabRedEnvelopesPersonalUnit grabUnit)
    {
        // A repeated lmUID is ignored, so the first unit received for an envelope is kept and
        // later ones do not update it.
        if (!IsHaveEnvelopes(grabUnit.lmUID))
        {
            _grabRedEnvelopesPersonalList.Add(grabUnit);
            _grabRedEnvelopesPersonalDic.Add(grabUnit.lmUID, grabUnit);
        }
    }

    /// <summary>
    /// 移除红包
    /// </summary>
    /// <param name="id"></param>
    public void RemoveGrabUnit(string id)
    {
        if (IsHaveEnvelopes(id))
        {
            GrabRedEnvelopesPersonalUnit grabUnit = GetGrabRedEnvelopesPersonalUnit(id);
            // Removal happens only once a full day (86400 seconds) has passed since sendTime: with
            // sendTime 1000 the unit goes at server time 87401 but stays at 87400.
            if (grabUnit.sendTime + 86400 < (int)TimeMgr.serverTime)
            {
                _grabRedEnvelopesPersonalList.Remove(grabUnit);
                _grabRedEnvelopesPersonalDic.Remove(id);
            }
        }
    }

    /// <summary>
    /// 添加可抢的红包
    /// </summary>
    public void AddCanGrabList()
    {
        // Appends without clearing canGrabList, so the caller must start from an empty list.
        for (int i = 0; i < _grabRedEnvelopesPersonalList.Count; i++)
        {
            if (_grabRedEnvelopesPersonalList[i].isRobbed == 0)
            {
                canGrabList.Add(_grabRedEnvelopesPersonalList[i]);
            }
        }
    }
    #endregion


    #region 发出的红包
    /// <summary>
    /// 查看是否发出过红包
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsHaveOutEnvelopes(string id)
    {
        if (_outRedEnvelopesPersonalDic.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the sent envelope stored under id, or null when none is stored.
    /// </summary>
    public OutRedEnvelopesPersonalUnit OutRedEnvelopesPersonalUnit(string id)
    {
        if (_outRedEnvelopesPersonalDic.ContainsKey(id))
        {
            return _outRedEnvelopesPersonalDic[id];
        }
        return null;
    }   

    /// <summary>
    /// 添加发出的红包
    /// </summary>
    /// <param name="outUnit"></param>
    public void AddOutUnitOnList(OutRedEnvelopesPersonalUnit outUnit)
    {
        if (!IsHaveOutEnvelopes(outUnit.lmUID))
        {
            _outRedEnvelopesPersonalList.Add(outUnit);
            _outRedEnvelopesPersonalDic.Add(outUnit.lmUID, outUnit);
        }
    }

    /// <summary>
    /// 移除红包
    /// </summary>
    /// <param name="id"></param>
    public void RemoveOutUnit(string id)
    {
        if (IsHaveOutEnvelopes(id))
        {
            OutRedEnvelopesPersonalUnit outUnit = OutRedEnvelopesPersonalUnit(id);
            // Sent envelopes are kept for two days: with createTime 1000 the unit is dropped only
            // once server time exceeds 173800, the same 172800-second window Time counts down.
            if (outUnit.createTime + 86400 * 2 < (int)TimeMgr.serverTime)
            {
                _outRedEnvelopesPersonalList.Remove(outUnit);
                _outRedEnvelopesPersonalDic.Remove(id);
            }
        }
    }
    #endregion

    /// <summary>
    /// 还原数据
    /// </summary>
    public void Reste()
    {
        // Zeroes the header fields and empties all five collections; CanRefresh, isCanOutRed,
        // hongBaoJiLuList and robInfo are not touched.
        state = 0;
        lmUID = null;
        lmID = 0;
        roleID = 0;
        roleName = null;
        roleLv = 0;
        roleVipLv = 0;
        rolePower = 0;
        roleIcon = null;
        roleHead = 0;
        roleHeadFrame = 0;
        itemNum = 0;
        itemID = 0;
        isEffectOpen = 0;
        _grabRedEnvelopesPersonalDic.Clear();
        _grabRedEnvelopesPersonalList.Clear();
        _outRedEnvelopesPersonalDic.Clear();
        _outRedEnvelopesPersonalList.Clear();
        canGrabList.Clear();
        
    }

    //收到抢的红包解析
    public void AnalysIsGrab(uint roleID, string roleName, uint roleVipLv, uint head, uint headFrame, string lmUID, uint lmID, uint lmType, uint itemID, uint sentState, uint createTime, uint roleLv, uint rolePower, uint sendTime, uint isRobbed)
    {
        GrabRedEnvelopesPersonalUnit unit = new GrabRedEnvelopesPersonalUnit();
        unit.roleID = roleID;
        unit.roleName = roleName;
        unit.roleVipLv = roleVipLv;
        unit.head = head;
        unit.headFrame = headFrame;
        unit.lmUID = lmUID;
        unit.lmID = lmID;
        unit.lmType = lmType;
        unit.itemID = itemID;
        unit.sentState = sentState;
        unit.createTime = createTime;
        unit.roleLv = roleLv;
        unit.rolePower = rolePower;
        unit.sendTime = sendTime;
        // When the sender is the local player, isRobbed is forced to 1 whatever arrived, so the
        // player's own envelopes never enter canGrabList.
        if (ALDAREX.GameDataMgr.playerData.ID != roleID)
        {
            unit.isRobbed = isRobbed;
        }
        else
        {
            unit.isRobbed = 1;
        }
        AddGrabUnitOnList(unit);

    }
    //收到发出的红包解析
    public void AnalysIsOut(uint roleID, string lmUID, uint lmID, uint lmType, uint itemID, uint sentState, uint createTime, uint sendTime, uint isRobbed)
    {
        OutRedEnvelopesPersonalUnit unit = new OutRedEnvelopesPersonalUnit();
        unit.roleID = roleID;
        unit.lmUID = lmUID;
        unit.lmID = lmID;
        unit.lmType = lmType;
        unit.itemID = itemID;
        unit.sentState = sentState;
        unit.createTime = createTime;
        unit.sendTime = sendTime;
        unit.isRobbed = isRobbed;
        AddOutUnitOnList(unit);
    }

    /// <summary>
    /// Empties the same five collections as Reste but leaves the header fields as they are.
    /// </summary>
    public void DicAndListClear()
    {
        _grabRedEnvelopesPersonalDic.Clear();
        _grabRedEnvelopesPersonalList.Clear();
        _outRedEnvelopesPersonalDic.Clear();
        _outRedEnvelopesPersonalList.Clear();
        canGrabList.Clear();
    }


    public void RestData()
    {
        // Cleared first because the loop below only appends.
        canGrabList.Clear();
        if (_grabRedEnvelopesPersonalList != null)
        {
            // Walks backwards because RemoveGrabUnit may delete the current element; going
            // forwards would skip the element that shifts into the freed slot.
            for (int i = _grabRedEnvelopesPersonalList.Count - 1; i >= 0; i--)
            {
                RemoveGrabUnit(_grabRedEnvelopesPersonalList[i].lmUID);
            }
            for (int i = 0; i < _grabRedEnvelopesPersonalList.Count; i++)
            {
                if (_grabRedEnvelopesPersonalDic[_grabRedEnvelopesPersonalList[i].lmUID].isRobbed == 0)
                {
                    canGrabList.Add(_grabRedEnvelopesPersonalDic[_grabRedEnvelopesPersonalList[i].lmUID]);
                }
            }
        }

    }

}


public class OutRedEnvelopesPersonalUnit
{
    public const int time = 172800;
    public uint roleID;
    public string lmUID;
    public uint lmID;
    public uint lmType;
    public uint itemID;
    public uint sentState;
    public uint createTime;
    public uint sendTime;
    public uint isRobbed;
    public bool timePlay = true;
    public JSCLuckyMoneyNormalCfg GetCfg()
    {
        return CfgMgr.Instance.GetLuckyMoneyNormalCfg((int)lmID);
    }

    public int Time()
    {
        // Returns the seconds left in the two-day window: with createTime 1000 and server time
        // 101000, 100000 have elapsed and 72800 are returned. Once the remainder is zero or below,
        // timePlay latches to false and every later call returns 1.
        if ((time - ((int)TimeMgr.serverTime - (int)createTime)) > 0 && timePlay)
        {
            return time - ((int)TimeMgr.serverTime - (int)createTime);
        }
        timePlay = false;
        return 1;
    }
}


public class GrabRedEnvelopesPersonalUnit
{
    public uint roleID;
    public string lmUID;
    public uint roleVipLv;
    public uint head;
    public uint headFrame;
    public string roleName;
    public uint lmID;
    public uint lmType;
    public uint itemID;
    public uint sentState;
    public uint createTime;
    public uint sendTime;
    public uint roleLv;
    public uint rolePower;
    public uint isRobbed;

    public JSCLuckyMoneyNormalCfg GetCfg()
    {
        return CfgMgr.Instance.GetLuckyMoneyNormalCfg((int)lmID);
    }
}

/// <summary>
/// Pairs a role with an item id and amount; held in hongBaoJiLuList and robInfo.
/// </summary>
public class RobInfo 
    {
        public uint roleID;
        public string roleName;
        public uint itemID;
        public uint itemNum;
    }
