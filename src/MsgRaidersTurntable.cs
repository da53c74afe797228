
/// <summary>
/// Drives a turntable activity through six server messages: info (12677), turn (12679), ten turn
/// (12685), slot refresh (12681), lucky-value box claim (15311) and refresh-type switch (16341).
/// Every request carries raidersTurntableData.activityID, so that field has to be set before any
/// Req call. A handler ignores a response unless serverMsg is non-null and its code is 0. On
/// success, handlers copy counters into raidersTurntableData, write each returned slot into
/// turntableList through AnalysisTurntable, and dispatch EV_RAIDERSTURNTABLE_* events for the UI.
/// ResLuckyBox and ResRefreshType read the sent request back from serverMsg.self instead of the
/// response body, and ResLuckyBox follows up with a new info request.
/// </summary>
public class MsgRaidersTurntable
{
    /// <summary>
    /// Backing field for Instance; it stays null until Instance is first read.
    /// </summary>
    protected static MsgRaidersTurntable _instance = null;
    /// <summary>
    /// 实例
    /// </summary>
    public static MsgRaidersTurntable Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgRaidersTurntable();
            }
            return _instance;
        }
    }
    /// <summary>
    /// 绑定回调
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("12677", ResTurntableInfo);
        JsClient.instance.AddEventListener("12679", ResTurn);
        // 12685 is bound to the ReqTurnTen overload that takes a ServerMessage; the parameterless
        // overload is the one that sends the request.
        JsClient.instance.AddEventListener("12685", ReqTurnTen);
        JsClient.instance.AddEventListener("12681", ResRefresh); 
        JsClient.instance.AddEventListener("15311", ResLuckyBox);
        JsClient.instance.AddEventListener("16341", ResRefreshType);
    }

    #region 转盘信息 12677
    /// <summary>
    /// 请求夺宝转盘信息
    /// </summary>
    public void ReqTurntableInfo()
    {
        Request12677 request = new Request12677();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        JsClient.instance.Request("12677", request);
    }
    /// <summary>
    /// 回应夺宝转盘信息
    /// </summary>
    public void ResTurntableInfo(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response12677 response = (Response12677)serverMsg.msgBody;
            ALDAREX.GameDataMgr.raidersTurntableData.freeTimes = (int)response.canFree;
            ALDAREX.GameDataMgr.raidersTurntableData.curLuckyValue = (int)response.lucky;
            ALDAREX.GameDataMgr.raidersTurntableData.allLuckyValue = (int)response.totalLucky;
            ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips = (int)response.haveNotTips;
            ALDAREX.GameDataMgr.raidersTurntableData.refreshType = (int)response.flushStatus;
            // Each returned item overwrites the turntableList slot at position - 1. Slots missing
            // from the response keep their old values.
            for (int i = 0; i < response.items.Length; i++)
            {
                AnalysisTurntable(response.items[i].id,
                                response.items[i].itemID,
                                response.items[i].itemNum,
                                response.items[i].position,
                                response.items[i].refreshTimes);
            }
            // Box states are copied by index only when the counts match. For example, 3 rewards
            // against 3 luckyValueBox entries updates all three, while 4 against 3 logs an error
            // and updates none.
            if (response.rewards.Length == ALDAREX.GameDataMgr.raidersTurntableData.luckyValueBox.Count)
            {
                for (int i = 0; i < response.rewards.Length; i++)
                {
                    ALDAREX.GameDataMgr.raidersTurntableData.luckyValueBox[i].state = (int)response.rewards[i].state;
                }
            }
            else
            {
                EDebug.LogError("转盘幸运值宝箱个数不同");
            }
            // Fired even when the box count check failed, after the slots have been updated.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_INFO"));
        }
    }
    #endregion

    #region 夺宝寻宝 12679
    /// <summary>
    /// 夺宝寻宝
    /// </summary>
    /// <param name="type">1单抽 10十连抽</param>
    public void ReqTurn(uint type)
    {
        Request12679 request = new Request12679();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        // isFree is 1 only when type is 0. ReqTurn(0) sends isFree 1 with type 0, while 1 or 10
        // sends isFree 0.
        request.isFree = (uint)(type == 0 ? 1 : 0);
        request.type = type;
        JsClient.instance.Request("12679", request);
    }
    /// <summary>
    /// 夺宝寻宝返回
    /// </summary>
    public void ResTurn(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response12679 response = (Response12679)serverMsg.msgBody;
            ALDAREX.GameDataMgr.raidersTurntableData.freeTimes = (int)response.canFree;
            ALDAREX.GameDataMgr.raidersTurntableData.curLuckyValue = (int)response.lucky;
            ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips = (int)response.haveNotTips;
            ALDAREX.GameDataMgr.raidersTurntableData.allLuckyValue = (int)response.totalLucky;
            for (int i = 0; i < response.items.Length; i++)
            {
                AnalysisTurntable(response.items[i].id,
                                  response.items[i].itemID,
                                  response.items[i].itemNum,
                                  response.items[i].position,
                                  response.items[i].refreshTimes);
            }

            // SetInnerIndex receives insideID as an int.
            ALDAREX.GameDataMgr.raidersTurntableData.SetInnerIndex((int)response.insideID);
            // outsidePosition is 1-based, so 3 becomes curTurntableIndex 2; a 0 would give -1.
            ALDAREX.GameDataMgr.raidersTurntableData.curTurntableIndex = (int)response.outsidePosition - 1;
            // Parallel arrays: rewardIds[i] and rewardNums[i] describe the same reward. Both
            // replace curRewardUnit's previous arrays.
            int[] rewardIds = new int[response.itemList.Length];
            int[] rewardNums = new int[response.itemList.Length];
            for (int i = 0; i < response.itemList.Length; i++)
            {
                rewardIds[i] = (int)response.itemList[i].itemID;
                rewardNums[i] = (int)response.itemList[i].itemNum;
            }
            ALDAREX.GameDataMgr.raidersTurntableData.curRewardUnit.ids = rewardIds;
            ALDAREX.GameDataMgr.raidersTurntableData.curRewardUnit.nums = rewardNums;
            // Listeners read curTurntableIndex and curRewardUnit, which are both set just above.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_TURNTABLE"));
        }
    }
    #endregion

    #region 夺宝寻宝十连抽 12685

    /// <summary>
    /// 请求十连抽
    /// </summary>
    public void ReqTurnTen()
    {
        // The ten-turn request carries only activityID; it has no type or isFree field.
        Request12685 request = new Request12685();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        JsClient.instance.Request("12685", request);
    }
    /// <summary>
    /// 夺宝寻宝十连抽返回
    /// </summary>
    public void ReqTurnTen(ServerMessage serverMsg)
    {
        // Handles the reply exactly as ResTurn does and fires the same
        // EV_RAIDERSTURNTABLE_TURNTABLE event.
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response12685 response = (Response12685)serverMsg.msgBody;
            ALDAREX.GameDataMgr.raidersTurntableData.freeTimes = (int)response.canFree;
            ALDAREX.GameDataMgr.raidersTurntableData.curLuckyValue = (int)response.lucky;
            ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips = (int)response.haveNotTips;
            ALDAREX.GameDataMgr.raidersTurntableData.allLuckyValue = (int)response.totalLucky;
            for (int i = 0; i < response.items.Length; i++)
            {
                AnalysisTurntable(response.items[i].id,
                                  response.items[i].itemID,
                                  response.items[i].itemNum,
                                  response.items[i].position,
                                  response.items[i].refreshTimes);
            }
            ALDAREX.GameDataMgr.raidersTurntableData.SetInnerIndex((int)response.insideID);
            ALDAREX.GameDataMgr.raidersTurntableData.curTurntableIndex = (int)response.outsidePosition - 1;
            int[] rewardIds = new int[response.itemList.Length];
            int[] rewardNums = new int[response.itemList.Length];
            for (int i = 0; i < response.itemList.Length; i++)
            {
                rewardIds[i] = (int)response.itemList[i].itemID;
                rewardNums[i] = (int)response.itemList[i].itemNum;
            }
            ALDAREX.GameDataMgr.raidersTurntableData.curRewardUnit.ids = rewardIds;
            ALDAREX.GameDataMgr.raidersTurntableData.curRewardUnit.nums = rewardNums;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_TURNTABLE"));
        }
    }
    /// <summary>
    /// 拆分转盘
    /// </summary>
    public void AnalysisTurntable(uint id, uint itemID, uint itemNum, uint position, uint refreshTimes)
    {
        // An id of 0 keeps the stored id. ResRefresh passes 0, so a refresh changes the item,
        // count and refreshTimes but not the slot id.
        if (id != 0)
        {
            // position is 1-based, so position 1 maps to turntableList[0]. The entry has to exist
            // already, because this only updates its fields.
            ALDAREX.GameDataMgr.raidersTurntableData.turntableList[(int)position - 1].id = id;
        }
        ALDAREX.GameDataMgr.raidersTurntableData.turntableList[(int)position - 1].itemID = itemID;
        ALDAREX.GameDataMgr.raidersTurntableData.turntableList[(int)position - 1].itemNum = itemNum;
        ALDAREX.GameDataMgr.raidersTurntableData.turntableList[(int)position - 1].position = position;
        ALDAREX.GameDataMgr.raidersTurntableData.turntableList[(int)position - 1].refreshTimes = refreshTimes;
    }
    #endregion

    #region 刷新 12681
    /// <summary>
    /// 请求刷新
    /// </summary>
    /// <param name="position">刷新所在位置</param>
    public void ReqRefresh(int position)
    {
        Request12681 request = new Request12681();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        request.position = (uint)position;
        // Sends the stored haveNotTips back to the server; ResRefresh then stores the value the
        // server returns.
        request.haveNotTips = (uint)ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips;
        JsClient.instance.Request("12681", request);
    }
    /// <summary>
    /// 刷新返回
    /// </summary>
    public void ResRefresh(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response12681 response = (Response12681)serverMsg.msgBody;
            // Only the one refreshed slot is rewritten; the counters and the other slots stay as
            // they were.
            AnalysisTurntable(0, response.itemID, response.itemNum, response.position, response.refreshTimes);
            ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips = (int)response.haveNotTips;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_REFRESH"));
        }
    }
    #endregion

    #region 幸运值宝箱 15311
    public void ReqLuckyBox(int rewardID)
    {
        Request15311 request = new Request15311();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        request.rewardID = (uint)rewardID;
        JsClient.instance.Request("15311", request);
    }

    public void ResLuckyBox(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            // The reward ID comes from the sent request (serverMsg.self), not from the response,
            // and is looked up in CfgMgr's turntable reward config.
            JSCTurntableRewardCfg cfg = CfgMgr.Instance.GetTurntableRewardCfg((int)((Request15311)serverMsg.self).rewardID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            // There are three fixed slots, and a slot is added only when its item id is positive.
            // For example, itemId1 5, itemId2 0 and itemId3 8 add two rewards.
            if (cfg.itemId1 > 0)
            {
                PropUnit unit = new PropUnit();
                unit.id = (uint)cfg.itemId1;
                unit.num = (uint)cfg.itemNum1;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            if (cfg.itemId2 > 0)
            {
                PropUnit unit = new PropUnit();
                unit.id = (uint)cfg.itemId2;
                unit.num = (uint)cfg.itemNum2;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            if (cfg.itemId3 > 0)
            {
                PropUnit unit = new PropUnit();
                unit.id = (uint)cfg.itemId3;
                unit.num = (uint)cfg.itemNum3;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            // The rewards face opens after the list is rebuilt. ReqTurntableInfo then fetches
            // fresh state, so the box states change only when the 12677 reply arrives.
            ALDAREX.FaceCenter.OpenRewardsFace();
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_INFO"));
            ReqTurntableInfo();
        }
    }
    #endregion

    #region 切换转盘刷新形式
    public void ReqRefreshType(uint type)
    {
        Request16341 request = new Request16341();
        request.activityID = ALDAREX.GameDataMgr.raidersTurntableData.activityID;
        // type is passed through unchanged as flushStatus.
        request.flushStatus = type;
        JsClient.instance.Request("16341", request);
    }

    public void ResRefreshType(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Request16341 request = (Request16341)serverMsg.self;
            // refreshType is read from the sent request's flushStatus; the response body is not
            // read.
            ALDAREX.GameDataMgr.raidersTurntableData.refreshType = (int)request.flushStatus;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RAIDERSTURNTABLE_REFRESH"));
        }
    }
    #endregion
}
