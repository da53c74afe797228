/*
 * Handles five server exchanges: 16441, 10087, 10971, 15019 and 15021. Each one is sent by a Req
 * method and answered by the handler that Init registers for it. The handlers write their results
 * into shared GameDataMgr stores (propData's rewards list, quickSweepData, cardData and
 * arenaInterServiceData), then either open UI faces directly or dispatch ZEvents. The handlers
 * that clear propData's rewards list before refilling it leave only the latest response's items
 * there. Instance is created the first time it is read.
 */
using CEvent;

public class MsgQuickSweep
{
    /// <summary>
    /// Backing field for Instance; it is null until Instance is first read.
    /// </summary>
    protected static MsgQuickSweep _instance = null;

    /// <summary>
    /// 实例
    /// </summary>
    public static MsgQuickSweep Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgQuickSweep();
            }
            return _instance;
        }
    }

    public void Init()
    {
        //极限副本-快速扫荡
        JsClient.instance.AddEventListener("16441", ResGveSweep);
        //无尽试炼-快速扫荡
        JsClient.instance.AddEventListener("10087", ResEndlessSweep);
        //铭刻精英奖励
        JsClient.instance.AddEventListener("10971", ResTaskMingGe);
        //竞技场快扫
        JsClient.instance.AddEventListener("15019", ResCheckArena);
        //竞技场购买次数
        JsClient.instance.AddEventListener("15021", ResBuyTimes);
    }

    /// <summary>
    /// 请求当前层数信息
    /// </summary>
    /// <param name="type">0：剧情副本 1：冒险副本</param>
    /// <param name="difficulty">难度[1 普通/2 精英]</param>
    public void ReqCurLayerInfo(int type, int difficulty)
    {
        Request16441 request = new Request16441();
        request.type = (uint)type;
        // Both ints are cast to uint unchecked, so a negative value wraps; for example, -1 becomes
        // 4294967295.
        request.degree = (uint)difficulty;
        JsClient.instance.Request("16441", request);
    }

    public void ResGveSweep(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // A successful response with a null body returns without touching any data or faces.
            var respone = (Response16441)serverMsg.msgBody;
            if (respone == null)
            {
                return;
            }
            //刷新数据
            Response16441.ItemList[] rewards = respone.itemList;

            //获取奖励
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            // An empty itemList still clears the rewards list and then opens the rewards face with
            // no entries.
            for (int i = 0; i < rewards.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = rewards[i].itemID;
                unit.num = rewards[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            // The rewards list is filled before OpenRewardsFace runs. The selection face then
            // closes, and the tween face starts in QuickSweep mode.
            ALDAREX.FaceCenter.OpenRewardsFace();
            ALDAREX.FaceCenter.CloseQuickSweepGveSelFace();
            ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.QuickSweep);
        }
    }

    public void ReqEndlessSweep()
    {
        Request10087 request = new Request10087();
        // customIDs comes from GetEndlessID, which returns a fixed set of six IDs and does not
        // read any player data.
        request.customIDs = GetEndlessID();
        JsClient.instance.Request("10087", request);
    }

    public void ResEndlessSweep(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            var response = (Response10087)serverMsg.msgBody;
            if (response == null)
            {
                return;
            }
            for (int i = 0; i < response.list.Length; i++)
            {
                // Entries are appended without clearing endlessList first, so repeated responses
                // accumulate.
                ALDAREX.GameDataMgr.quickSweepData.endlessList.Add(response.list[i]);
            }
        }
    }

    #region 铭刻精英
    public void ReqTaskMingGe()
    {
        Request10971 request = new Request10971();
        JsClient.instance.Request("10971", request);
    }

    public void ResTaskMingGe(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10971 response = (Response10971)serverMsg.msgBody;
            Response10971.Item[] items = response.itemList;
            // prayInvevit is taken from runeGetOneTimes before OneList is rebuilt.
            ALDAREX.GameDataMgr.cardData.prayInvevit = response.runeGetOneTimes;

            ALDAREX.GameDataMgr.cardData.OneList.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = items[i].itemID;
                unit.num = items[i].itemNum;
                ALDAREX.GameDataMgr.cardData.OneList.Add(unit);
            }
            // Once OneList is filled, another request goes out through MsgMingGe.Instance.ReqqiFu,
            // and then EV_CARD_ONECARD fires.
            MsgMingGe.Instance.ReqqiFu();
            ZEventCenter.DispatchEvent(new ZEvent("EV_CARD_ONECARD"));
        }
    }

    #endregion

    #region 竞技场快扫
    public void ReqCheckArena()
    {
        Request15019 request = new Request15019();
        JsClient.instance.Request("15019", request);
    }

    public void ResCheckArena(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15019 response = (Response15019)serverMsg.msgBody;
            if (response == null)
            {
                EDebug.LogError("ServerMessage is null : 15019");
            }
            // The rewards list is cleared before rewardStr is formatted and items are added.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            //更新快扫奖励
            ALDAREX.GameDataMgr.propData.rewardStr = JSUtil.FormatUIString(600520, response.winNum, response.addArenaHonor, response.score);
            //更新竞技场快扫信息
            ALDAREX.GameDataMgr.quickSweepData.arenaSweepInfo = response.target;

            // items may be null; in that case the rewards list stays empty after the clear above.
            Response15019.Item[] items = response.items;
            if (items != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    PropUnit unit = new PropUnit();
                    unit.id = items[i].itemID;
                    unit.num = items[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                }
            }
            ZEventCenter.DispatchEvent(new ZEvent("QS_ARENA_UPDATE"));
        }
        else
        {
            // On a failed 15019 reply, QS_ARENA_UPDATE_BUTTON is sent instead of QS_ARENA_UPDATE.
            ZEventCenter.DispatchEvent(new ZEvent("QS_ARENA_UPDATE_BUTTON"));
        }
    }

    public void ReqBuyTimes()
    {
        Request15021 request = new Request15021();
        JsClient.instance.Request("15021", request);
    }

    public void ResBuyTimes(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15021 response = (Response15021)serverMsg.msgBody;
            if (response == null)
            {
                EDebug.LogError("ServerMessage is null : 15021");
            }
            ALDAREX.GameDataMgr.arenaInterServiceData.buyTimes = response.buyTimes;
        }
        // Dispatched whether the code is 0 or not.
        ZEventCenter.DispatchEvent(new ZEvent("QS_ARENA_UPDATE_15021"));
    }
    #endregion

    /// <summary>
    /// Builds a new object[] of six boxed ints on each call.
    /// </summary>
    private object[] GetEndlessID()
    {
        
        int id1 = 407;//诗芙诺的假面一次选了0,1,2
        int id2 = 507;//改装后的能量炮
        int id3 = 427;
        int id4 = 437;
        int id5 = 454;
        int id6 = 453;
        object[] obj = { id1, id2, id3, id4, id5, id6 };

        return obj;
    }
}
