/*
 * Tracks one recharge mall activity: its exchange entries built from recharge shop config, the
 * gold-to-integral rate, and the integral totals. OnInit sets the activity id, rebuilds the
 * entries from config and requests server data; ComperChange compares against the live ChargeMall
 * activity and reinitialises when it changes. Each ChargeMallPropUnit wraps one config row in an
 * ActivityExchangeUnit and tracks how many exchanges remain.
 */
using System;
using System.Collections.Generic;


public class ChargeMallData
{
	public int gold2IntegralNum =10;   //每消耗n元宝
	public int gold2IntegralRate = 1;  //获得m积分兑换

    public const int maxLineNum = 4;//每4个为一行....

    public uint maxCharge = 0;  //充值累计最大数
	public uint maxChargeIntegral = 0;   //充值累计获得的总积分
	public uint leftChargeIntegral = 0;  //剩余的累计积分
    public uint activityID = 0;
    public uint activityEndTime = 0;

    //兑换 对应 奖励
    public Dictionary<uint, ChargeMallPropUnit> exchangeDic = new Dictionary<uint, ChargeMallPropUnit>();
	public List<PropUnit> exchangeRewardList = new List<PropUnit>();
	public List<ChargeMallPropUnit> exchangeList = new List<ChargeMallPropUnit>();
    public ActivityUnit curActivityUnit;

	public ChargeMallData()
	{
	}

    /// <summary>
    /// The id must be set before InitCfg, which filters config by it and whose units read it back
    /// through the global chargeMallData.
    /// </summary>
    public void OnInit(uint activityID)
    {
        this.activityID = activityID;
        InitCfg();
        InitServer();
    }

    public void InitCfg()
    {
        Dictionary<int, JSCRechargeShopCfg>.Enumerator enumrator = CfgMgr.Instance.GetRechargeShopCfgDic().GetEnumerator();
        exchangeDic.Clear();
        exchangeList.Clear();
        while (enumrator.MoveNext())
        {
            if (enumrator.Current.Value.activityID == activityID)
            {
                ChargeMallPropUnit unit = new ChargeMallPropUnit();
                unit.Init(enumrator.Current.Value);
                exchangeDic.Add((uint)enumrator.Current.Key, unit);
                exchangeList.Add(unit);
            }
        }
        enumrator.Dispose();
        // Orders entries by sortID, which Init sets to the config id.
        exchangeList.Sort((a, b) => { return JSUtil.CompareTo(a.sortID, b.sortID); });
        // Config 1333 must be two integers separated by ':', for example 10:1 giving 10 and 1; a
        // missing part or a non-number makes the parse throw.
        string[] array = JSUtil.SplitStr(CfgMgr.Instance.GetAllConfigCfg(1333).string_value, ':');
        gold2IntegralNum = int.Parse(array[0]);
        gold2IntegralRate = int.Parse(array[1]);
    }

    public void InitServer()
    {
        MsgChargeMall.Instance.ReqMallInfo(activityID);
    }

    /// <summary>
    /// Returns true when the live activity differs from the stored one, in which case state is
    /// cleared and rebuilt with a new server request. Also returns true when there is no live
    /// activity, in which case only activityID is zeroed and the lists stay. Returns false when the
    /// id is unchanged.
    /// </summary>
    public bool ComperChange()
    {
        curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.ChargeMall);
        if (curActivityUnit != null)
        {
            if (activityID != curActivityUnit.activityID)
            {
                Clear();
                OnInit((uint)curActivityUnit.activityID);
                return true;
            }
        }
        else
        {
            activityID = 0;
            return true;
        }
        return false;
    }

    public List<ChargeMallPropUnit> GetExchangeList()
    {
        return exchangeList;
    }

    private void Clear()
    {
        activityID = 0;
        exchangeDic.Clear();
        exchangeList.Clear();
        maxCharge = 0;
        maxChargeIntegral = 0;
        leftChargeIntegral = 0;
    }
}


public class ChargeMallPropUnit
{
	public int sortID;
	public int leftExchangeCount;
	public int alreadyExchangeCount;
	public int needExchangeIntegral;
    public JSCRechargeShopCfg cfg;
    public ActivityExchangeUnit exchangeUnit;

    public void Init(JSCRechargeShopCfg cfg)
    {
        exchangeUnit = new ActivityExchangeUnit(ExchangeType.chargeMall);
        this.cfg = cfg;
        if (cfg != null)
        {
            // The chained assignments give the exchange unit and this unit the same id, and make
            // needExchangeIntegral match needItem01Num.
            exchangeUnit.id = sortID = cfg.id;
            exchangeUnit.itemID = cfg.itemID;
            exchangeUnit.itemNum = cfg.itemNum;
            exchangeUnit.needItem01Num = needExchangeIntegral = cfg.needIntegral;
            exchangeUnit.activityID = (int)ALDAREX.GameDataMgr.chargeMallData.activityID;
            exchangeUnit.titleText = 0;
        }
    }

    /// <summary>
    /// An exchangeTimes of -1 means no limit: numLimit becomes -1 and leftExchangeCount keeps its
    /// old value. Otherwise, with 5 allowed and 7 used, leftExchangeCount is -2 but numLimit is
    /// clamped to 0. Needs Init to have set cfg.
    /// </summary>
    public void SetLeftExchangeNum(int alreadyExchangeCount)
    {
        this.alreadyExchangeCount = alreadyExchangeCount;
        if (cfg.exchangeTimes == -1)
        {
            exchangeUnit.numLimit = -1;
            return;
        }
        leftExchangeCount = cfg.exchangeTimes - alreadyExchangeCount;
		exchangeUnit.numLimit = leftExchangeCount <= 0 ? 0 : leftExchangeCount;
	}

    public void Clear()
    {
        exchangeUnit = null;
        cfg = null;
        sortID = 0;
        leftExchangeCount = 0;
        alreadyExchangeCount = 0;
        needExchangeIntegral = 0;
    }
}
