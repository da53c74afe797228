/*
 * Sends recharge mall info and exchange requests and applies both replies to the ChargeMallData
 * that Init caches from ALDAREX.GameDataMgr. Init must run before any reply arrives, since both
 * handlers read that cached field. Both replies write the same totals and the same remaining
 * exchange counts. The exchange reply also rebuilds the list of received items and raises its own
 * event.
 */
using UnityEngine;
using CEvent;
using ZMG;
public class MsgChargeMall
{
    private double lastReq16751Time = 0;
    /// <summary>
    /// Set only in Init; both handlers use it without a null check.
    /// </summary>
    private ChargeMallData data;
    protected static MsgChargeMall _instance;

    public static MsgChargeMall Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgChargeMall();
            }
            return _instance;
        }
    }

    #region 监听
    /// <summary>
    /// 监听
    /// </summary>
    public void Init()
    {
        data = ALDAREX.GameDataMgr.chargeMallData;
        JsClient.instance.AddEventListener("16951", this.ResMallInfo);
        JsClient.instance.AddEventListener("16953", this.ResExchange);
    }

    #endregion

    #region ////////////////////////////////////////信令///////////////////////////////////////////////


    /// <summary>
    /// 请求所有礼包物品数量
    /// </summary>
    /// <param name="activityID"></param>
    public void ReqMallInfo(uint activityID)
    {
        // An activityID of 0 sends nothing, so no reply or event follows.
        if (activityID > 0)
        {
            Request16951 reqBody = new Request16951();
            reqBody.activityID = activityID;
            JsClient.instance.Request("16951", reqBody);
        }
    }

    /// <summary>
    /// 响应所有礼包物品数量
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResMallInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16951 resBody = (Response16951)serverMsg.msgBody;
            if (resBody != null)
            {
                // A reply for an activity other than the stored one calls ComperChange before the
                // new totals are written.
                if (resBody.activityID != data.activityID)
                {
                    data.ComperChange();
                }
                data.maxCharge = resBody.totalRecharge;
                data.maxChargeIntegral = resBody.integral;
                data.leftChargeIntegral = resBody.currentIntegral;
                if (resBody.exchangeItems != null)
                {
                    for (int i = 0; i < resBody.exchangeItems.Length; i++)
                    {
                        uint exchangeID = resBody.exchangeItems[i].exchangeID;
                        // Counts are applied only to exchange ids already in exchangeDic, and
                        // other ids are ignored. exchangeNum is cast to int for
                        // SetLeftExchangeNum.
                        if (data.exchangeDic.ContainsKey(exchangeID))
                        {
                            data.exchangeDic[exchangeID].SetLeftExchangeNum((int)resBody.exchangeItems[i].exchangeNum);
                        }
                    }
                }
            }
            // Raised for every code 0 reply, even when the body is null and nothing changed.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHARGEPROP"));
        }
    }

    /// <summary>
    /// 请求兑换礼包物品
    /// </summary>
    public void ReqExchange(uint activityID, uint exchangeID, uint num)
    {
        if (activityID > 0)
        {
            Request16953 reqBody = new Request16953();
            reqBody.activityID = activityID;
            reqBody.exchangeID = exchangeID;
            reqBody.num = num;
            JsClient.instance.Request("16953", reqBody);
        }
    }

    /// <summary>
    /// 响应兑换礼包物品
    /// </summary>
    public void ResExchange(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16953 resBody = (Response16953)serverMsg.msgBody;
            if (resBody != null)
            {
                if (resBody.activityID != data.activityID)
                {
                    data.ComperChange();
                }
                data.maxCharge = resBody.totalRecharge;
                data.maxChargeIntegral = resBody.integral;
                data.leftChargeIntegral = resBody.currentIntegral;
                if (resBody.exchangeItems != null)
                {
                    for (int i = 0; i < resBody.exchangeItems.Length; i++)
                    {
                        uint exchangeID = resBody.exchangeItems[i].exchangeID;
                        if (data.exchangeDic.ContainsKey(exchangeID))
                        {
                            data.exchangeDic[exchangeID].SetLeftExchangeNum((int)resBody.exchangeItems[i].exchangeNum);
                        }
                    }
                }
                // Cleared on each reply with a body, so it holds only this exchange's items, or
                // none.
                data.exchangeRewardList.Clear();
                if (resBody.items != null)
                {
                    for (int i = 0; i < resBody.items.Length; i++)
                    {
                        PropUnit item = new PropUnit();
                        item.id = resBody.items[i].itemID;
                        item.num = resBody.items[i].itemNum;
                        data.exchangeRewardList.Add(item);
                    }
                }
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHARGEEXCHANGE"));
        }
    }
    #endregion
}
