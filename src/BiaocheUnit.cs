/**
  * 运镖系统
  * */

using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class BiaocheUnit
{
    /// <summary>
    /// _timing holds the remaining seconds last set by an Assin call, and birthTime holds the
    /// server time when it was set.
    /// </summary>
    private uint _timing;
    private double birthTime;

    /// <summary>
    /// 镖车数据ID
    /// </summary>
    public JSCEscortIncomeCfg cfg { get { return CfgMgr.Instance.GetEscortIncomeCfg((int)level); } }

    /// <summary>
    /// 镖车ID
    /// </summary>
    public string cartID { get; protected set; }

    /// <summary>
    /// 玩家名称
    /// </summary>
    public string playerName { get; protected set; }

    /// <summary>
    /// 玩家ID
    /// </summary>
    public uint playerID { get; protected set; }

    /// <summary>
    /// 玩家战力
    /// </summary>
    public uint playerPower { get; protected set; }

    /// <summary>
    /// 玩家等级
    /// </summary>
    public uint playerLv { get; protected set; }

    /// <summary>
    /// 镖车等级
    /// </summary>
    public uint level { get; protected set; }

    /// <summary>
    /// 联盟名称
    /// </summary>
    public string unionName { get; protected set; }

    /// <summary>
    /// 剩余时间
    /// </summary>
    public uint timing
    {
        get
        {
            // Counts down from the stored value using whole seconds elapsed since birthTime.
            // Example: _timing 600 and 45.7 s elapsed give 600 - 45 = 555. uint minus int is
            // computed as long, so it can go negative before Mathf.Max clamps it to 0.
            return (uint)Mathf.Max(0f, _timing - (int)(TimeMgr.serverTime - birthTime));
        }
        protected set
        {
            _timing = value;
        }
    }

    /// <summary>
    /// 被拦截的次数
    /// </summary>
    public uint robbedTimes { get; protected set; }

    /// <summary>
    /// 双倍收益
    /// </summary>
    public bool isDouble { get; protected set; }

    /// <summary>
    /// 是否正在战斗
    /// </summary>
    public bool isFighting { get; protected set; }

    /// <summary>
    /// 移动路线
    /// </summary>
    public uint moveStart { get; protected set; }

    /// <summary>
    /// 跨服标志
    /// </summary>
    public uint crossServer { get; protected set; }

    /// <summary>
    /// 镖车原始奖励
    /// </summary>
    List<Items> goodBaseList = new List<Items>();

    /// <summary>
    /// Returns the internal list itself. Assin clears and refills it in place, so a held reference
    /// sees later updates; the same applies to the other list getters.
    /// </summary>
    public List<Items> GetGoodList()
    {
        return goodList;
    }
    /// <summary>
    /// 镖车物品
    /// </summary>
    List<Items> goodList = new List<Items>();

    public List<Items> GetRobbedGoodList()
    {
        return robbedGoodList;
    }

    /// <summary>
    /// 被抢的物品
    /// </summary>
    List<Items> robbedGoodList = new List<Items>();

    /// <summary>
    /// Clears and rebuilds profitGoodList on each call, returning the same list object. reduceRate
    /// is 1 - floor(levelDiff / 5) / 10, clamped to 0.1 to 2, where levelDiff is our level minus
    /// the owner's. A gap of 12 gives 0.8, and an owner 7 levels higher gives 1.2. Example with a
    /// gap of 3 (rate 1): num 1000, profit 2000, not doubled, rob_rate 3000 gives floor(1000 * 1.2
    /// * 3000 / 10000) = 360.
    /// </summary>
    public List<Items> GetProfitGoodList()
    {
        profitGoodList.Clear();

        for (int i = 0; i < goodBaseList.Count; i++)
        {
            float reduceRate = Mathf.Clamp(1f - Mathf.FloorToInt((int)(ALDAREX.GameDataMgr.playerData.Level - playerLv) / 5f) / 10f, 0.1f, 2f);
            uint reward_num = (uint)Mathf.FloorToInt(
                goodBaseList[i].num *
                (1f + (GetGoodsPrfit(goodBaseList[i].id, level) / 10000f) * (isDouble ? 2f : 1)) *
                cfg.rob_rate / 10000f *
                reduceRate);
            profitGoodList.Add(new Items(goodBaseList[i].id, reward_num));
        }

        return profitGoodList;
    }

    /// <summary>
    /// 抢夺者自己的收益
    /// </summary>
    List<Items> profitGoodList = new List<Items>();

    public List<Items> GetArmsBookBaseList()
    {
        return armsBookBaseList;
    }

    /// <summary>
    /// 镖车兵书原始奖励
    /// </summary>
    List<Items> armsBookBaseList = new List<Items>();

    public List<Items> GetArmsBookRobbedList()
    {
        return armsBookRobbedList;
    }

    /// <summary>
    /// 被抢的兵书
    /// </summary>
    List<Items> armsBookRobbedList = new List<Items>();

    /// <summary>
    /// Only the id is set here; the rest waits for an Assin call.
    /// </summary>
    public BiaocheUnit(string id)
    {
        cartID = id;
        this.isFighting = false;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void Assin(Response14103 data)
    {
        cartID = data.cartID;
        playerName = data.ownerName;
        playerID = data.ownerID;
        playerLv = data.roleLv;
        level = data.level;
        timing = data.timing;
        birthTime = TimeMgr.serverTime;
        playerPower = data.power;
        robbedTimes = data.robbedTimes;
        isDouble = (data.doubleIncome == 1);
        crossServer = data.crossServer;

        goodList.Clear();
        if (data.goods != null)
        {
            for (int i = 0; i < data.goods.Length; i++)
            {
                goodList.Add(new Items(data.goods[i].itemID, data.goods[i].itemNum));
            }
        }

        robbedGoodList.Clear();
        if (data.robbedGoods != null)
        {
            for (int i = 0; i < data.robbedGoods.Length; i++)
            {
                robbedGoodList.Add(new Items(data.robbedGoods[i].itemID, data.robbedGoods[i].itemNum));
            }
        }

        goodBaseList.Clear();
        if (data.baseGoods != null)
        {
            for (int i = 0; i < data.baseGoods.Length; i++)
            {
                goodBaseList.Add(new Items(data.baseGoods[i].itemID, data.baseGoods[i].itemNum));
            }
        }

        armsBookBaseList.Clear();
        if (data.wuGeGoods != null)
        {
            for (int i = 0; i < data.wuGeGoods.Length; i++)
            {
                armsBookBaseList.Add(new Items(data.wuGeGoods[i].itemID, data.wuGeGoods[i].itemNum));
            }
        }

        armsBookRobbedList.Clear();
        if (data.wuGeRobbedGoods != null)
        {
            for (int i = 0; i < data.wuGeRobbedGoods.Length; i++)
            {
                armsBookRobbedList.Add(new Items(data.wuGeRobbedGoods[i].itemID, data.wuGeRobbedGoods[i].itemNum));
            }
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void Assin(Response14105.Cart data)
    {
        cartID = data.cartID;
        playerName = data.ownerName;
        playerID = data.ownerID;
        level = data.level;
        timing = data.timing;
        birthTime = TimeMgr.serverTime;
        playerPower = data.power;
        moveStart = data.path;
        unionName = data.unionName;
        crossServer = data.crossServer;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void Assin(Push14104 data)
    {
        cartID = data.cartID;
        playerName = ALDAREX.GameDataMgr.playerData.Name;
        unionName = ALDAREX.GameDataMgr.playerData.UnionName;
        level = data.level;
        timing = data.timing;
        birthTime = TimeMgr.serverTime;
        robbedTimes = data.robbedTimes;
        isDouble = (data.doubleIncome == 1);
        moveStart = data.path;
        crossServer = data.crossServer;
        goodList.Clear();
        if (data.goods != null)
        {
            for (int i = 0; i < data.goods.Length; i++)
            {
                goodList.Add(new Items(data.goods[i].itemID, data.goods[i].itemNum));
            }
        }
        robbedGoodList.Clear();
        if (data.robbedGoods != null)
        {
            for (int i = 0; i < data.robbedGoods.Length; i++)
            {
                robbedGoodList.Add(new Items(data.robbedGoods[i].itemID, data.robbedGoods[i].itemNum));
            }
        }

        armsBookBaseList.Clear();
        if (data.wuGeGoods != null)
        {
            for (int i = 0; i < data.wuGeGoods.Length; i++)
            {
                armsBookBaseList.Add(new Items(data.wuGeGoods[i].itemID, data.wuGeGoods[i].itemNum));
            }
        }

        armsBookRobbedList.Clear();
        if (data.wuGeRobbedGoods != null)
        {
            for (int i = 0; i < data.wuGeRobbedGoods.Length; i++)
            {
                armsBookRobbedList.Add(new Items(data.wuGeRobbedGoods[i].itemID, data.wuGeRobbedGoods[i].itemNum));
            }
        }
    }

    /// <summary>
    /// 通过物品id和镖车等级获取收益
    /// </summary>
    public int GetGoodsPrfit(uint id, uint cartLevel)
    {
        JSCEscortRewardsCfg escortRewardsCfg = CfgMgr.Instance.GetEscortRewardsCfg((int)id);
        switch (cartLevel)
        {
            case 1: return escortRewardsCfg.profit1;
            case 2: return escortRewardsCfg.profit2;
            case 3: return escortRewardsCfg.profit3;
            case 4: return escortRewardsCfg.profit4;
            case 5: return escortRewardsCfg.profit5;
            default:
                EDebug.Log(EString.EFormat("escortRewards配置中没有镖车品质为{0}的字段", cartLevel));
                break;
        }
        return 0;
    }

    /// <summary>
    /// 更新收益
    /// </summary>
    public int TotalProfitGod()
    {
        Items a = null;
        Items b = null;

        a = goodList.Find((Items value) =>
        {
            if (value.id != ItemData.GOLD) return false;
            return true;
        });

        b = robbedGoodList.Find((Items value) =>
        {
            if (value.id != ItemData.GOLD) return false;
            return true;
        });
        return (int)((a == null ? 0 : a.num) + (b == null ? 0 : b.num));
    }
}
