/*
 * Sends shop requests to the server through JsClient and turns the matching responses into shop
 * state and UI events. Init registers one handler per response code, and each Req method sends its
 * request under the code its reply comes back on, so Init must run before any request for replies
 * to be handled. Response handlers copy server fields into ALDAREX.GameDataMgr data (shopData,
 * playerData and three treasure data objects) and then raise ZEventCenter events for the UI. Item
 * purchases are serialised by the isShopReq flag, which a buy request clears and the buy response
 * sets again.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using ZMG;

public class MsgShop
{
    /// <summary>
    /// Gate for ReqShopItemBuy: false while a buy request is waiting for its reply, so a second buy
    /// call is dropped instead of sent. ResShopItemBuy sets it back to true whatever the result
    /// code.
    /// </summary>
    bool isShopReq = true;
    protected static MsgShop _instance;
    /// <summary>
    /// Created on first access and reused afterwards, so the isShopReq gate is shared by every
    /// caller.
    /// </summary>
    public static MsgShop Instance
    {
        get
        {
            if (_instance == null)
                _instance = new MsgShop();
            return _instance;
        }
    }
    //---------------------------------------------------------------------

    public void Init()
    {
        // Each code string matches the one the corresponding Req method sends, which is how a
        // reply reaches its handler. 12052 is read as a Push12052 and no method here sends it, so
        // it only arrives from the server on its own.
        JsClient.instance.AddEventListener("12051", ResShopItemList);
        JsClient.instance.AddEventListener("12052", GetmyseryShop_LeftTime);
        JsClient.instance.AddEventListener("12053", ResShopItemBuy);
        JsClient.instance.AddEventListener("12055", ResShopNewItemList);

        JsClient.instance.AddEventListener("12057", ResShopExchangeTiliAndJingli);
        JsClient.instance.AddEventListener("12059", ResShopExchangeTimes);
        JsClient.instance.AddEventListener("12061", ResShopExchangeCopper);

        JsClient.instance.AddEventListener("12067", ResAutoShopOne);
        JsClient.instance.AddEventListener("12069", ResAutoShopList);
    }

    public void ReqShopItemList(uint type)
    {
        Request12051 req = new Request12051();
        req.shopType = type;
        JsClient.instance.Request("12051", req);
    }

    /// <summary>
    /// Builds a ShopResponseData from the server's goods list and stores it in shopData under its
    /// group ID. EV_SHOP_ITEMS is raised even on a non-zero code, with a success flag, so on
    /// failure listeners get an empty ShopResponseData and shopData is untouched.
    /// </summary>
    public void ResShopItemList(ServerMessage serverMsg)
    {
        Response12051 msg = (Response12051)serverMsg.msgBody;
        ShopResponseData list = new ShopResponseData();
        if (serverMsg.code == 0)
        {
            list.groupID = msg.groupID;
            // Turns the server's remaining duration into an absolute end time: leftTime 300 at
            // serverTime 10000 gives 10300. A zero leftTime stays 0 rather than becoming the
            // current time.
            list.leftTime = (uint)(msg.leftTime > 0 ? (int)(msg.leftTime + (uint)TimeMgr.serverTime) : 0);
            list.buyNum = msg.refreshNum;

            list.goodList = new List<GoodInfo>();
            foreach (Response12051.GoodInfo item in msg.goodList)
            {
                var good = new GoodInfo();
                good.goodID = item.goodID;
                good.canShop = item.canShop;
                good.leftTimes = item.leftTimes;

                // The VIP entry only matters for goods whose config has isUseVipLimit set to 1.
                // Such a good is listed only if the player's current VIP level has an entry for
                // it; other goods skip this check.
                JSCGoodsVipCfg vipConfig = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)item.goodID);
                if (good.config != null && (good.config.isUseVipLimit == 1 ? vipConfig != null : true))
                {
                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(good.config.shopItemID);
                    if (itemCfg != null)
                    {
                        list.goodList.Add(good);
                    }
                    else
                    {
                        EDebug.LogError(EString.EFormat("MsgShop：商城道具{0}信息缺失。请检查客户端item表中ID：{0} 的道具配置是否完整!", good.config.shopItemID));
                    }
                }
                else
                {
                    // Goods with no config, or that fail the VIP-level check, are logged here and
                    // left out of the list, as are goods whose item config is missing above.
                    EDebug.LogError(EString.EFormat("MsgShop：商城道具{0}信息缺失。请检查客户端goods、goodsVip、goodsVipPice中goodID：{0} 的道具配置是否完整!", (int)item.goodID));
                }
            }

            ALDAREX.GameDataMgr.shopData.UpdateShop(list.groupID, list);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_ITEMS", list, serverMsg.code == 0));
    }

    /// <summary>
    /// Uses the same duration-to-end-time conversion as ResShopItemList. A non-positive leftTime
    /// resets MysteryLeftTime to 0, and a non-zero code leaves the old value in place.
    /// </summary>
    public void GetmyseryShop_LeftTime(ServerMessage serverMsg)
    {
        Push12052 res = (Push12052)serverMsg.msgBody;
        if (serverMsg.code == 0)
        {
            if (res.leftTime > 0)
                ALDAREX.GameDataMgr.shopData.MysteryLeftTime = res.leftTime + (int)TimeMgr.serverTime;
            else
                ALDAREX.GameDataMgr.shopData.MysteryLeftTime = 0;
        }
    }

    /// <summary>
    /// While a previous buy is still waiting, the call is dropped, so rapid repeated taps send one
    /// request. The gate reopens only when ResShopItemBuy runs.
    /// </summary>
    public void ReqShopItemBuy(uint groupid, uint goodid, uint num)
    {
        if (!isShopReq)
            return;
        isShopReq = false;
        Request12053 req = new Request12053();
        req.goodID = goodid;
        req.groupID = groupid;
        req.goodNum = num;
        JsClient.instance.Request("12053", req);
    }

    public void ResShopItemBuy(ServerMessage serverMsg)
    {
        // Reopened before the code check, so a failed purchase still lets the player try again.
        isShopReq = true;

        Response12053 res = (Response12053)serverMsg.msgBody;
        if (serverMsg.code == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_ID_00, 0, JSUtil.FormatUIString((uint)UIStringEnums.UI_SHOP_BUY_SUCCESS));

            // A fresh ShopData.GoodInfo replaces the previous one, so shopData.goodInfo holds the
            // most recently bought good.
            ALDAREX.GameDataMgr.shopData.goodInfo = new ShopData.GoodInfo();
            ALDAREX.GameDataMgr.shopData.goodInfo.canShop = res.goodInfo.canShop;
            ALDAREX.GameDataMgr.shopData.goodInfo.goodID = res.goodInfo.goodID;
            ALDAREX.GameDataMgr.shopData.goodInfo.leftTimes = res.goodInfo.leftTimes;

            // For the three treasure goods, the remaining times are also written into the matching
            // treasure data's laseBuyTime. Other goods only update shopData.goodInfo.
            if (res.goodInfo.goodID == (uint)SECRET_TREASURE.GODWILL_TREASURE_ONE)
            {
                //抽取神烁宝箱
                ALDAREX.GameDataMgr.secretTreasureData.laseBuyTime = res.goodInfo.leftTimes;
            }
            else if (res.goodInfo.goodID == (uint)SECRET_TREASURE.GODWILL_TREASURE_TEN)
            {
                //天命宝箱
                ALDAREX.GameDataMgr.godWillTreasureData.laseBuyTime = res.goodInfo.leftTimes;
            }
            else if (res.goodInfo.goodID == (uint)SECRET_TREASURE.WU_SHENG_TREASURE)
            {
                //武圣宝箱
                ALDAREX.GameDataMgr.wuShengTreasureData.laseBuyTime = res.goodInfo.leftTimes;
            }
            // Raised only on success. A failed purchase raises no event; it only reopens the gate.
            ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_BUYED_ITEMS"));
        }
    }

    public void ReqShopNewItemList(uint type)
    {
        Request12055 req = new Request12055();
        req.shopType = type;
        JsClient.instance.Request("12055", req);
    }

    /// <summary>
    /// Applies the same filtering and shopData update as ResShopItemList. Here EV_SHOP_ITEMS is
    /// raised only on success and carries no flag, so listeners hear nothing on a non-zero code.
    /// </summary>
    public void ResShopNewItemList(ServerMessage serverMsg)
    {
        Response12055 msg = (Response12055)serverMsg.msgBody;
        ShopResponseData list = new ShopResponseData();
        if (serverMsg.code == 0)
        {
            list.groupID = msg.groupID;
            list.leftTime = (uint)(msg.leftTime > 0 ? (int)(msg.leftTime + (uint)TimeMgr.serverTime) : 0);
            list.buyNum = msg.refreshNum;

            list.goodList = new List<GoodInfo>();
            foreach (Response12055.GoodInfo item in msg.goodList)
            {
                var good = new GoodInfo();
                good.goodID = item.goodID;
                good.canShop = item.canShop;
                good.leftTimes = item.leftTimes;

                JSCGoodsVipCfg vipConfig = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)item.goodID);
                if (good.config != null && (good.config.isUseVipLimit == 1 ? vipConfig != null : true))
                {
                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(good.config.shopItemID);
                    if (itemCfg != null)
                    {
                        list.goodList.Add(good);
                    }
                    else
                    {
                        EDebug.LogError(EString.EFormat("MsgShop：商城道具{0}信息缺失。请检查客户端item表中ID：{0} 的道具配置是否完整!", good.config.shopItemID));
                    }
                }
                else
                {
                    EDebug.LogError(EString.EFormat("MsgShop：商城道具{0}信息缺失。请检查客户端goods、goodsVip、goodsVipPice中goodID：{0} 的道具配置是否完整!", (int)item.goodID));
                }
            }

            ALDAREX.GameDataMgr.shopData.UpdateShop(list.groupID, list);
            ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_ITEMS", list));
        }
    }

    public void ReqShopExchangeTiliAndJingli(uint goodId)
    {
        Request12057 req = new Request12057();
        req.goodID = goodId;
        JsClient.instance.Request("12057", req);
    }

    /// <summary>
    /// EV_SHOP_EXCHANGE_TILI_JINGLI is raised in every case with the success flag and leftTimes;
    /// leftTimes stays 0 on failure.
    /// </summary>
    public void ResShopExchangeTiliAndJingli(ServerMessage serverMsg)
    {
        Response12057 msg = (Response12057)serverMsg.msgBody;
        int leftTimes = 0;
        if (serverMsg.code == 0)
        {
            leftTimes = msg.goodInfo.leftTimes;
            // goods_time from the player's current VIP-level config is the purchase limit. The
            // bought count stored below is the limit minus what remains: a limit of 10 with 3 left
            // stores 7.
            int limitTimes = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)msg.goodInfo.goodID).goods_time;
            if (msg.goodInfo.goodID == (uint)SHOP_EXCHANGE.TILI)
            {
                ALDAREX.GameDataMgr.playerData.VigourBuyCount = (uint)(limitTimes - leftTimes);
            }
            else if (msg.goodInfo.goodID == (uint)SHOP_EXCHANGE.JINGLI)
            {
                ALDAREX.GameDataMgr.playerData.EnergyBuyCount = (uint)(limitTimes - leftTimes);
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_EXCHANGE_TILI_JINGLI", serverMsg.code == 0, leftTimes));
    }

    public void ReqShopExchangeTimes(uint goodsId, uint shopType)
    {
        Request12059 req = new Request12059();
        req.goodID = goodsId;
        req.shopType = shopType;
        JsClient.instance.Request("12059", req);
    }

    /// <summary>
    /// The response carries only the remaining count, so the good it refers to is read from the
    /// original request that comes back in serverMsg.self.
    /// </summary>
    public void ResShopExchangeTimes(ServerMessage serverMsg)
    {
        Response12059 msg = (Response12059)serverMsg.msgBody;
        Request12059 req = (Request12059)serverMsg.self;
        if (serverMsg.code == 0)
        {
            // The count is routed by good ID. The two exchange goods recompute their bought counts
            // from the VIP limit, the treasure goods store it directly as laseBuyTime, and any
            // other good updates nothing but still raises the event.
            int leftTimes = msg.leftTimes;
            if (req.goodID == (uint)SHOP_EXCHANGE.TILI)
            {
                int limitTimes = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)req.goodID).goods_time;
                ALDAREX.GameDataMgr.playerData.VigourBuyCount = (uint)(limitTimes - leftTimes);
            }
            else if (req.goodID == (uint)SHOP_EXCHANGE.JINGLI)
            {
                int limitTimes = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)ALDAREX.GameDataMgr.playerData.VipLevel, (int)req.goodID).goods_time;
                ALDAREX.GameDataMgr.playerData.EnergyBuyCount = (uint)(limitTimes - leftTimes);
            }
            else if (req.goodID == (uint)SECRET_TREASURE.GODWILL_TREASURE_ONE)
            {
                ALDAREX.GameDataMgr.secretTreasureData.laseBuyTime = leftTimes;
            }
            else if (req.goodID == (uint)SECRET_TREASURE.GODWILL_TREASURE_TEN)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.laseBuyTime = leftTimes;
            }
            else if (req.goodID == (uint)SECRET_TREASURE.WU_SHENG_TREASURE)
            {
                ALDAREX.GameDataMgr.wuShengTreasureData.laseBuyTime = leftTimes;
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_EXCHANGE_TIMES ", leftTimes));
        }
    }

    public void ReqShopExchangeCopper(uint goodId, uint times)
    {
        Request12061 req = new Request12061();
        req.goodID = goodId;
        req.goodNum = times;
        JsClient.instance.Request("12061", req);
    }

    public void ResShopExchangeCopper(ServerMessage serverMsg)
    {
        // Stays null unless the code is 0, so EV_SHOP_EXCHANGE_COPPER listeners get null on
        // failure and a filled ECCopperInfo on success. The body is cast only on success.
        ExchangeUIData.ECCopperInfo newInfo = null;
        if (serverMsg.code == 0)
        {
            Response12061 msg = (Response12061)serverMsg.msgBody;
            newInfo = new ExchangeUIData.ECCopperInfo();
            newInfo.goodId = msg.goodInfo.goodID;
            newInfo.canShop = msg.goodInfo.canShop;
            newInfo.leftTimes = msg.goodInfo.leftTimes;
            newInfo.crits = msg.goodInfo.crits;
            newInfo.coppers = msg.goodInfo.coppers;
            newInfo.shopNum = msg.goodInfo.shopNum;
            newInfo.critMult = msg.goodInfo.critTimes;
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_SHOP_EXCHANGE_COPPER", newInfo));
    }

    public void ReqAutoShopOne(uint itemID, uint itemNum)
    {
        Request12067 req = new Request12067();
        req.itemID = itemID;
        req.itemNum = itemNum;
        JsClient.instance.Request("12067", req);
    }

    public void ResAutoShopOne(ServerMessage serverMsg)
    {

    }

    /// <summary>
    /// Copies each PropUnit's id and num into a Request12069.ItemList entry in the same order. An
    /// empty list sends an empty array.
    /// </summary>
    public void ReqAutoShopList(List<PropUnit> list)
    {
        Request12069 req = new Request12069();
        Request12069.ItemList[] reqList = new Request12069.ItemList[list.Count];
        for (int i = 0; i < reqList.Length; i++)
        {
            Request12069.ItemList item = new Request12069.ItemList();
            item.itemID = list[i].id;
            item.itemNum = list[i].num;
            reqList[i] = item;
        }
        req.itemList = reqList;

        JsClient.instance.Request("12069", req);
    }

    public void ResAutoShopList(ServerMessage serverMsg)
    {

    }
}
