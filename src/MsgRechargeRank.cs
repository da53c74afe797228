
/// <summary>
/// Sends and handles two messages shared by two activities: 16371 fetches points, position and
/// ranking, and 16373 performs draws. Both handlers cast serverMsg.self back to the request to
/// recover the activityID that was asked for. They compare it with the IDs that activityData
/// returns for ActitityType.RechargeRank and ActitityType.ConsumptionRank, write into
/// rechargeRankData or consumptionRankData, and dispatch the matching EV_*_INFO or EV_*_TURN event.
/// A reply with a non-zero code, or for any other activity ID, changes nothing. Init has to
/// register the listeners before the Req methods are used.
/// </summary>
public class MsgRechargeRank
{
    /// <summary>
    /// Backing field for Instance; it is null until the first read.
    /// </summary>
    protected static MsgRechargeRank _instance = null;
    /// <summary>
    /// 实例
    /// </summary>
    public static MsgRechargeRank Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgRechargeRank();
            }
            return _instance;
        }
    }
    /// <summary>
    /// 绑定回调
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("16373", ResRechargeDraws);
        JsClient.instance.AddEventListener("16371", ResIntegralDrawInfo);
    }

    /// <summary>
    /// 请求孵蛋寻宝信息
    /// </summary>
    public void ReqRechargeDrawInfo(uint activityID)
    {
        Request16371 request = new Request16371();
        request.activityID = activityID;
        // The activityID sent here is what the handler later reads from serverMsg.self to choose
        // which data object to fill.
        JsClient.instance.Request("16371", request);
    }
    /// <summary>
    /// 返回孵蛋寻宝信息
    /// </summary>
    public void ResIntegralDrawInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16371 resquest = (Request16371)serverMsg.self;
            Response16371 response = (Response16371)serverMsg.msgBody;
            // RechargeRank is checked first, so if both types returned the same ID, only
            // rechargeRankData would be updated.
            if (resquest.activityID == ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RechargeRank))
            {
                ALDAREX.GameDataMgr.rechargeRankData.totalIntegral = response.totalIntegral;
                ALDAREX.GameDataMgr.rechargeRankData.currentIntegral = response.currentIntegral;
                // currentPosition is stored as an int index.
                ALDAREX.GameDataMgr.rechargeRankData.curIntegralItemIndex = (int)response.currentPosition;
                ALDAREX.GameDataMgr.rechargeRankData.myRank = response.myRank;
                // A null rankList is replaced by an empty array, so after this reply rankArr is
                // empty rather than null.
                if (response.rankList != null)
                {
                    ALDAREX.GameDataMgr.rechargeRankData.rankArr = response.rankList;
                }
                else
                {
                    ALDAREX.GameDataMgr.rechargeRankData.rankArr = new Response16371.RankInfo[0];
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RECHARGERANK_INFO"));
            }
            else if (resquest.activityID == ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ConsumptionRank))
            {
                ALDAREX.GameDataMgr.consumptionRankData.totalIntegral = response.totalIntegral;
                ALDAREX.GameDataMgr.consumptionRankData.currentIntegral = response.currentIntegral;
                ALDAREX.GameDataMgr.consumptionRankData.curIntegralItemIndex = (int)response.currentPosition;
                ALDAREX.GameDataMgr.consumptionRankData.myRank = response.myRank;
                if (response.rankList != null)
                {
                    ALDAREX.GameDataMgr.consumptionRankData.rankArr = response.rankList;
                }
                else
                {
                    ALDAREX.GameDataMgr.consumptionRankData.rankArr = new Response16371.RankInfo[0];
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CONSUMPTIONRANK_INFO"));
            }
        }
    }


    /// <summary>
    /// 请求抽取道具
    /// </summary>
    public void ReqRechargeDraws(uint activityID, uint times = 0)
    {
        Request16373 request = new Request16373();
        request.activityID = activityID;
        request.times = times;
        // times defaults to 0. The handler does not read it back; it picks the hit index from the
        // DrawsNumber stored in the data object.
        JsClient.instance.Request("16373", request);
    }
    /// <summary>
    /// 返回抽取道具
    /// </summary>
    public void ResRechargeDraws(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16373 resquest = (Request16373)serverMsg.self;
            Response16373 response = (Response16373)serverMsg.msgBody;
            if (resquest.activityID == ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RechargeRank))
            {
                // A new array sized to itemList replaces the previous draw results.
                ALDAREX.GameDataMgr.rechargeRankData.tenDrawItem = new TenItem[response.itemList.Length];
                // hitIntegralItemIndex comes from the first item when DrawsNumber is 1 and from
                // the last item when it is 10. For example, ten items with positions 2 through 11
                // give 11. Any other DrawsNumber leaves the old index.
                if (ALDAREX.GameDataMgr.rechargeRankData.DrawsNumber == 1)
                {
                    ALDAREX.GameDataMgr.rechargeRankData.hitIntegralItemIndex = (int)response.itemList[0].position;
                }
                else if (ALDAREX.GameDataMgr.rechargeRankData.DrawsNumber == 10)
                {
                    ALDAREX.GameDataMgr.rechargeRankData.hitIntegralItemIndex = (int)response.itemList[response.itemList.Length - 1].position;
                }
                for (int i = 0; i < response.itemList.Length; i++)
                {
                    ALDAREX.GameDataMgr.rechargeRankData.tenDrawItem[i] = new TenItem();
                    ALDAREX.GameDataMgr.rechargeRankData.tenDrawItem[i].id = response.itemList[i].itemID;
                    ALDAREX.GameDataMgr.rechargeRankData.tenDrawItem[i].itemNum = response.itemList[i].itemNum;
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RECHARGERANK_TURN"));
            }
            else if (resquest.activityID == ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ConsumptionRank))
            {
                // Mirrors the recharge branch, using consumptionRankData and ConsumptionItem
                // entries instead.
                ALDAREX.GameDataMgr.consumptionRankData.consumptionItem = new ConsumptionItem[response.itemList.Length];
                if (ALDAREX.GameDataMgr.consumptionRankData.DrawsNumber == 1)
                {
                    ALDAREX.GameDataMgr.consumptionRankData.hitIntegralItemIndex = (int)response.itemList[0].position;
                }
                else if (ALDAREX.GameDataMgr.consumptionRankData.DrawsNumber == 10)
                {
                    ALDAREX.GameDataMgr.consumptionRankData.hitIntegralItemIndex = (int)response.itemList[response.itemList.Length - 1].position;
                }
                for (int i = 0; i < response.itemList.Length; i++)
                {
                    ALDAREX.GameDataMgr.consumptionRankData.consumptionItem[i] = new ConsumptionItem();
                    ALDAREX.GameDataMgr.consumptionRankData.consumptionItem[i].id = response.itemList[i].itemID;
                    ALDAREX.GameDataMgr.consumptionRankData.consumptionItem[i].itemNum = response.itemList[i].itemNum;
                }
                // Fired after every consumptionItem entry has been filled.
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CONSUMPTIONRANK_TURN"));
            }
        }
    }
}
