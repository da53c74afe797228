/*
 * Exchanges item messages with the server: the Req methods send item use, box opening and exchange
 * requests, and the Res handlers apply the replies and pushes to the shared prop data in
 * GameDataMgr, then dispatch ZEvents. Init must run first, since it binds each handler to the same
 * key its request is sent under. Reward display follows one sequence: fill the rewards list, then
 * call AutoOpenRewardsFace. ReqExchange and ResExchange share the isExchangeChip flag in prop
 * data; the request sets it and the reply reads it, then clears it.
 */
using CEvent;

public class MsgProp
{
    protected static MsgProp _instance;
    /// <summary>
    /// Lazily creates the shared instance on first access.
    /// </summary>
    public static MsgProp Instance
    {
        get
        {
            if (_instance == null)
                _instance = new MsgProp();
            return _instance;
        }
    }

    /// <summary>
    /// Each key matches the string its Req method passes to JsClient.Request, so a reply reaches
    /// the handler for its own request.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10005", ResUsingProp);
        JsClient.instance.AddEventListener("10006", ResPushProp);
        JsClient.instance.AddEventListener("10019", ResUsingBox);
        JsClient.instance.AddEventListener("10029", ResExchange);
    }

    #region 道具的使用
    //请求道具使用
    public void ReqUsingProp(uint id, uint num)
    {
        Request10005 request = new Request10005();
        request.itemID = id;
        request.num = num;
        JsClient.instance.Request("10005", request);
    }

    //返回道具的使用
    public void ResUsingProp(ServerMessage serverMsg)
    {
        // Only code 0 counts as success. The item ID and count are read from the original request
        // echoed back in serverMsg.self, not from a response body.
        if (serverMsg.code == 0)
        {
            Request10005 self = (Request10005)serverMsg.self;
            ZEventCenter.DispatchEvent(new ZEvent("USING_DAIZI", self.itemID, self.num));
        }
    }
    #endregion
    #region 道具的推送
    //接收道具的推送
    public void ResPushProp(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("返回的道具为空");
            return;
        }
        // Each pushed entry sets the stored count rather than adding to it. For example, holding 5
        // of an item and receiving num 3 leaves 3.
        Push10006 msg = (Push10006)serverMsg.msgBody;
        Push10006.Item[] items = msg.items;
        for (int i = 0; i < items.Length; i++)
        {
            AnalysisProp(items[i].itemID, items[i].num);
        }
        // USING_PROP fires once, on the message marked last, not once per pushed batch.
        if (serverMsg.isLast)
        {
            ZEventCenter.DispatchEvent(new ZEvent("USING_PROP"));
        }

        // Red-hint refreshes are deferred through the timer manager with a delay value of 2 rather
        // than run on every push.
        ALDAREX.JSActionTimerMgr.AddActionTimer("MsgProp.ResPushProp", UpdateNotify, 2);
    }

    private void UpdateNotify()
    {
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_prop_chip_com, ALDAREX.GameDataMgr.propData.isPropRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_CommonFree, ALDAREX.GameDataMgr.cardData.CommonFreeRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_CommonTenFree, ALDAREX.GameDataMgr.cardData.CommonTenFreeRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_EliteFree, ALDAREX.GameDataMgr.cardData.EliteFreeRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Card_EliteTenFree, ALDAREX.GameDataMgr.cardData.EliteTenFreeRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Equip_Upgrade, ALDAREX.GameDataMgr.equipUpgradeData.isRedPoint());
    }

    /// <summary>
    /// Writes an absolute count, creating a new unit when the ID is not yet held.
    /// </summary>
    private void AnalysisProp(uint id, uint num)
    {
        bool isHave = ALDAREX.GameDataMgr.propData.IsHavePropUnit(id);
        if (isHave)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnit(id);
            unit.num = num;
        }
        else
        {
            PropUnit unit = new PropUnit();
            unit.id = id;
            unit.num = num;
            ALDAREX.GameDataMgr.propData.AddPropUnitInList(unit);
        }
    }
    #endregion
    #region 请求使用宝箱
    public void ReqUsingBox(uint id, uint num, object[] arr = null)
    {
        Request10019 request = new Request10019();
        request.itemID = id;
        request.num = num;
        if (arr != null)
        {
            request.optParams = new Request10019.Opt();
            request.optParams.selects = arr;
        }
        // Runs before the request is sent, so the cached hero list reflects the state before the
        // box is opened.
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        JsClient.instance.Request("10019", request);
    }
    //返回使用宝箱后的奖励
    public void ResUsingBox(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("宝箱奖励为空");
            return;
        }
        Response10019 msg = (Response10019)serverMsg.msgBody;

        // The list is cleared even when itemList is null. In that case REWARDS_PROP still fires,
        // but with an empty list and without opening the rewards face.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        if (msg != null && msg.itemList != null)
        {
            for (int i = 0; i < msg.itemList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = msg.itemList[i].itemID;
                unit.num = msg.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            ALDAREX.FaceCenter.AutoOpenRewardsFace();
        }

        ZEventCenter.DispatchEvent(new ZEvent("REWARDS_PROP"));
    }
    #endregion
    #region 请求碎片兑换道具
    public void ReqExchange(uint id, uint num = 1, uint way = 0, bool isExchangeChip = false)
    {
        // Kept in shared prop data so ResExchange can read it. ResExchange clears it after both
        // success and failure.
        ALDAREX.GameDataMgr.propData.isExchangeChip = isExchangeChip;
        Request10029 request = new Request10029();
        request.exchangeID = id;
        request.exchangeNum = num;
        request.way = way;
        JsClient.instance.Request("10029", request);
    }
    //返回道具兑换
    public void ResExchange(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10029 msg = (Response10029)serverMsg.msgBody;

            Request10029 self = (Request10029)serverMsg.self;

            // msg.num is the amount received from the exchange and is reused below for the reward
            // entries.
            ALDAREX.GameDataMgr.propData.curPropNum = (int)msg.num;
            
            ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_COMPOSE", (int)self.exchangeID, (int)self.exchangeNum));
            ZEventCenter.DispatchEvent(new ZEvent("GOD_EQUIP_EXCHANGE", (int)self.exchangeID, (int)self.exchangeNum));

            JSCExchangeCfg cfg = CfgMgr.Instance.GetExchangeCfg((int)self.exchangeID);
            // For items whose config type is 42, the rewards list is rebuilt with a single unit
            // carrying msg.num, and both the face and REWARDS_PROP are triggered.
            if (CfgMgr.Instance.GetItemCfg(cfg.itemID).type == 42)
            {
                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                PropUnit unit = new PropUnit();
                unit.num = msg.num;
                unit.id = (uint)cfg.itemID;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);

                ALDAREX.FaceCenter.AutoOpenRewardsFace();
                ZEventCenter.DispatchEvent(new ZEvent("REWARDS_PROP"));
            }

            //展示刚刚兑换完的道具
            if (ALDAREX.GameDataMgr.propData.isExchangeChip)
            {
                JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(cfg.itemID);
                // Type 6 items are added as msg.num separate units of 1, so num 3 gives three
                // entries. Other types add one entry with the full count. This block does not
                // clear the list first, so it appends to whatever the list already holds.
                if (itemCfg.type == 6)//道具
                {
                    for (int i = 0; i < msg.num; i++)
                    {
                        PropUnit unit = new PropUnit();
                        unit.id = (uint)cfg.itemID;
                        unit.num = 1;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                    }
                }
                else
                {
                    PropUnit unit = new PropUnit();
                    unit.id = (uint)cfg.itemID;
                    unit.num = msg.num;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                }
                ALDAREX.FaceCenter.AutoOpenRewardsFace();
            }
        }
        else
        {
            // On failure EV_ROB_COMPOSE is dispatched without the exchange ID or count.
            ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_COMPOSE"));
        }
        ALDAREX.GameDataMgr.propData.isExchangeChip = false;
    }

    #endregion
}
