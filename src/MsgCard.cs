/*
 * Sends recruitment, soul box and points exchange requests through JsClient and handles the
 * replies registered in Init under the same id strings. Handlers store reply data in
 * ALDAREX.GameDataMgr.cardData or propData only when code is 0, and several of them return early
 * when the reply has no body. After storing data they raise a ZEvent. Some also open a rewards
 * face or update red hint notifications.
 */
using UnityEngine;
using CEvent;
using ZMG;
public class MsgCard
{
    /// <summary>
    /// Single instance, created the first time Instance is read.
    /// </summary>
    protected static MsgCard _instance;

    public static MsgCard Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgCard();
            }
            return _instance;
        }
    }

    #region ////////////////////////////////////////监听///////////////////////////////////////////////
    public void Init()
    {
        // Replies are bound only here, so Init must be called before any request is sent.
        JsClient.instance.AddEventListener("12401", this.ResFaceInfo);
        JsClient.instance.AddEventListener("12403", this.ResOneCard);
        JsClient.instance.AddEventListener("12405", this.ResTenCard);
        JsClient.instance.AddEventListener("12675", this.ResSoulBox);
        JsClient.instance.AddEventListener("12683", this.ResSoulBoxInfo);

        JsClient.instance.AddEventListener("17001", this.ResIntegralInfo);
        JsClient.instance.AddEventListener("17003", this.ResExchangeSchedule);
        
    }
    #endregion

    #region ////////////////////////////////////////信令///////////////////////////////////////////////

    /// <summary>
    /// 请求界面信息
    /// </summary>
    public void ReqFaceInfo()
    {
        Request12401 reqBody = new Request12401();
        // The points info request goes out before the face info request. Both replies raise
        // EV_CARD_FACEINFO, so face listeners can run twice for one call.
        Instance.ReqIntegralInfo();
        
        JsClient.instance.Request("12401", reqBody);
    }

    /// <summary>
    /// 响应界面信息
    /// </summary>
    public void ResFaceInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12401 resBody = (Response12401)serverMsg.msgBody;
            // With no body, no field is updated and no event is raised.
            if (serverMsg.hasMsgbody == false) return;
            ALDAREX.GameDataMgr.cardData.commonCardTimeLeft = resBody.commonTimeLeft;
            ALDAREX.GameDataMgr.cardData.eliteInvevit = resBody.seniorRecruitNum;
            ALDAREX.GameDataMgr.cardData.eliteFree = resBody.seniorFree;
            ALDAREX.GameDataMgr.cardData.commonFree = resBody.commonFree;

            // The red hint checks run after the four fields above are written, so they reflect
            // this reply and not the previous one.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_CommonFree, ALDAREX.GameDataMgr.cardData.CommonFreeRedHint(), 0);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_EliteFree, ALDAREX.GameDataMgr.cardData.EliteFreeRedHint(), 0);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CARD_FACEINFO"));
            // The quick sweep face is refreshed last, after EV_CARD_FACEINFO listeners have run.
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();  
        }
    }

    /// <summary>
    /// 请求一次招募
    /// </summary>
    /// <param name="type">1:普通 2:精英</param>
    public void ReqOneCard(uint type, uint times = 1)
    {
        Request12403 reqBody = new Request12403();
        reqBody.type = type;
        // times is sent as given. ResOneCard logs whenever the reply does not hold exactly one
        // item.
        reqBody.times = times;
        JsClient.instance.Request("12403", reqBody);
    }

    /// <summary>
    /// 响应一次招募
    /// </summary>
    public void ResOneCard(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12403 resBody = (Response12403)serverMsg.msgBody;
            if (serverMsg.hasMsgbody == false) return;

            Response12403.Item[] itemList = resBody.itemList;
            // OneList is cleared and refilled on each reply, so it holds only the latest draw.
            ALDAREX.GameDataMgr.cardData.OneList.Clear();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemList[i].itemID;
                item.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.cardData.OneList.Add(item);
            }
            // A count other than one is only logged; the event is still raised with whatever items
            // arrived.
            if (ALDAREX.GameDataMgr.cardData.OneList.Count != 1)
            {
                EDebug.Log("招募一次返回道具错误", false);
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CARD_ONECARD"));
        }
    }

    /// <summary>
    /// 请求十次招募
    /// </summary>
    /// <param name="type">1:普通 2:精英</param>
    public void ReqTenCard(uint type)
    {
        Request12405 reqBody = new Request12405();
        reqBody.type = type;
        // recNum is always 10, whatever the caller passes as type.
        reqBody.recNum = 10;
        JsClient.instance.Request("12405", reqBody);
    }

    /// <summary>
    /// 响应十次招募  响应的物品个数是十个以内 player拥有的武将碎片，如果显示十次需要做特殊处理
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResTenCard(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12405 resBody = (Response12405)serverMsg.msgBody;
            if (serverMsg.hasMsgbody == false) return;

            Response12405.Item[] itemList = resBody.itemList;

            // TenList is rebuilt on each reply, just as OneList is for single draws.
            ALDAREX.GameDataMgr.cardData.TenList.Clear();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemList[i].itemID;
                item.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.cardData.TenList.Add(item);
            }
            // SetTenListRandom runs on the complete list, before the count check and before
            // listeners see it.
            ALDAREX.GameDataMgr.cardData.SetTenListRandom();
            // Any count but ten is logged, not rejected; listeners receive the list as it is.
            if (ALDAREX.GameDataMgr.cardData.TenList.Count != 10)
            {
                EDebug.Log("招募十次返回道具错误", false);
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CARD_TENCARD"));
        }
    }


    /// <summary>
    /// 请求开宝箱
    /// </summary>
    /// <param name="type">1:单次开包 2:十次开包 3:单次自动开包 4:十次自动包</param>
    public void ReqSoulBox(uint type)
    {
        Request12675 reqBody = new Request12675();
        reqBody.type = type;
        // The activity id is read from cardData at send time, so soulBoxActivityID must already
        // hold the current activity.
        reqBody.activityID = ALDAREX.GameDataMgr.cardData.soulBoxActivityID;
        JsClient.instance.Request("12675", reqBody);
    }

    /// <summary>
    /// 响应开宝箱
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResSoulBox(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12675 resBody = (Response12675)serverMsg.msgBody;
            if (serverMsg.hasMsgbody == false) return;
            // Counters from the reply replace the local ones; isFrist is true only when dot equals
            // 1.
            ALDAREX.GameDataMgr.cardData.curSouBoxLucky = (int)resBody.times;
            ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky = (int)resBody.SSS_lucky;
            ALDAREX.GameDataMgr.cardData.isFrist = resBody.dot == 1;
            // CacheBeforHeroList runs before the shared rewards list is cleared and rebuilt and
            // before the draw face opens.
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            Response12675.Item[] itemList = resBody.itemList;
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit item = new PropUnit();
                item.id = itemList[i].itemID;
                item.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(item);
            }
            // The draw face opens before EV_SOUL_BOX is raised.
            ALDAREX.FaceCenter.OpenRewardsDrawFace();
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SOUL_BOX"));
        }
    }


    /// <summary>
    /// 请求开宝箱的信息
    /// </summary>
    public void ReqSoulBoxInfo()
    {
        Request12683 reqBody = new Request12683();
        reqBody.activityID = ALDAREX.GameDataMgr.cardData.soulBoxActivityID;
        JsClient.instance.Request("12683", reqBody);
    }

    /// <summary>
    /// 响应开宝箱的信息
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResSoulBoxInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Unlike ResSoulBox, there is no hasMsgbody check and no rewards. Only the counters
            // and the isFrist flag change before the same event is raised.
            Response12683 resBody = (Response12683)serverMsg.msgBody;
            ALDAREX.GameDataMgr.cardData.curSouBoxLucky = (int)resBody.times;
            ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky = (int)resBody.SSS_lucky;
            ALDAREX.GameDataMgr.cardData.isFrist = resBody.dot == 1;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SOUL_BOX"));
        }
    }


    #region 神将积分
    /// <summary>
    /// 请求神将积分信息
    /// </summary>
    public void ReqIntegralInfo()
    {
        Request17001 reqBody = new Request17001();
        JsClient.instance.Request("17001", reqBody);
    }

    /// <summary>
    /// 响应神将积分信息
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResIntegralInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17001 resBody = (Response17001)serverMsg.msgBody;
            // The points total is stored even when exchangeItems is null. Only exchange ids
            // already in IntegralRewardUnitDic get a new state. Example: a reply listing ids 3 and
            // 7 while only 3 is in the dictionary updates 3 and skips 7.
            ALDAREX.GameDataMgr.cardData.integralNow = (int)resBody.integral;
            if (resBody.exchangeItems != null)
            {
                for (int i = 0; i < resBody.exchangeItems.Length; i++)
                {
                    if (ALDAREX.GameDataMgr.cardData.IntegralRewardUnitDic.ContainsKey((int)resBody.exchangeItems[i].exchangeID))
                    {
                        ALDAREX.GameDataMgr.cardData.IntegralRewardUnitDic[(int)resBody.exchangeItems[i].exchangeID].receiveState = resBody.exchangeItems[i].state;
                    }
                }
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CARD_FACEINFO"));
        }
    }

    /// <summary>
    /// 请求兑换积分奖励,动态列表
    /// </summary>
    /// <param name="exchangeID">兑换ID</param>
    public void ReqExchangeSchedule(uint exchangeID)
    {
        Request17003 reqBody = new Request17003();
        reqBody.exchangeID = exchangeID;
        JsClient.instance.Request("17003", reqBody);
    }

    /// <summary>
    /// 响应兑换积分奖励
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResExchangeSchedule(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17003 resBody = (Response17003)serverMsg.msgBody;
            ALDAREX.GameDataMgr.cardData.integralNow = (int)resBody.integral;
            if (resBody.exchangeItems != null)
            {
                for (int i = 0; i < resBody.exchangeItems.Length; i++)
                {
                    if (ALDAREX.GameDataMgr.cardData.IntegralRewardUnitDic.ContainsKey((int)resBody.exchangeItems[i].exchangeID))
                    {
                        ALDAREX.GameDataMgr.cardData.IntegralRewardUnitDic[(int)resBody.exchangeItems[i].exchangeID].receiveState = resBody.exchangeItems[i].state;
                    }
                }
            }
            // The shared rewards list is rebuilt from this reply's items, and the rewards face
            // opens even when there are none.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            if (resBody.items != null)
            {
                for (int i = 0; i < resBody.items.Length; i++)
                {
                    PropUnit item = new PropUnit();
                    item.id = resBody.items[i].itemID;
                    item.num = resBody.items[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(item);
                }
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
        // This dispatch sits outside the code check, so it fires on failed exchanges too and
        // listeners refresh either way.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CARD_FACEINFO"));
    }
    #endregion





    #endregion
}
