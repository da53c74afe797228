/*
 * Caches shop responses per group and looks up goods and VIP price configs for the shop.
 * UpdateShop and GetShopResponseData store and read one ShopResponseData per group id. Each
 * response carries top-level GoodInfo entries whose goodID setter also loads the goods config. The
 * price lookups scan the config dictionaries, one of them through a cache keyed by goods id and
 * count that is rebuilt when the config's size changes. IsOpen applies the shop opening rules in a
 * fixed order and can show the reason as floating text.
 */
using System;
using System.Collections.Generic;
using ZMG;

public class ShopResponseData
{
    public uint groupID;
    public uint leftTime;
    public uint buyNum;
    public List<GoodInfo> goodList = new List<GoodInfo>();
}
/// <summary>
/// Setting goodID through the property also loads config, so the two stay in step.
/// </summary>
public class GoodInfo
{
    uint _goodId;
    public uint goodID {
        get {
            return _goodId;
        }
        set {
            _goodId = value;
            config = CfgMgr.Instance.GetGoodsCfg((int)_goodId);
        }
    }

    public uint canShop = 0;
    public int leftTimes;    
    public JSCGoodsCfg config;
}

public class ShopData 
{
    public const int MAX_BUY_CONST_COUNT = 100;
    private Dictionary<uint, ShopResponseData> shopAllDic = new Dictionary<uint, ShopResponseData>();
    private Dictionary<string, int> goodsVipPiceID = new Dictionary<string, int>();
    private List<JSCGoodsVipPiceCfg> lastGoodsVipPicCfg = new List<JSCGoodsVipPiceCfg>();
    public float MysteryLeftTime = 0f;
    /// <summary>
    /// A separate nested type with the same name but no config. Inside ShopData the name GoodInfo
    /// means this type, while ShopResponseData.goodList uses the top-level class.
    /// </summary>
    public class GoodInfo
    {
        public uint goodID;
        public uint canShop;
        public int leftTimes;
    }
    public GoodInfo goodInfo;
    /// <summary>
    /// Stores or replaces the response for a group; a null response is stored as given.
    /// </summary>
    public void UpdateShop(uint groudId, ShopResponseData shopData)
    {
        if (!shopAllDic.ContainsKey(groudId))
        {
            shopAllDic.Add(groudId, null);
        }
        shopAllDic[groudId] = shopData;
    }

    /// <summary>
    /// Null when the group was never stored.
    /// </summary>
    public ShopResponseData GetShopResponseData(uint groudId)
    {
        if (shopAllDic.ContainsKey(groudId))
        {
            return shopAllDic[groudId];
        }
        return null;
    }

