/*
 * Drives an integral circle draw activity through five request and response pairs (info, single
 * draw, ten draws, exchange, box reward) plus a pushed free draw count. Every request carries the
 * activityID already held in integralCircleDrawData. Each response handler, on code 0, copies the
 * integral totals, cell index and free times into that shared object, replays claimed boxes and
 * exchange counts through AnalysisIntegralBox and AnalysisExchangeItem, stores the items won or
 * exchanged, and finally dispatches its own event so the interface can redraw from the updated
 * data.
 */
using UnityEngine;
using CEvent;

public class MsgIntegralCircleDraw {
    protected static MsgIntegralCircleDraw _instance;
    public static MsgIntegralCircleDraw Instance {
        get {
            if (_instance == null) {
                _instance = new MsgIntegralCircleDraw();
            }
            return _instance;
        }
    }
    public void Init() {
        // 15300 has no matching request method in this class; its handler reads a Push15300 body.
        JsClient.instance.AddEventListener("15300", PushFreeTime);
        JsClient.instance.AddEventListener("15301", ResIntegralDrawInfo);
        JsClient.instance.AddEventListener("15303", ResIntegralDrawOnce);
        JsClient.instance.AddEventListener("15305", ResIntegralDrawTen);
        JsClient.instance.AddEventListener("15307", ResIntegralDrawExchange);
        JsClient.instance.AddEventListener("15309", ResIntegralDrawReward);
    }

