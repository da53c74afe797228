/*
 * Client side of the rob feature: each Req method builds a numbered request and sends it through
 * JsClient, and the Res handler wired in Init copies the reply into ALDAREX.GameDataMgr.robData
 * and dispatches a ZEvent for listeners. Init must run before replies arrive, because handlers are
 * bound only there. Entering the raid is split in two: SetReqRobFubenEnterData stores the item and
 * victim IDs in private fields, ReqRobFubenEnter sends them later, and ResRobFubenEnter echoes the
 * stored victim ID in its event. A PlayerPrefs flag keyed by player ID marks unread logs: push
 * 11052 sets it to 1 and ResRobLog clears it to 0.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class MsgRob
{
    protected static MsgRob _instance;

    public static MsgRob Instance
    {
        get
        {
            // Created on first read of Instance; creating it does not call Init, so callers must
            // register handlers separately.
            if (null == _instance) _instance = new MsgRob();
            return _instance;
        }
    }

    // 注册事件
    public void Init()
    {
        // Each request code below gets its reply on the same code; 11052 has no matching request
        // here and arrives as a server push.
        JsClient.instance.AddEventListener("11051", ResRobOtherList);
        JsClient.instance.AddEventListener("11053", ResRobotGet);
        JsClient.instance.AddEventListener("11055", ResRobFubenEnter);
        JsClient.instance.AddEventListener("11057", ResRobFubenGet);
        JsClient.instance.AddEventListener("11059", ResRobNonWarUse);
        JsClient.instance.AddEventListener("11061", ResRobLog);
        JsClient.instance.AddEventListener("11063", ResRobBuyNonWar);
        JsClient.instance.AddEventListener("11052", Push_11052);
    }

    // 抢夺日志推送
    public void Push_11052(ServerMessage serverMsg)
    {
        Push11052 args = (Push11052)serverMsg.msgBody;
        // The key is the player ID followed by "RobLogNew", so each player on the device has a
        // separate flag, e.g. player 1001 uses "1001RobLogNew".
        PlayerPrefs.SetInt(ALDAREX.GameDataMgr.playerData.ID + "RobLogNew", 1);
        // Replaces the whole log list rather than appending, so the pushed list becomes the
        // complete log shown to listeners.
        ALDAREX.GameDataMgr.robData.logList = new RobData.Log[args.logList.Length];
        for(int i=0; i< args.logList.Length; i++)
        {
            ALDAREX.GameDataMgr.robData.logList[i] = new RobData.Log();
            ALDAREX.GameDataMgr.robData.logList[i].itemID = args.logList[i].itemID;
            ALDAREX.GameDataMgr.robData.logList[i].robberID = args.logList[i].robberID;
            ALDAREX.GameDataMgr.robData.logList[i].robberName = args.logList[i].robberName;
            ALDAREX.GameDataMgr.robData.logList[i].time = args.logList[i].time;
        }
        // Listeners read robData.logList after this event; the push carries no payload of its own.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_LOG_PUSH"));
    }

    // 请求碎片对应的其他玩家列表
    public void ReqRobOtherList(uint id)
    {
        Request11051 args = new Request11051();
        args.itemID = id;
        JsClient.instance.Request("11051", args);
    }

    // 请求碎片对应的其他玩家列表
    public void ResRobOtherList(ServerMessage serverMsg)
    {
        Response11051 args = (Response11051)serverMsg.msgBody;
        // On any error code nothing is changed and no event fires, so the previous role and robot
        // lists stay visible.
        if (serverMsg.code == (int)ErrorCode.EC_OK)
        {
            // Reset to null first so a reply without roles cannot leave stale entries; listeners
            // must accept a null array.
            ALDAREX.GameDataMgr.robData.role = null;
            if (args.role != null)
            {
                ALDAREX.GameDataMgr.robData.role = new RobData.Role[args.role.Length];
                for (int i = 0; i < ALDAREX.GameDataMgr.robData.role.Length; i++)
                {
                    ALDAREX.GameDataMgr.robData.role[i] = new RobData.Role();
                    ALDAREX.GameDataMgr.robData.role[i].roleID = args.role[i].roleID;
                    ALDAREX.GameDataMgr.robData.role[i].roleLv = args.role[i].roleLv;
                    ALDAREX.GameDataMgr.robData.role[i].roleName = args.role[i].roleName;
                    // Heroes are copied field by field into fresh RobData objects, so robData does
                    // not hold the message objects.
                    ALDAREX.GameDataMgr.robData.role[i].heroList = new RobData.RoleHero[args.role[i].heroList.Length];
                    for (int j = 0; j < ALDAREX.GameDataMgr.robData.role[i].heroList.Length; j++)
                    {
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j] = new RobData.RoleHero();
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j].evolveLevel = args.role[i].heroList[j].evolveLevel;
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j].heroID = args.role[i].heroList[j].heroID;
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j].level = args.role[i].heroList[j].level;
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j].starLevel = args.role[i].heroList[j].starLevel;
                        ALDAREX.GameDataMgr.robData.role[i].heroList[j].location = args.role[i].heroList[j].location;
                    }
                }
            }
            // Robot IDs follow the same reset-then-copy rule as roles.
            ALDAREX.GameDataMgr.robData.robot = null;
            if (args.robot != null)
            {
                ALDAREX.GameDataMgr.robData.robot = new uint[args.robot.Length];
                for (int i = 0; i < ALDAREX.GameDataMgr.robData.robot.Length; i++)
                {
                    ALDAREX.GameDataMgr.robData.robot[i] = args.robot[i];
                }
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_REQUST_OTHER"));
        }
    }

    // 请求抢夺碎片
    public void ReqRobotGet(uint id, uint isGuide = 0)
    {
        Request11053 args = new Request11053();
        args.itemID = id;
        // isGuide defaults to 0 when the caller omits it.
        args.isGuide = isGuide;
        JsClient.instance.Request("11053", args);
    }

    // 请求抢夺碎片
    public void ResRobotGet(ServerMessage serverMsg)
    {
        // Because failures return here, EV_ROB_ONEKEY is only dispatched with EC_OK as its
        // argument.
        if (serverMsg.code != (int)ErrorCode.EC_OK)
            return;
        Response11053 args = (Response11053)serverMsg.msgBody;
        if (args != null)
        {
            // The item ID comes from the request object carried in serverMsg.self, not from the
            // reply body.
            ALDAREX.GameDataMgr.robData.CurdebrisId = ((Request11053)serverMsg.self).itemID;
            ALDAREX.GameDataMgr.robData.copper = args.copper;
            ALDAREX.GameDataMgr.robData.exp = args.exp;
            // Chip and item list are nulled before copying so only this reply's rewards remain.
            ALDAREX.GameDataMgr.robData.chip = null;
            if (args.chip != null)
            {
                ALDAREX.GameDataMgr.robData.chip = new RobData.Item();
                ALDAREX.GameDataMgr.robData.chip.itemID = args.chip.itemID;
                ALDAREX.GameDataMgr.robData.chip.itemNum = args.chip.itemNum;
            }
            ALDAREX.GameDataMgr.robData.itemList = null;
            if (args.itemList != null)
            {
                ALDAREX.GameDataMgr.robData.itemList = new RobData.Item[args.itemList.Length];
                for (int i = 0; i < ALDAREX.GameDataMgr.robData.itemList.Length; i++)
                {
                    ALDAREX.GameDataMgr.robData.itemList[i] = new RobData.Item();
                    ALDAREX.GameDataMgr.robData.itemList[i].itemID = args.itemList[i].itemID;
                    ALDAREX.GameDataMgr.robData.itemList[i].itemNum = args.itemList[i].itemNum;
                }
            }
        }
        // Also fires when the body is null, in which case robData is left unchanged.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_ONEKEY", serverMsg.code));
    }

    // 请求抢夺碎片 不需要野怪数据，则进入时只保存数据不请求，在此处请求直接进入
    public void SetReqRobFubenEnterData(uint itemID, uint victimID)
    {
        // Only stores the values; no request is sent until ReqRobFubenEnter is called.
        this.itemID = itemID;
        this.roleId = victimID;
    }

    /// <summary>
    /// These keep their last values across calls and start at 0, so ReqRobFubenEnter without a
    /// prior Set sends item 0 and victim 0.
    /// </summary>
    private uint roleId;
    private uint itemID;

    // 请求进入抢夺副本
    public void ReqRobFubenEnter()
    {
        Request11055 args = new Request11055();
        args.itemID = itemID;
        args.victimID = roleId;
        JsClient.instance.Request("11055", args);
    }

    // 请求进入抢夺副本
    public void ResRobFubenEnter(ServerMessage serverMsg)
    {
        Response11055 args = (Response11055)serverMsg.msgBody;
        // The event carries the reply code and the stored roleId, so calling
        // SetReqRobFubenEnterData again before the reply changes the ID listeners receive.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_FUBEN_ENTER", serverMsg.code, roleId));
    }

    // 请求抢夺副本结束
    public void ReqRobFubenGet(uint isWin)
    {
        Request11057 args = new Request11057();
        args.isWin = isWin;
        JsClient.instance.Request("11057", args);
    }

    // 请求抢夺副本结束
    public void ResRobFubenGet(ServerMessage serverMsg)
    {
        Response11057 args = (Response11057)serverMsg.msgBody;
        // A new ResultItem replaces the old one even when the body is null; chip and itemList stay
        // at the new object's defaults unless the reply supplies them.
        ALDAREX.GameDataMgr.robData.resultItem = new RobData.ResultItem();
        if (args != null)
        {            
            ALDAREX.GameDataMgr.robData.resultItem.copper = args.copper;
            ALDAREX.GameDataMgr.robData.resultItem.exp = args.exp;
      
            if (args.chip != null)
            {
                ALDAREX.GameDataMgr.robData.resultItem.chip = new RobData.Item();
                ALDAREX.GameDataMgr.robData.resultItem.chip.itemID = args.chip.itemID;
                ALDAREX.GameDataMgr.robData.resultItem.chip.itemNum = args.chip.itemNum;
            }
            if (args.itemList != null)
            {
                ALDAREX.GameDataMgr.robData.resultItem.itemList = new RobData.Item[args.itemList.Length];
                for (int i = 0; i < ALDAREX.GameDataMgr.robData.resultItem.itemList.Length; i++)
                {
                    ALDAREX.GameDataMgr.robData.resultItem.itemList[i] = new RobData.Item();
                    ALDAREX.GameDataMgr.robData.resultItem.itemList[i].itemID = args.itemList[i].itemID;
                    ALDAREX.GameDataMgr.robData.resultItem.itemList[i].itemNum = args.itemList[i].itemNum;
                }
            }
            // Fires only when a body exists; the reply code is not consulted.
            ZEventCenter.DispatchEvent(new ZEvent("FightWinData_ROB"));
        }
    }

    // 请求使用非战斗时间道具
    public void ReqRobNonWarUse(uint usetype)
    {
        Request11059 args = new Request11059();
        args.type = usetype;
        JsClient.instance.Request("11059", args);
    }

    // 请求使用非战斗时间道具
    public void ResRobNonWarUse(ServerMessage serverMsg)
    {
        // Fires with "Use" whatever the reply code, which distinguishes it from ResRobBuyNonWar
        // dispatching the same event name without an argument.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_NONWAR_USE", "Use"));
    }

    // 请求抢夺日志
    public void ReqRobLog()
    {
        Request11061 args = new Request11061();
        JsClient.instance.Request("11061", args);
    }

    // 请求抢夺日志
    public void ResRobLog(ServerMessage serverMsg)
    {
        // Cleared before the body is read, so even an empty reply marks the logs as read.
        PlayerPrefs.SetInt(ALDAREX.GameDataMgr.playerData.ID + "RobLogNew", 0);
        Response11061 args = (Response11061)serverMsg.msgBody;
        // When the reply has no list, the previous logList is kept.
        if (args!=null && args.logList != null)
        {
            ALDAREX.GameDataMgr.robData.logList = new RobData.Log[args.logList.Length];
            for (int i = 0; i < args.logList.Length; i++)
            {
                ALDAREX.GameDataMgr.robData.logList[i] = new RobData.Log();
                ALDAREX.GameDataMgr.robData.logList[i].itemID = args.logList[i].itemID;
                ALDAREX.GameDataMgr.robData.logList[i].robberID = args.logList[i].robberID;
                ALDAREX.GameDataMgr.robData.logList[i].robberName = args.logList[i].robberName;
                ALDAREX.GameDataMgr.robData.logList[i].time = args.logList[i].time;
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_LOG_ENTER"));
    }

    public void ReqRobBuyNonWar(uint type)
    {
        Request11063 args = new Request11063();
        args.type = type;
        JsClient.instance.Request("11063", args);
    }

    public void ResRobBuyNonWar(ServerMessage serverMsg)
    {
        if (serverMsg.code == (int)ErrorCode.EC_OK)
        {
            // The floating message appears only on success, while the event below fires either
            // way.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDFRIEND, 0, new object[] { JSUtil.FormatUIString(6055) });
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_NONWAR_USE"));
    }
}
