/*
 * Keeps the client-side state for the Biaoche escort feature: limits and purchase costs read once
 * from config, the player's counters and own cart, and a list of other players' carts mirrored in
 * a dictionary by cartID. The Assin overloads copy server messages into this state. ZUpdate drops
 * carts whose timing has run out. The query methods read the shared list for screens, gate escort
 * and rob actions on remaining counts, and work out the daily double-reward and cross-server
 * windows from the server clock's hour.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class BiaocheData : IZUpdate
{
    /// <summary>
    /// Picks a random entry of CHEACK_ID_ARR on every read; Random.Range with int bounds excludes
    /// the upper bound, so the index runs from 0 to Length - 1, and the array must not be empty.
    /// </summary>
    public uint CheckId
    {
        get
        {
            return (uint)CHEACK_ID_ARR[UnityEngine.Random.Range(0, CHEACK_ID_ARR.Length)];
        }
    }
    /// <summary>
    /// Upper bound on how many carts GetBiaocheEnemyList returns.
    /// </summary>
    public readonly int MAX_WITHSCREEN_NUM;
    public readonly int UPDATE_LOOP_CD;
    public readonly int UPDATE_TIME_CD;
    /// <summary>
    /// Carts robbed this many times or more are dropped when Assin(Response14105) fills the list.
    /// </summary>
    public readonly int MAX_ROBED_TIMES;

    public readonly int MAX_PROP_TYPE_NUM;
    public readonly int FREE_ESCORT_TIMES;
    public readonly int FREE_ROB_TIMES;

    /// <summary>
    /// Indexed by the number of purchases already made, so entry 0 is the price of the first
    /// purchase, entry 1 the second, and so on.
    /// </summary>
    public readonly int[] BUY_ESCORT_TIMES_COST;
    public readonly int[] BUY_ROB_TIMES_COST;

    public readonly int[] CHEACK_ID_ARR;

    public uint ConveyTimes { get; protected set; }
    public uint BuyConveyTimes { get; protected set; }
    public uint RobTimes { get; protected set; }
    public uint BuyRobTimes { get; protected set; }
    public BiaocheUnit OwnBiaocheUnit { get; protected set; }
    public bool IsShowRewardPanel { get; set;}
    public bool IsBackReward = false;
    /// <summary>
    /// biaocheList and biaocheDic hold the same units; GetBiaocheUnit and RemoveBiaocheUnit change
    /// both together so lookups by cartID and ordered iteration stay in step.
    /// </summary>
    private List<BiaocheUnit> biaocheList = new List<BiaocheUnit>();
    private Dictionary<string, BiaocheUnit> biaocheDic = new Dictionary<string, BiaocheUnit>();
    public int UpdateFunctionTime { get; set; }

    public bool IsOpenCrossServer = false; //跨服是否开启
    public uint IsCrossServer { get;set; }
    public uint[] ServerList { get; set; }
    public bool IsHaveServerList { get; set; }
    /// <summary>
    /// Every read calls GetCurrentStartTime, which may dispatch EV_BIAOCHE_OPENCROSSSERVER, and
    /// truncates the returned double to int.
    /// </summary>
    public int startTime_KuaFu
    {
        get
        {
           return (int)  GetCurrentStartTime();
        }
        private set { }
    }
    public List<Items> rewardsList = new List<Items> ();

    /// <summary>
    /// Registers with AllUpdate so ZUpdate is driven from outside, then reads every limit and cost
    /// array from config once; these readonly values survive Reste.
    /// </summary>
    public BiaocheData()
    {
        AllUpdate.AddUpdate(this);
        IsShowRewardPanel = false;
        IsHaveServerList = false;
        IsCrossServer = 0;
        startTime_KuaFu = 0;
        CfgMgr mgr = CfgMgr.Instance;
        MAX_WITHSCREEN_NUM = mgr.GetAllConfigCfg(1070).int_value;
        UPDATE_LOOP_CD = mgr.GetAllConfigCfg(1069).int_value;
        UPDATE_TIME_CD = mgr.GetAllConfigCfg(1066).int_value;
        MAX_ROBED_TIMES = mgr.GetAllConfigCfg(1067).int_value;

        MAX_PROP_TYPE_NUM = mgr.GetAllConfigCfg(1041).int_value;
        FREE_ESCORT_TIMES = mgr.GetAllConfigCfg(1042).int_value;
        FREE_ROB_TIMES = mgr.GetAllConfigCfg(1040).int_value;

        BUY_ESCORT_TIMES_COST = JSUtil.GetArticle_Int(mgr.GetAllConfigCfg(1043).string_value);
        BUY_ROB_TIMES_COST = JSUtil.GetArticle_Int(mgr.GetAllConfigCfg(1044).string_value);

        CHEACK_ID_ARR = JSUtil.GetArticle_Int(mgr.GetAllConfigCfg(1068).string_value);
    }

    /// <summary>
    /// Clears the counters, own cart, cart list and server list, but leaves the config values,
    /// IsOpenCrossServer, IsShowRewardPanel, IsBackReward, IsHaveServerList and rewardsList
    /// untouched.
    /// </summary>
    public void Reste()
    {
        ConveyTimes = 0;
        BuyConveyTimes = 0;
        RobTimes = 0;
        BuyRobTimes = 0;
        OwnBiaocheUnit = null;
        biaocheList.Clear();
        biaocheDic.Clear();
        ServerList = null;
        UpdateFunctionTime = 0;
        IsCrossServer = 0;
        startTime_KuaFu = 0;
    }

    public void ZUpdate()
    {
        // Walks backwards because RemoveBiaocheUnit takes the unit out of biaocheList mid-loop;
        // going downwards keeps the indices not yet visited valid. Each removal raises its own
        // EV_BIAOCHE_REMOVE.
        for (int i = biaocheList.Count - 1; i >= 0; i--)
        {
            if (biaocheList[i].timing <= 0)
            {
                RemoveBiaocheUnit(biaocheList[i].cartID);
            }
        }
    }

    /// <summary>
    /// These four counters change in this class only here and in Reste; the purchase callbacks
    /// below send a request and leave the counts to the next push.
    /// </summary>
    public void Assin(Push14102 data)
    {
        ConveyTimes = data.conveyTimes;
        BuyConveyTimes = data.buyConveyTimes;
        RobTimes = data.robTimes;
        BuyRobTimes = data.buyRobTimes;
    }
    /// <summary>
    /// Replaces the own cart with a new unit on each push instead of updating the old one.
    /// </summary>
    public void Assin(Push14104 data)
    {
        OwnBiaocheUnit = new BiaocheUnit(data.cartID);
        OwnBiaocheUnit.Assin(data);
    }
    /// <summary>
    /// Rebuilds the visible cart list from scratch: filters the response, clears both collections,
    /// recreates units, then sorts biaocheList by playerPower, highest first, by negating
    /// JSUtil.CompareTo.
    /// </summary>
    public void Assin(Response14105 data)
    {
        // First pass nulls out, in the response array itself, the player's own carts and carts
        // already robbed MAX_ROBED_TIMES or more.
        for (int i = 0; i < data.cartList.Length; i++)
        {
            if (data.cartList[i].ownerID == ALDAREX.GameDataMgr.playerData.ID)
            {
                data.cartList[i] = null;
                continue;
            }
            if (data.cartList[i].robbedTimes >= MAX_ROBED_TIMES)
            {
                data.cartList[i] = null;
                continue;
            }
        }
        biaocheList.Clear();
        biaocheDic.Clear();
        for (int i = 0; i < data.cartList.Length; i++)
        {
            if (data.cartList[i] != null)
            {
                // With isAssin set, GetBiaocheUnit creates and registers a unit for a new cartID;
                // a repeated cartID in the same response reuses that unit and the later entry's
                // values overwrite it.
                BiaocheUnit b=GetBiaocheUnit(data.cartList[i].cartID, true);
                b.Assin(data.cartList[i]);
            }
        }
        //指定自定义排序方法（从大到小排序）。
        biaocheList.Sort(delegate (BiaocheUnit a, BiaocheUnit b) { return -JSUtil.CompareTo(a.playerPower, b.playerPower); });
    }
    /// <summary>
    /// Gets or creates a single unit and updates it; a newly created unit is appended at the end of
    /// biaocheList and is not re-sorted by power.
    /// </summary>
    public void Assin(Response14103 data)
    {
        BiaocheUnit unit = GetBiaocheUnit(data.cartID, true);
        unit.Assin(data);
    }

    public List<BiaocheUnit> GetBiaocheList()
    {
        return biaocheList;
    }

    /// <summary>
    /// Returns at most MAX_WITHSCREEN_NUM carts from the power-sorted list, putting carts of other
    /// unions first. Example: cap 5, seven carts, three of them in the player's union: other holds
    /// 4, fewer than 5, so the result is those 4 followed by the strongest same-union cart.
    /// </summary>
    public List<BiaocheUnit> GetBiaocheEnemyList()
    {
        List<BiaocheUnit> unions =new List<BiaocheUnit>();
        List<BiaocheUnit> other = new List<BiaocheUnit>();
        List<BiaocheUnit> nowlist = new List<BiaocheUnit>();
        int cur = -1;
        // cur is the smaller of the list size and the cap, so the index loops below never run past
        // the end.
        if (biaocheList.Count > MAX_WITHSCREEN_NUM)
        {
            cur = MAX_WITHSCREEN_NUM;
        }
        else { cur = biaocheList.Count; }
        // A player with no union (UnionID 0) gets the top cur carts unfiltered.
        if (ALDAREX.GameDataMgr.playerData.UnionID == 0)
        {
            for (int i = 0; i < cur; i++)
            {
                nowlist.Add(biaocheList[i]);
            }
            return nowlist;
        }
        // Matching is done on unionName, not on an ID; both partitions keep the power order of
        // biaocheList.
        for (int i = 0; i < biaocheList.Count; i++)
        {
            if (biaocheList[i].unionName != ALDAREX.GameDataMgr.playerData.UnionName)
            {
                other.Add(biaocheList[i]);
            }
            else
            {
                unions.Add(biaocheList[i]);
            }
        }
        if (other.Count >= cur)
        {
            for (int i = 0; i < cur; i++)
            {
                nowlist.Add(other[i]);
            }
            return nowlist;
        }
        else
        {
            
            // other and unions together hold every cart, so nowlist has at least cur entries for
            // the copy below.
            nowlist.AddRange(other);
            nowlist.AddRange(unions);
        }
        List<BiaocheUnit> shownCarts=new List<BiaocheUnit>();
        for (int i = 0; i < cur; i++)
        {
            shownCarts.Add(nowlist[i]);
        }
        return shownCarts;
    }

    /// <summary>
    /// With isHide, carts whose unionName equals the player's are left out; without it, or for a
    /// player with no union, the internal list itself is returned, so changes by callers change
    /// this object's state.
    /// </summary>
    public List<BiaocheUnit> GetBiaocheList(bool isHide)
    {
        if (isHide)
        {
            if (ALDAREX.GameDataMgr.playerData.UnionID == 0)
            {
                return biaocheList;
            }
            List<BiaocheUnit> biaocheUnitList = null;
            biaocheUnitList = new List<BiaocheUnit>();
            for (int i = 0; i < biaocheList.Count; i++)
            {
                if (biaocheList[i].unionName != ALDAREX.GameDataMgr.playerData.UnionName)
                {
                    biaocheUnitList.Add(biaocheList[i]);
                }
            }
            return biaocheUnitList;
        }
        else
        {
            return biaocheList;
        }
    }

    /// <summary>
    /// Lookup by cartID; with isAssin a missing id gets a new unit added to both collections,
    /// otherwise the miss is logged and null returned.
    /// </summary>
    public BiaocheUnit GetBiaocheUnit(string id, bool isAssin = false)
    {
        if (biaocheDic.ContainsKey(id))
        {
            return biaocheDic[id];
        }
        else
        {
            if (isAssin)
            {
                BiaocheUnit bt = new BiaocheUnit(id);
                biaocheList.Add(bt);
                biaocheDic.Add(id, bt);
                return bt;
            }
            else
            {
                EDebug.Log(EString.EFormat("BiaocheData.biaocheDic no find value of key:{0}", id));
            }
        }
        return null;
    }

    /// <summary>
    /// Only an id that is present raises EV_BIAOCHE_REMOVE; unknown ids are ignored silently.
    /// </summary>
    public void RemoveBiaocheUnit(string id)
    {
        if (biaocheDic.ContainsKey(id))
        {
            biaocheList.Remove(biaocheDic[id]);
            biaocheDic.Remove(id);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_REMOVE"));
        }
    }

    /// <summary>
    /// True while the server hour is 12 or 13, or 18 or 19.
    /// </summary>
    public bool IsDouble()
    {
        var n = ZMG.TimeMgr.serverTime;
        int h = JSDateUtil.GetHour(n);
        if ((h >= 12 && h < 14) || (h >= 18 && h < 20))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns 1 before 12:00, 2 from 12:00 until 18:00, and 0 from 18:00 onwards, judged only by
    /// the server hour.
    /// </summary>
    public int GetCurDoubleTimeRange()
    {
        var n = ZMG.TimeMgr.serverTime;
        int h = JSDateUtil.GetHour(n);
        if (h < 12)
        {
            return 1;
        }
        else if (h < 18)
        {
            return 2;
        }
        return 0;
    }

    /// <summary>
    /// Escorting needs function 109 open, at least one ConveyTimes left, and no running own cart.
    /// </summary>
    public bool CanTransportBiaoche()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(109))
        {
            return false;
        }
        if (ConveyTimes > 0)
        {
            // A cart whose timing has reached 0 or less no longer blocks a new escort.
            if (OwnBiaocheUnit == null || OwnBiaocheUnit.timing <= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when ConveyTimes is at least times. Otherwise it always returns false after
    /// opening a dialog: one leading to the VIP panel if BuyConveyTimes has reached the VIP level's
    /// escort_buy_times, or one offering the next purchase. Reads go through
    /// ALDAREX.GameDataMgr.biaocheData, not this instance directly.
    /// </summary>
    public bool IsFullEscortTimes(uint times)
    {
        if (ALDAREX.GameDataMgr.biaocheData.ConveyTimes < times)
        {
            int buyTimes = (int)ALDAREX.GameDataMgr.biaocheData.BuyConveyTimes;
            VipUnit vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
            if (buyTimes >= vipUnit.cfg.escort_buy_times)
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4949), DialogType.None, new Action[] { OnSureTOVipPanel }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                return false;
            }
            else
            {
                // The price shown is BUY_ESCORT_TIMES_COST at the index of purchases made so far,
                // for example index 2 after two purchases.
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4947, ALDAREX.GameDataMgr.biaocheData.BUY_ESCORT_TIMES_COST[buyTimes]), DialogType.None, new Action[] { OnSureBuyEscortTimes }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                 return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same flow as IsFullEscortTimes, using RobTimes, BuyRobTimes, the VIP escort_rob_times limit
    /// and BUY_ROB_TIMES_COST.
    /// </summary>
    public bool IsFullRobTimes( uint times = 1)
    {
        if (ALDAREX.GameDataMgr.biaocheData.RobTimes < times)
        {
            int buyTimes = (int)ALDAREX.GameDataMgr.biaocheData.BuyRobTimes;
            VipUnit vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
            if (buyTimes >= vipUnit.cfg.escort_rob_times)
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4949), DialogType.None, new Action[] { OnSureTOVipPanel }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                return false;
            }
            else
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4948, ALDAREX.GameDataMgr.biaocheData.BUY_ROB_TIMES_COST[buyTimes]), DialogType.None, new Action[] { OnSureBuyRobTimes }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                return false;
            }
        }
        return true;
    }

    private void OnSureTOVipPanel()
    {
        ALDAREX.FaceCenter.OpenVipFace(1);
    }

    /// <summary>
    /// Recomputes the price from the current purchase count at the moment of confirmation, and
    /// sends ReqBuyEscortTimes only if IsGoldFulfil reports enough gold.
    /// </summary>
    private void OnSureBuyEscortTimes()
    {
        int buyTimes = (int)ALDAREX.GameDataMgr.biaocheData.BuyConveyTimes;
        int costGold = ALDAREX.GameDataMgr.biaocheData.BUY_ESCORT_TIMES_COST[buyTimes];
        bool isGoldEnough= ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)costGold);
        if (!isGoldEnough)
        {
            return;
        }
        MsgBiaoche.Instance.ReqBuyEscortTimes();
    }

    private void OnSureBuyRobTimes()
    {
        int buyTimes = (int)ALDAREX.GameDataMgr.biaocheData.BuyRobTimes;
        int costGold = ALDAREX.GameDataMgr.biaocheData.BUY_ROB_TIMES_COST[buyTimes];
        bool isGoldEnough=ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)costGold);
        if (!isGoldEnough)
        {
            return;
        }
        MsgBiaoche.Instance.ReqBuyRobTimes();
    }


    /// <summary>
    /// Returns the server time of the next window start, or 0 while a window is running. Before
    /// 12:00 the target is 12:00, from 14:00 to 17:59 it is 18:00, and from 20:00 on it is 12:00
    /// the next day, as 36 hours from midnight. The 12–13 and 18–19 hours yield -1, meaning a
    /// window is open.
    /// </summary>
    private double  GetCurrentStartTime()
    {
        int type=0;
        var n = ZMG.TimeMgr.serverTime;
        int h = JSDateUtil.GetHour(n);
        if (h < 12)
        {
            type = 1;
        }
        else if (h >= 14 && h < 18)
        {
            type = 2;
        }
        else if (h >= 20)
        {
            type = 0;
        }
        else
        {
            type = -1;
        }
        
        double hour = JSDateUtil.GetHour(ZMG.TimeMgr.serverTime);
        double minu= JSDateUtil.GetMinute(ZMG.TimeMgr.serverTime);
        double second= JSDateUtil.GetSecond(ZMG.TimeMgr.serverTime);
        // Seconds since midnight; for example 10:30:00 gives 10*3600 + 30*60 = 37800.
        double nowtime=hour*3600+minu*60+second;
        double time;
        switch (type)
        {
            case 0:
                time = 36 * 3600;
                break;
            case 1:
                time = 12 * 3600;
                break;
            case 2:
                time = 18 * 3600;
                break;
            case -1:
                time=-1;
                break;
            default:
                time = 0;
                break;
        }
        // Adds the seconds left until the target to the server time; at 10:30:00 that is 43200 -
        // 37800 = 5400. At 21:00 it is 129600 - 75600 = 54000, which lands at 12:00 the next day.
        var starttime = ZMG.TimeMgr.serverTime + ((time - nowtime));
        // Dispatches EV_BIAOCHE_OPENCROSSSERVER with true during an open window and with false
        // outside one, each only when IsOpenCrossServer does not already match; this method does
        // not change IsOpenCrossServer itself.
        if (time == -1)
        {
            if (!ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_OPENCROSSSERVER", true));
            }
        }
        else
        {
            if (ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_OPENCROSSSERVER", false));
            }
        }

        // The -1 case always fails this test, so an open window returns 0.
        if (time > nowtime)
        {
            return starttime;
        }
        else
        {
            return 0;
        }
    }
}