    public void PushFreeTime(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Push15300 response = serverMsg.msgBody as Push15300;
            // The uint count is cast to int before storing, like the totals and cell index in the
            // handlers below.
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALDRAW_PUSH"));
        }
    }

    /// <summary>
    /// The info reply is the full state snapshot; it touches none of the draw result fields.
    /// </summary>
    public void ResIntegralDrawInfo(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response15301 response = serverMsg.msgBody as Response15301;

            ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue = (int)response.integral;                 //总积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue = (int)response.currentIntegral;            //当前积分
            // Info, exchange and box reward replies write the cell to curIntegralItemIndex; only
            // the single and ten draw replies write hitIntegralItemIndex.
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralItemIndex = (int)response.currentCell;            //当前积分对应物品序号
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;                         //免费次数

            //积分宝箱
            if(response.gotIntegralBoxes != null) {
                // Each claimed box in the reply is a rewardID with its integral threshold, matched
                // against IntegralBoxList.
                for (int i = 0; i < response.gotIntegralBoxes.Length; ++i) {
                    AnalysisIntegralBox(response.gotIntegralBoxes[i].rewardID, response.gotIntegralBoxes[i].integral);
                }
            }
            else {
                // Only the info reply resets the boxes when the list is absent;
                // AnalysisIntegralBox can set flags but never clears them, so the other handlers
                // leave existing flags as they were.
                ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxReset();
            }
            //兑换商品
            if (response.exchangeItems != null) {
                // Exchange counts are recomputed from config for each reported id; ids missing
                // from the reply keep their previous remaining count.
                for (int i = 0; i < response.exchangeItems.Length; ++i) {
                    AnalysisExchangeItem(response.exchangeItems[i].exchangeID, response.exchangeItems[i].exchangeNum);
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALDRAW_INFO"));
        }
    }

    public void ReqIntegralDrawInfo() {
        Request15301 request = new Request15301();
        // activityID must already be set in the data object before any of these requests are sent;
        // none of the request methods fills it in.
        request.activityID = ALDAREX.GameDataMgr.integralCircleDrawData.activityID;
        JsClient.instance.Request("15301", request);
    }

    public void ResIntegralDrawOnce(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response15303 response = serverMsg.msgBody as Response15303;

            ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue = (int)response.integral;                 //总积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue = (int)response.currentIntegral;            //当前积分
            ALDAREX.GameDataMgr.integralCircleDrawData.hitIntegralItemIndex = (int)response.currentCell;            //当前积分对应物品序号
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;                         //免费次数

            //积分宝箱
            if (response.gotIntegralBoxes != null) {
                for (int i = 0; i < response.gotIntegralBoxes.Length; ++i) {
                    AnalysisIntegralBox(response.gotIntegralBoxes[i].rewardID, response.gotIntegralBoxes[i].integral);
                }
            }
            //兑换商品
            if (response.exchangeItems != null) {
                for (int i = 0; i < response.exchangeItems.Length; ++i) {
                    AnalysisExchangeItem(response.exchangeItems[i].exchangeID, response.exchangeItems[i].exchangeNum);
                }
            }
            //物品
            ALDAREX.GameDataMgr.integralCircleDrawData.onceDrawItem = new IntegralItem();
            // A fresh IntegralItem replaces the previous single draw result, holding the one item
            // from the reply.
            ALDAREX.GameDataMgr.integralCircleDrawData.onceDrawItem.id = response.items.itemID;
            ALDAREX.GameDataMgr.integralCircleDrawData.onceDrawItem.itemNum = response.items.itemNum;

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALCIRCLEDRAW_TURNONCE"));
        }
    }

    public void ReqIntegralDrawOnce() {
        Request15303 request = new Request15303();
        request.activityID = ALDAREX.GameDataMgr.integralCircleDrawData.activityID;
        JsClient.instance.Request("15303", request);
    }

    /// <summary>
    /// Ten draws differ from a single draw only in returning an item array instead of one item.
    /// </summary>
    public void ResIntegralDrawTen(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response15305 response = serverMsg.msgBody as Response15305;

            ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue = (int)response.integral;                 //总积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue = (int)response.currentIntegral;            //当前积分
            ALDAREX.GameDataMgr.integralCircleDrawData.hitIntegralItemIndex = (int)response.currentCell;            //当前积分对应物品序号
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;                         //免费次数

            //积分宝箱
            if (response.gotIntegralBoxes != null) {
                for (int i = 0; i < response.gotIntegralBoxes.Length; ++i) {
                    AnalysisIntegralBox(response.gotIntegralBoxes[i].rewardID, response.gotIntegralBoxes[i].integral);
                }
            }
            //兑换商品
            if (response.exchangeItems != null) {
                for (int i = 0; i < response.exchangeItems.Length; ++i) {
                    AnalysisExchangeItem(response.exchangeItems[i].exchangeID, response.exchangeItems[i].exchangeNum);
                }
            }
            //物品
            for (int i = 0; i < response.items.Length; i++) {
                // Each slot up to the reply's item count is overwritten in place with a new
                // IntegralItem; tenDrawItem itself is not reallocated here.
                ALDAREX.GameDataMgr.integralCircleDrawData.tenDrawItem[i] = new IntegralItem();
                ALDAREX.GameDataMgr.integralCircleDrawData.tenDrawItem[i].id = response.items[i].itemID;
                ALDAREX.GameDataMgr.integralCircleDrawData.tenDrawItem[i].itemNum = response.items[i].itemNum;
            }

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALCIRCLEDRAW_TURNTEN"));
        }
    }

    /// <summary>
    /// Same request shape as the single draw; only the message number 15305 differs, and the reply
    /// fills tenDrawItem.
    /// </summary>
    public void ReqIntegralDrawTen() {
        Request15305 request = new Request15305();
        request.activityID = ALDAREX.GameDataMgr.integralCircleDrawData.activityID;
        JsClient.instance.Request("15305", request);
    }

    public void ResIntegralDrawExchange(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response15307 response = serverMsg.msgBody as Response15307;

            ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue = (int)response.integral;                 //总积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue = (int)response.currentIntegral;            //当前积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralItemIndex = (int)response.currentCell;            //当前积分对应物品序号
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;                         //免费次数

            //积分宝箱
            if (response.gotIntegralBoxes != null) {
                for (int i = 0; i < response.gotIntegralBoxes.Length; ++i) {
                    AnalysisIntegralBox(response.gotIntegralBoxes[i].rewardID, response.gotIntegralBoxes[i].integral);
                }
            }
            //兑换商品
            if (response.exchangeItems != null) {
                for (int i = 0; i < response.exchangeItems.Length; ++i) {
                    AnalysisExchangeItem(response.exchangeItems[i].exchangeID, response.exchangeItems[i].exchangeNum);
                }
            }
            //物品
            ALDAREX.GameDataMgr.integralCircleDrawData.exchangeItem = new IntegralItem();
            // The exchanged goods replace exchangeItem the same way the single draw result is
            // stored.
            ALDAREX.GameDataMgr.integralCircleDrawData.exchangeItem.id = response.items.itemID;
            ALDAREX.GameDataMgr.integralCircleDrawData.exchangeItem.itemNum = response.items.itemNum;

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALCIRCLEDRAW_EXCHANGE"));
        }
    }

    /// <summary>
    /// The exchange id and count go out alongside the activity id; the updated remaining counts
    /// come back through ResIntegralDrawExchange.
    /// </summary>
    public void ReqIntegralDrawExchange(int exchangeId, int num) {
        Request15307 request = new Request15307();
        request.activityID = ALDAREX.GameDataMgr.integralCircleDrawData.activityID;
        request.exchangeID = (uint)exchangeId;
        request.num = (uint)num;
        JsClient.instance.Request("15307", request);
    }

    /// <summary>
    /// The box reward reply updates the same totals as a draw, then lists the items the box
    /// granted.
    /// </summary>
    public void ResIntegralDrawReward(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response15309 response = serverMsg.msgBody as Response15309;

            ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue = (int)response.integral;                 //总积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue = (int)response.currentIntegral;            //当前积分
            ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralItemIndex = (int)response.currentCell;            //当前积分对应物品序号
            ALDAREX.GameDataMgr.integralCircleDrawData.freeTimes = (int)response.freeTimes;                         //免费次数

            //积分宝箱
            if (response.gotIntegralBoxes != null) {
                for (int i = 0; i < response.gotIntegralBoxes.Length; ++i) {
                    AnalysisIntegralBox(response.gotIntegralBoxes[i].rewardID, response.gotIntegralBoxes[i].integral);
                }
            }
            //兑换商品
            if (response.exchangeItems != null) {
                for (int i = 0; i < response.exchangeItems.Length; ++i) {
                    AnalysisExchangeItem(response.exchangeItems[i].exchangeID, response.exchangeItems[i].exchangeNum);
                }
            }
            //物品
            ALDAREX.GameDataMgr.integralCircleDrawData.rewardItem.Clear();
            // rewardItem was cleared just above, so after this loop it holds exactly the items of
            // this reply, in reply order.
            for (int i = 0; i < response.items.Length; i++) {
                IntegralItem item = new IntegralItem();
                item.id = response.items[i].itemID;
                item.itemNum = response.items[i].itemNum;
                ALDAREX.GameDataMgr.integralCircleDrawData.rewardItem.Add(item);
            }

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_INTEGRALCIRCLEDRAW_INTEGRALBOX"));
        }
    }

    public void ReqIntegralDrawReward(int rewardId) {
        Request15309 request = new Request15309();
        request.activityID = ALDAREX.GameDataMgr.integralCircleDrawData.activityID;
        request.rewardID = (uint)rewardId;
        JsClient.instance.Request("15309", request);
    }

    /// <summary>
    /// Marks a box claimed only when both its id and its needItemNum equal the reported pair; a box
    /// with id 3 and needItemNum 100 matches (3, 100) but not (3, 200). The flag is only ever set
    /// to true here, never back to false.
    /// </summary>
    public void AnalysisIntegralBox(uint id, uint integralNum) {
        for (int i = 0; i < ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList.Count; ++i) {
            if (ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList[i].id == id
                && ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList[i].needItemNum == integralNum) {
                ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList[i].isReward = true;
            }
        }
    }

    /// <summary>
    /// Turns a used exchange count into the number left, using the exchangeTimes limit from the
    /// config entry for that id. With a limit of 5 and 2 used, exchangeNum becomes 3; when limit
    /// minus used is not at least zero the count is set to 0, and a limit of zero or below is
    /// copied unchanged without looking at the used count. Every list entry with a matching id is
    /// updated.
    /// </summary>
    public void AnalysisExchangeItem(uint id, uint exchangeNum) {
        for (int i = 0; i < ALDAREX.GameDataMgr.integralCircleDrawData.ExchangeItemList.Count; ++i) {
            if (ALDAREX.GameDataMgr.integralCircleDrawData.ExchangeItemList[i].id == id) {
                // The config is read only after an id match, so ids absent from ExchangeItemList
                // cause no lookup.
                JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)id);
                if (cfg.exchangeTimes > 0) {
                    if (cfg.exchangeTimes - exchangeNum >= 0) {
                        ALDAREX.GameDataMgr.integralCircleDrawData.ExchangeItemList[i].exchangeNum = cfg.exchangeTimes - (int)exchangeNum;
                    }
                    else {
                        ALDAREX.GameDataMgr.integralCircleDrawData.ExchangeItemList[i].exchangeNum = 0;
                    }
                }
                else {
                    ALDAREX.GameDataMgr.integralCircleDrawData.ExchangeItemList[i].exchangeNum = cfg.exchangeTimes;
                }
            }
        }
    }
}
