/*
 * Handles the guide-progress and role-naming messages. Init binds four server codes on JsClient.
 * The guide push fills guideData, the role-creation reply stores the player's name and raises
 * reporting events, and the rename-count reply updates playerData. Req methods only send; their
 * results arrive later in the matching handlers.
 */
using UnityEngine;
using CEvent;
using ZMG;

public class MsgGuide
{
    #region 单例
    protected static MsgGuide _instance = null;
    public static MsgGuide Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGuide();
            }
            return _instance;
        }
    }
    #endregion

    public void Init()
    {
        JsClient.instance.AddEventListener("10054", PushGuideList);
        JsClient.instance.AddEventListener("10055", ResSaveGuideID);
        JsClient.instance.AddEventListener("10051", ResCreatRole);
        JsClient.instance.AddEventListener("10059", ResRoleNameTimes);
    }

    /// <summary>
    /// Returns without any change when the push has no body or guideProgress is null. Otherwise the
    /// progress IDs are passed to InitGuideGroup.
    /// </summary>
    public void PushGuideList(ServerMessage serverMsg)
    {
        Push10054 push = (Push10054)serverMsg.msgBody;
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("推送的新手指引列表为空");
            return;
        }
        uint[] serverGuideList = push.guideProgress;
        if (serverGuideList == null)
        {
            return;
        }
        ALDAREX.GameDataMgr.guideData.InitGuideGroup(serverGuideList);
    }

    public void ReqSaveGuideID(uint guideID)
    {
        Request10055 req = new Request10055();
        req.guideID = guideID;
        JsClient.instance.Request("10055", req);
    }

    public void ResSaveGuideID(ServerMessage serverMsg)
    {
    }

    public void ReqCreatRole(string name)
    {
        Request10051 req = new Request10051();
        req.newRoleName = name;
        // A name whose CRC32 text equals this fixed value is refused on the client: an error float
        // text is shown and no request is sent.
        if (Util.GetCrc32(name)=="5d225cb1")
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, TOTEM_ERROR_TYPE.ERROR_TYPE_ONLY_ONE_MSG, "Illegal role name", "10191");
            return;
        }
        JsClient.instance.Request("10051", req);
    }

    /// <summary>
    /// On success, the name comes from the reply body when one is present and from the request kept
    /// in serverMsg.self otherwise, so the name is stored either way.
    /// </summary>
    public void ResCreatRole(ServerMessage serverMsg)
    {
        EDebug.Log("quick.serverMsg.code " + serverMsg.code);
        if (serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response10051 res = (Response10051)serverMsg.msgBody;
                ALDAREX.GameDataMgr.playerData.Name = res.newRoleName;
            }
            else
            {
                Request10051 req = (Request10051)serverMsg.self;
                ALDAREX.GameDataMgr.playerData.Name = req.newRoleName;
            }
            EDebug.Log("quick.ALDAREX.GameDataMgr.playerData.Level " + ALDAREX.GameDataMgr.playerData.Level);
            // The three reporting events go out only at level 1. CREATEROLE and ROLEENTERGAME send
            // the same 17 values in the same order. CREATEROLE turns ID, level, create time and
            // VIP level into strings and uses UI string 40, while ROLEENTERGAME keeps raw values
            // and uses UI string 38.
            if (ALDAREX.GameDataMgr.playerData.Level == 1)
            {
                ZEvent e = new ZEvent("CREATEROLE",
                    new object[]{
                        ALDAREX.GameDataMgr.playerData.ID.ToString(),
                        ALDAREX.GameDataMgr.playerData.Name,
                        ALDAREX.GameDataMgr.playerData.Level.ToString(),
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id,
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname,
                        ALDAREX.GameDataMgr.playerData.CreateRoleTime.ToString(),
                        "-1",//角色下次经验
                        ALDAREX.GameDataMgr.playerData.Balance,
                        ALDAREX.GameDataMgr.playerData.VipLevel.ToString(),
                        string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName) ? JSUtil.FormatUIString(41) : ALDAREX.GameDataMgr.playerData.UnionName,
                        JSUtil.FormatUIString(40, ALDAREX.GameDataMgr.playerData.Name),
                        ItemData.GOLD,
                        ALDAREX.GameDataMgr.playerData.Gold,
                        ALDAREX.GameDataMgr.playerData.Power,
                        ALDAREX.GameDataMgr.playerData.UnionID,
                        ALDAREX.GameDataMgr.buddyData.BuddyListToJson_360(),
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token,
                    });
                ZEventCenter.DispatchEvent(e);

                e = new ZEvent("ROLEENTERGAME",
                        new object[]{ 
                        ALDAREX.GameDataMgr.playerData.ID, 
                        ALDAREX.GameDataMgr.playerData.Name, 
                        ALDAREX.GameDataMgr.playerData.Level, 
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, 
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname, 
                        ALDAREX.GameDataMgr.playerData.CreateRoleTime, 
                        "-1",//角色下次经验
                        ALDAREX.GameDataMgr.playerData.Balance, 
                        ALDAREX.GameDataMgr.playerData.VipLevel, 
                        string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName) ? JSUtil.FormatUIString(41) : ALDAREX.GameDataMgr.playerData.UnionName, 
                        JSUtil.FormatUIString(38, ALDAREX.GameDataMgr.playerData.Name), 
                        ItemData.GOLD, 
                        ALDAREX.GameDataMgr.playerData.Gold, 
                        ALDAREX.GameDataMgr.playerData.Power, 
                        ALDAREX.GameDataMgr.playerData.UnionID,
                        ALDAREX.GameDataMgr.buddyData.BuddyListToJson_360(),
                        ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token,
                        });
                ZEventCenter.DispatchEvent(e);
                // TLOG_ROLE_PROPERTY receives seven values, all converted to strings.
                e = new ZEvent("TLOG_ROLE_PROPERTY", new string[]{ALDAREX.GameDataMgr.playerData.Level.ToString(), ALDAREX.GameDataMgr.playerData.Name, ALDAREX.GameDataMgr.playerData.Power.ToString(), ALDAREX.GameDataMgr.playerData.CreditGoldNum.ToString(), ALDAREX.GameDataMgr.playerData.Gold.ToString(),
                    ALDAREX.GameDataMgr.playerData.Copper.ToString(),ALDAREX.GameDataMgr.playerData.VipLevel.ToString()});
                ZEventCenter.DispatchEvent(e);
            }
            // This event fires on every successful reply at any level, while a non-zero code
            // raises nothing.
            ZEvent ev = new ZEvent("EV_CHANGE_ROLE_NAME_OK");
            ZEventCenter.DispatchEvent(ev);
            return;
        }
    }

    /// <summary>
    /// 请求可换昵称次数
    /// </summary>
    public void ReqRoleNameTimes()
    {
        Request10059 req = new Request10059();
        JsClient.instance.Request("10059", req);
    }

    /// <summary>
    /// 当可用的昵称次数变化
    /// </summary>
    public void ResRoleNameTimes(ServerMessage serverMsg)
    {
        // On success, the server's remaining rename count replaces roleNameTimes before the event
        // fires. Replies with a non-zero code are ignored.
        if (serverMsg.code == 0)
        {
            Response10059 msg = (Response10059)serverMsg.msgBody;
            ALDAREX.GameDataMgr.playerData.roleNameTimes = msg.setRoleNameTimes;
            ZEvent ev = new ZEvent("EV_CHANGE_ROLE_NAME_TIMES");
            ZEventCenter.DispatchEvent(ev);
        }
    }
}