    /// <summary>
    /// Finds the price config for a goods id and a count.
    /// </summary>
    public JSCGoodsVipPiceCfg GetGoodsVipCfgListByGoodIdAndCount(int goodId, int count)
    {
        // The cache is rebuilt on first use and whenever its entry count differs from the config's
        // count. Each goodsID,num pair must be unique, since Dictionary.Add throws on a repeated
        // key.
        if (goodsVipPiceID.Count != CfgMgr.Instance.GetGoodsVipPiceCfgDic().Count)
        {
            goodsVipPiceID.Clear();
            lastGoodsVipPicCfg.Clear();
            var ie = CfgMgr.Instance.GetGoodsVipPiceCfgDic().GetEnumerator();
            while (ie.MoveNext())
            {
                string goodsIdNumStr = ie.Current.Value.goodsID.ToString() + "," + ie.Current.Value.num.ToString();
                goodsVipPiceID.Add(goodsIdNumStr, ie.Current.Value.id);
                // Rows with maxNum above 0 are also kept for the range search below.
                if(ie.Current.Value.maxNum > 0)
                {
                    lastGoodsVipPicCfg.Add(ie.Current.Value);
                }
            }
            ie.Dispose();
        }
        // An exact goodsID,count match is tried first; goodId 10 with count 7 looks up the key
        // 10,7.
        string goodsIdNumStr1 = goodId.ToString() + "," + count;
        if(goodsVipPiceID.ContainsKey(goodsIdNumStr1))
        {
            return CfgMgr.Instance.GetGoodsVipPiceCfg(goodsVipPiceID[goodsIdNumStr1]);
        }
        // Fallback: the first range row for the goods with num <= count <= maxNum. With no key
        // 10,7, a row for goods 10 with num 5 and maxNum 9 matches. Null when nothing fits.
        for(int i = 0; i < lastGoodsVipPicCfg.Count; i++)
        {
            if(lastGoodsVipPicCfg[i].goodsID == goodId && count >= lastGoodsVipPicCfg[i].num && count <= lastGoodsVipPicCfg[i].maxNum)
            {
                return lastGoodsVipPicCfg[i];
            }
        }
        return null;
    }
    /// <summary>
    /// First config of the type whose num equals count exactly, in dictionary enumeration order;
    /// null if none.
    /// </summary>
    public JSCGoodsVipPiceCfg GetGoodsVipCfgListByTypeAndCount(int type, int count)
    {
        var ie = CfgMgr.Instance.GetGoodsVipPiceCfgDic().GetEnumerator();
        while (ie.MoveNext())
        {
            if (ie.Current.Value.type == type)
            {
                if (ie.Current.Value.num == count)
                {
                    return ie.Current.Value;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Like the method above, but it matches the inclusive range num to maxNum; num 1 with maxNum
    /// 10 covers count 10.
    /// </summary>
    public JSCGoodsVipPiceCfg GetGoodsVipCfgListByInterval(int type, int count)
    {
        var ie = CfgMgr.Instance.GetGoodsVipPiceCfgDic().GetEnumerator();
        while (ie.MoveNext())
        {
            if (ie.Current.Value.type == type)
            {
                if (ie.Current.Value.num <= count)
                {
                    if (ie.Current.Value.maxNum >= count)
                    {
                        return ie.Current.Value;
                    }
                }
               
            }
        }
        return null;
    }
    /// <summary>
    /// Checks run in this order, and the first failure decides the message: player level, union
    /// membership for shop id 6, remaining mystery time for shop id 5 (read from
    /// GameDataMgr.shopData), then close_info 0. isTips only controls the floating text.
    /// </summary>
    public bool IsOpen(JSCShoppingCfg currShopCfg, bool isTips = false)
    {
        if (ALDAREX.GameDataMgr.playerData.Level < currShopCfg.openLevel)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(7002, currShopCfg.name, currShopCfg.openLevel));
            }
            return false;
        }

        if (currShopCfg.id == 6 && ALDAREX.GameDataMgr.playerData.UnionID <= 0)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(7029));
            }
            return false;
        }
        
        if (currShopCfg.id == 5 && ALDAREX.GameDataMgr.shopData.MysteryLeftTime <= 0)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(7030));
            }
            return false;
        }

        if (currShopCfg.close_info == 0)
        {
            if (isTips == true)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(7003, currShopCfg.name));
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// First config that matches both the goods id and the VIP level; null if none.
    /// </summary>
    public JSCGoodsVipCfg GetGoodsVipCfgByLevelAndGoodId(int vipLevel, int goodId)
    {
        var ie = CfgMgr.Instance.GetGoodsVipCfgDic().GetEnumerator();
        while (ie.MoveNext())
        {
            if (ie.Current.Value.goodsID == goodId)
            {
                if (vipLevel == ie.Current.Value.vip_level)
                {
                    return ie.Current.Value;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// First goods config of the type in enumeration order; null if none.
    /// </summary>
    public JSCGoodsCfg GetGoodsCfgByType(int type)
    {
        var ie = CfgMgr.Instance.GetGoodsCfgDic().GetEnumerator();
        while (ie.MoveNext())
        {
            if (ie.Current.Value.type == type)
            {
                return  ie.Current.Value;
            }
        }
        return null;
    }
    
}
