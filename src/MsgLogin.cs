/*
 * Runs the client's login handshake and then applies the player-state messages the server sends
 * afterwards. Init binds numbered JsClient message codes to handlers. A successful login reply
 * (10001) starts a chain in which each reply sends the next request: 10003, then 10071, then
 * 10083, then the hero-online request. ResInitPlayer also arms a one-shot MSG_REQUEST_END listener
 * that ends in scene loading. The 10002 full-snapshot push and the 10004 single-key push write
 * into ALDAREX.GameDataMgr data objects and dispatch ZEvents. Error paths log out, show float text
 * or dialogs, or redo SDK login through TokenRunOut and ReLogin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CEvent;
using DRARIRO;
using ZMG;

public partial class MsgLogin {

    /// <summary>
    /// Created on first read of Instance. Chained steps call Instance.ReqX, so every request in the
    /// login chain goes through this one shared object.
    /// </summary>
    protected static MsgLogin _instance;
    public static MsgLogin Instance { get { if (_instance == null) { _instance = new MsgLogin(); } return _instance; } }
    /// <summary>
    /// ReqLogin puts this value at the front of the colon-joined deviceInfo.extra string. Because
    /// it starts non-empty, the parsing log in ReqLogin fires unless something sets it to null or
    /// empty.
    /// </summary>
    public string channel_adid_data = "unknown:unknown:unknown"; //渠道id：广告id：科學渠道

	/// <summary>
	/// One-shot guard for CheckChatGroup. It is true at construction and reset by Init, and the
	/// first CheckChatGroup call clears it. Later 10002 pushes in the same session therefore skip
	/// the group check.
	/// </summary>
	bool IsFristCheckGroup =true;

    /// <summary>
    /// Each request code is bound to the handler of the same code, e.g. ReqLogin sends 10001 and
    /// ResLogin receives it. 10002, 10004, 10018, 20000 and 10824 have no request here and are
    /// handled as server pushes. Init must run before the first request, or replies arrive with no
    /// listener.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10001", ResLogin);
        JsClient.instance.AddEventListener("10002", ResPushPlayer);
        JsClient.instance.AddEventListener("10004", ResPustMessage);
        JsClient.instance.AddEventListener("10003", ResInitPlayer);
        JsClient.instance.AddEventListener("10053", ResChangeIcon);

        JsClient.instance.AddEventListener("10018", PushCheckPointCount);

        JsClient.instance.AddEventListener("10071", ResInitGame);
        JsClient.instance.AddEventListener("10083", ResInitGame02);
        JsClient.instance.AddEventListener("10073", ResInitPVP);
        JsClient.instance.AddEventListener("10075", ResInitMail);
        JsClient.instance.AddEventListener("10077", ResInitChat);
		JsClient.instance.AddEventListener("10079", ResInitSociety);

        //注销
        JsClient.instance.AddEventListener("20000", PushGetOutGame);
        JsClient.instance.AddEventListener("10824", PushGameDurcation);

        // Resets the group-check guard so a new session checks chat groups once more.
        IsFristCheckGroup = true;
    }

    public void ReqChangeIcon(string newRoleIcon)
    {
        // ResChangeIcon reads newRoleIcon back from serverMsg.self, so the local icon changes only
        // after the server accepts the request.
        Request10053 request = new Request10053();
        request.newRoleIcon = newRoleIcon;
        JsClient.instance.Request("10053", request);
    }

    public void ResChangeIcon(ServerMessage serverMsg)
    {
        // On any nonzero code the icon stays as it was and no event is sent.
        if (serverMsg.code == 0)
        {
            Request10053 request = (Request10053)serverMsg.self;
            ALDAREX.GameDataMgr.playerData.Icon = request.newRoleIcon;

            CEvent.ZEvent evn = new CEvent.ZEvent("EV_PLAYER_CHANGEICON_OK");
            CEvent.ZEventCenter.DispatchEvent(evn);
        }
    }

    public void ReqLogin(string token, uint id, uint userType, string checkId)
    {
        // A positive VersionMgr.userType replaces the caller's value. Example: caller passes 2 and
        // VersionMgr.userType is 5, so 5 is sent; if VersionMgr.userType is 0, the 2 is kept.
        userType = VersionMgr.Instance.userType > 0 ? (uint)VersionMgr.Instance.userType : userType;

        //IOS热更
        if (VersionMgr.enabled)
        {
            // sdkinfo is split on '|' and the first segment that contains the marker supplies
            // checkId, with the marker text removed. Example: "a|welvetixAddRyType_7|b" gives
            // checkId "7". If no segment matches, the caller's checkId is kept.
            string[] arr = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].Contains("welvetixAddRyType_"))
                {
                    checkId = arr[i].Replace("welvetixAddRyType_", "");
                    break;
                }
            }
        }
        // Logging only; the value itself is used further down when extra is built.
        if (!string.IsNullOrEmpty(channel_adid_data))
        {
            EDebug.Log("channel_adid_data parsing");
            EDebug.Log("ReqLogin-------------channel_adid_data:" + channel_adid_data);
        }

        EDebug.Log(EString.EFormat("游戏登录:{0}\t{1}\t{2}", id, userType, checkId));

        Request10001 request = new Request10001();
        request.token = token;
        request.uid = id;
        request.userType = userType;
        request.version = Application.version;
        request.checkID = checkId;
        // Reads the currently selected server unit, so a server must already be chosen in
        // loginData before login is requested.
        request.serverID = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id;
        request.deviceInfo = new Request10001.DeviceInfo();
        request.deviceInfo.deviceid = PluginsSdkMgr.Instance.Game_getDeviceId();
        request.deviceInfo.cch_id = VersionMgr.Instance.cch_id;
        request.deviceInfo.md_id = VersionMgr.Instance.md_id;
        request.deviceInfo.extra = channel_adid_data;
        request.deviceInfo.idfa = PluginsSdkMgr.Instance.Kochava_getDeviceId();
        request.deviceInfo.android_id = PluginsSdkMgr.Instance.Kochava_getAndroidId();
        // extra is a positional, colon-joined record: channel_adid_data, the literal "unknown",
        // the AppsFlyer key, the Adjust key, the AppsFlyer UID, the Adjust adid, the GPS adid, the
        // literal "GB" and the application identifier. With the default channel_adid_data it
        // begins "unknown:unknown:unknown:unknown:". Any field added or removed shifts every later
        // position.
        request.deviceInfo.extra = channel_adid_data + ":unknown:" + PluginsSdkMgr.Instance.AppsFlyer_getKey() + ":" + PluginsSdkMgr.Instance.Adjust_getKey() + ":" + PluginsSdkMgr.Instance.AppsFlyer_getUID() + ":"
            + PluginsSdkMgr.Instance.Adjust_getAdid() + ":" + PluginsSdkMgr.Instance.Getgps_adid() + ":GB:" + Application.identifier;

        EDebug.Log(request.deviceInfo.extra);
        EDebug.Log("gameLoginMsg:" + PluginsSdkMgr.Instance.Kochava_getDeviceId() + "------" + PluginsSdkMgr.Instance.Kochava_getAndroidId());
        // Only string.Empty is skipped, so a null key passes this check and is assigned as it is.
        if (VersionMgr.Instance.kochavaKey != string.Empty)
        {
            request.kochavaKey = VersionMgr.Instance.kochavaKey;
        }
        if (VersionMgr.Instance.kochavaGUID != string.Empty)
        {
            request.kochavaGUID = VersionMgr.Instance.kochavaGUID;
        }

        // Android sends "0". iPhone and every other platform, the editor included, send "1".
        if (Application.platform == RuntimePlatform.Android)
        {
            request.deviceType = "0";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            request.deviceType = "1";
        }
        else
        {
            request.deviceType = "1";
        }

        request.deviceInfo.idfa = "unknown";
        request.deviceInfo.idfv = "unknown";
        // Goes out through DoRequest, unlike ReqChangeIcon, which uses Request. The reply comes
        // back to ResLogin through the 10001 listener.
        JsClient.instance.DoRequest("10001", request);
    }

    public void ResLogin(ServerMessage serverMsg)
    {
        // Logs the result code on every reply, success or failure, before branching.
        EDebug.Log(EString.EFormat("登录状态{0}", serverMsg.code));

        if (serverMsg.code == (int)(ErrorCode.eSucess))
        {
			// Sends the SDK open ID, tclient, server id and server display name to TLOG_INIT
			// listeners. All of them are read from the current server unit's SDK login data.
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("TLOG_INIT",ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.cchOpenID ,ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.tclient,ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id.ToString(),ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname.ToString()));
            // Continues the chain; ResInitPlayer handles the 10003 reply.
            Instance.ReqInitPlayer(337);
        }
        else
        {
            switch (serverMsg.code)
            {
                // Server-closed, not-yet-open and maintenance replies all disconnect first and
                // then show their own UI text.
                case ((int)ErrorCode.eResLoginServerClose):    //服务器已经关闭
                    JsClient.instance.Logout();
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC,0, JSUtil.FormatUIString(30010));                               
                    break;

                case ((int)ErrorCode.eResLoginServerOpenTime):    //服务器开服时间还没到
                    JsClient.instance.Logout();
                     
                    // Without a start time a general message is shown; otherwise the date parts
                    // are put into string 30011.
                    if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.startTime))
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC,0, JSUtil.FormatUIString(30012));  
                    }
                    else
                    {
                        // startTime must split on '-' into at least five parts, because indexes 0
                        // through 4 are read. A shorter value throws IndexOutOfRangeException
                        // here.
                        string[] strArray = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.startTime.Split('-');
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC, 0, JSUtil.FormatUIString(30011, strArray[0], strArray[1], strArray[2], strArray[3], strArray[4])); 
                    }

                    break;

                case ((int)ErrorCode.eResLoginServerMaintenance):    //服务器维护中
                    JsClient.instance.Logout();
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC,0, JSUtil.FormatUIString(40621));
                    break;
                case ((int)ErrorCode.ReqLoginAccountCertCheckClosed):    //实名认证系统维护中
                    // Both certification codes act only when certification is enabled. Otherwise
                    // the client stays connected, and only isLoging is reset below.
                    if (ALDAREX.JSSDKMgr.isOpenCertification)
                    {
                        JsClient.instance.Logout();
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC, 0, JSUtil.FormatUIString(500349));
                    }
                    break;
                case ((int)ErrorCode.ReqLoginAccountCertCheckIncorrect):    //实名认证验证参数错误
                    if (ALDAREX.JSSDKMgr.isOpenCertification)
                    {
                        JsClient.instance.Logout();
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MOREWARDC, 0, JSUtil.FormatUIString(500336));                        
                    }                       
                    break;
                default:
                    // When the player pressed login, Unity's SendMessage asks the SDK object to
                    // run OnLogoutSuccess with "ingame". DontRequireReceiver means nothing happens
                    // if no such method exists. Otherwise the account is logged out and the
                    // callback marks an auto re-login and reopens the SDK login UI.
                    if (PluginsSdkMgr.IsLoginClick)
                        PluginsSdkMgr.Instance.SendMessage("OnLogoutSuccess", "ingame", SendMessageOptions.DontRequireReceiver);//重新登录
                    else
                        Logout(() =>
                        {
                            EDebug.Log("被踢下线注销");
                            Login.isLogout = true;
                            Login.isAutoLogin = true;
                            JsClient.instance.Logout();
                            PluginsSdkMgr.Instance.OpenUserLogin();
                        });//被踢下线注销
                    // Logged as an error for every unmatched code, whichever branch ran above.
                    Debug.LogError(EString.EFormat("登录状态{0}", serverMsg.code));
					break;
            }

            // Reached for every failure code, so another login attempt can start. The success
            // branch leaves isLoging as it was.
            Login.isLoging = false;
        }
    }

    public void TokenRunOut()
    {
        EDebug.Log("登录token 失效--------------");
        // The listener is added before login starts, so a success event raised during the call is
        // still received. ReLogin removes it again on its first run, so one token expiry leads to
        // at most one re-login.
        ZEventCenter.AddEventListener("SDKLOGINSUCCESS", ReLogin);
        if (VersionMgr.Instance.isSdkLogin)
            PluginsSdkMgr.Instance.ReqSDKHttpLogin();   //who认证
        else
            ALDAREX.JSSDKMgr.ReqHttpLogin("", "123456");
    }

    private void ReLogin(ZEvent ev)
    {
        // Removed before the result is checked, so a failed refresh leaves no listener behind.
        // Another TokenRunOut call is needed to try again.
        ZEventCenter.RemoveEventListener("SDKLOGINSUCCESS", ReLogin);

        string content = ev.arg.ToString();
        // ev.arg holds the main account's HTTPData JSON. Only code 0 continues; any other code
        // ends the re-login silently.
        SDKData.HTTPData data = JSON.parse<SDKData.HTTPData>(content);
        if (data.code == 0)
        {
            ALDAREX.GameDataMgr.loginData.SDKLoginSuccess(data);
            if (ev.arg1 != null)
            {
                string[] splits = new string[] { "-fgf-" };
                // arg1 and arg2 are parallel lists joined by "-fgf-". Example: arg1 "A-fgf-B" and
                // arg2 "x-fgf-y" store (A, x, 1) and (B, y, 2). When arg1 is present, arg2 must
                // also be present and split into at least as many parts.
                string[] contentsNew = ev.arg1.ToString().Split(splits, System.StringSplitOptions.None);
                string[] idsNew = ev.arg2.ToString().Split(splits, System.StringSplitOptions.None);
                for (int i = 0; i < contentsNew.Length; i++)
                {
                    SDKData.HTTPData dataNew = JSON.parse<SDKData.HTTPData>(contentsNew[i]);
                    ALDAREX.GameDataMgr.loginData.SDKLoginSuccessNew(dataNew, idsNew[i], i + 1);
                }
            }
            // Sends userType 3 for SDK login and 2 otherwise. ReqLogin may still replace it with a
            // positive VersionMgr.userType.
            if (VersionMgr.Instance.isSdkLogin)
                ReqLogin(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token, (uint)(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.uid), 3, PluginsSdkMgr.DeviceID);
            else
                ReqLogin(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token, (uint)(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.uid), 2, PluginsSdkMgr.DeviceID);
        }
    }

    //初始化玩家数据
    public void ReqInitPlayer(uint uid)
    {
        // The reply is handled by ResInitPlayer through the 10003 listener.
        Request10003 request = new Request10003();
        request.uid = uid;

        JsClient.instance.DoRequest("10003", request);
    }

    //初始化玩家数据回调
    public void ResInitPlayer(ServerMessage serverMsg)
    {     
        // A positive code counts as failure, and zero or negative as success. On failure the
        // client disconnects and, 0.2 s later, the login screen's server connection starts again.
        // The delay lets Logout finish first.
        if (serverMsg.code > 0)
        {
            Response10003 msg = (Response10003)serverMsg.msgBody;
            JsClient.instance.Logout();

            BehaviourUtil.JSDelayCall(0.2f,()=>
            { //直接登录报错,显示原界面
                ALDAREX.FaceCenter.loginMdt.StartServerConnection();
            });
                       
            return;
        }
        else
        {
            // mergeServerTime is updated only when a body came with the reply; otherwise TimeMgr
            // keeps its old value.
            if (serverMsg.hasMsgbody)
            {
                Response10003 msg = (Response10003)serverMsg.msgBody;
                TimeMgr.mergeServerTime = msg.mergeServerTime;
            }

            // Armed on every successful 10003 reply. ResloadScene removes itself when it fires, so
            // each reply leads to exactly one scene-load check.
            ZEventCenter.AddEventListener("MSG_REQUEST_END", this.ResloadScene);
            ALDAREX.MsgRequestMgr.Reste();

            // The 10071 reply arrives at ResInitGame, which sends 10083; its reply, in turn,
            // reaches ResInitGame02.
            Instance.ReqInitGame();//服务器返回数据
        }
    }

    public bool ReqInitGame()
    {
        Request10071 request = new Request10071();
        JsClient.instance.DoRequest("10071", request);
        // Always returns true; the reply does not affect the result.
        return true;
    }

    public void ResInitGame(ServerMessage serverMsg)
    {
        // Ignores the reply's code and body and moves on to the next step.
        Instance.ReqInitGame02();
    }

    public void ReqInitGame02()
    {
        Request10083 request = new Request10083();
        JsClient.instance.DoRequest("10083", request);
    }

    public void ResInitGame02(ServerMessage serverMsg)
    {
        // Last step of the login chain in this class; requests hero online state with true.
        MsgHero.Instance.ReqHeroOnline(true);

    }

    /// <summary>
    /// These four requests send empty bodies and always return true. Their registered handlers
    /// below take no action on the reply.
    /// </summary>
    public bool ReqInitPVP()
    {
        Request10073 request = new Request10073();
        JsClient.instance.DoRequest("10073", request);
        return true;
    }

    public void ResInitPVP(ServerMessage serverMsg)
    {
    }

    public bool ReqInitMail()
    {
        Request10075 request = new Request10075();
        JsClient.instance.DoRequest("10075", request);
        return true;
    }

    public void ResInitMail(ServerMessage serverMsg)
    {
    }

    public bool ReqInitChat()
    {
        Request10077 request = new Request10077();
        JsClient.instance.DoRequest("10077", request);
        return true;
    }

    public void ResInitChat(ServerMessage serverMsg)
    {
    }

    public bool ReqInitSociety()
    {
        Request10079 request = new Request10079();
        JsClient.instance.DoRequest("10079", request);
        return true;
    }

    public void ResInitSociety(ServerMessage serverMsg)
    {
    }

    //玩家信息推送10002
    public void ResPushPlayer(ServerMessage serverMsg)
    {
        // Applies a full player snapshot. Many fields are copied straight across, and events fire
        // only where a value changed or a level-up is detected.
        Push10002 push = (Push10002)serverMsg.msgBody;
        ALDAREX.GameDataMgr.playerData.ID = push.roleID;
        ALDAREX.GameDataMgr.playerData.Name = push.name;
        ALDAREX.GameDataMgr.playerData.Copper = push.copper;
        ALDAREX.GameDataMgr.playerData.TrigramNote = push.trigramNote;
        ALDAREX.GameDataMgr.playerData.SnatchProtect = push.snatchProtect;
        ALDAREX.GameDataMgr.playerData.Gold = push.gold;
        ALDAREX.GameDataMgr.playerData.Icon = push.icon;
        ALDAREX.GameDataMgr.playerData.CreateRoleTime = push.createTime;
        ALDAREX.GameDataMgr.playerData.Salary = push.fightSalary;
        ALDAREX.GameDataMgr.playerData.Country = (COUNTRY)push.fightNation;
        ALDAREX.GameDataMgr.playerData.Office = (OFFICE_NAME)push.fightOfficeType;
        ALDAREX.GameDataMgr.playerData.isAddVipProp = push.ByVipItem != 0;
        ALDAREX.GameDataMgr.playerData.CreditGoldNum = push.creditGoldNum;
        ALDAREX.GameDataMgr.playerData.RechargeCount = push.creditTimes;
        ALDAREX.GameDataMgr.playerData.Prosperity = push.prosperity;
        ALDAREX.GameDataMgr.playerData.Head = push.head;
        ALDAREX.GameDataMgr.playerData.Frame = push.headFrame;
        ALDAREX.GameDataMgr.playerData.HeaddEbris = push.iconSystemPieces;
        ALDAREX.GameDataMgr.vipData.rechargeCount = push.doubleGoldRecord;
        ALDAREX.GameDataMgr.playerData.isFirstLogin = push.isFirstLogin == 1;

        // Server time, time zone and server start time are set before the level check. Listeners
        // reached from the level-up events therefore already see the new clock.
        TimeMgr.SetServerTime(push.roleLoginTime);
        // The pushed offset is negated before it is stored.
        JSUtil.SetTimeZoneOffset(-push.timezoneOffset);
		TimeMgr.SetServerStarTime(push.serverStartTime); 
        uint orgLv = push.lv;
        bool isUpPlayer = false;
        // LastLv and LastJingLi must be captured here, before Level and Jingli are overwritten
        // below, or they would hold the new values.
        ALDAREX.GameDataMgr.playerData.LastLv = ALDAREX.GameDataMgr.playerData.Level;
        ALDAREX.GameDataMgr.playerData.LastJingLi = ALDAREX.GameDataMgr.playerData.Jingli;

        // A level-up needs the old level to be above 0. Example: Level 10 and push lv 11 fire the
        // events; Level 0 and lv 5 (the first snapshot) do not.
        if (orgLv > ALDAREX.GameDataMgr.playerData.Level && ALDAREX.GameDataMgr.playerData.Level > 0)
        {
            isUpPlayer = true;
        }
        // Level is stored before UndateLevelUp runs, so ROLEUPGRADE reports the new level.
        ALDAREX.GameDataMgr.playerData.Level = push.lv;
        if (isUpPlayer)
        {
            UndateLevelUp();
            ALDAREX.GameDataMgr.playerData.IsUpLv = true;
            // Despite its name, orgLv holds push.lv, so UPGRADE_LV carries the new level.
            ZEvent evnt = new ZEvent("UPGRADE_LV", (int)orgLv);
            CEvent.ZEventCenter.DispatchEvent(evnt);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_UPLEVL"));
            if (SceneMgr.checkPoint.bigType == -1 && !ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening)
            {
                ALDAREX.FaceCenter.OpenZhanDuiShengJi();
            }
        }
        ALDAREX.GameDataMgr.playerData.Tili = push.energy;
        ALDAREX.GameDataMgr.playerData.Jingli = push.vigour;
        ALDAREX.GameDataMgr.playerData.PetResolve = push.petElites;
        ALDAREX.GameDataMgr.playerData.Exp = push.exp;
        ALDAREX.GameDataMgr.playerData.Power = push.power;
        ALDAREX.GameDataMgr.playerData.SkillPoint = push.skillPoint;
        ALDAREX.GameDataMgr.playerData.Activeness = push.activeness;
        ALDAREX.GameDataMgr.playerData.UnionID = push.unionID;
        ALDAREX.GameDataMgr.playerData.UnionName = push.unionName;
        ALDAREX.GameDataMgr.playerData.unionChatId = push.unionChatId;
		ALDAREX.GameDataMgr.playerData.campChatId = push.campChatId;
		ALDAREX.GameDataMgr.playerData.worldChatId = push.worldChatId;
		ALDAREX.GameDataMgr.playerData.serverChatId = push.worldChatId;
		Debug.Log("===========worldChatId:"+push.worldChatId+"     campChatId:"+push.campChatId+"      unionChatId:"+push.unionChatId);
        // If the voice/chat plugin is already logged in, groups are checked now. Otherwise
        // CheckChatGroup waits for the XunFei_CheckGroup event. After the first check, later calls
        // return at once because of IsFristCheckGroup.
        if (PluginsSdkMgr.xunfeiPlugin != null)
        {
            Debug.Log("===========PluginsSdkMgr.Instance.xunfeiPlugin.IsLoginSuccess:" + PluginsSdkMgr.xunfeiPlugin.IsLoginSuccess.ToString());
            if (PluginsSdkMgr.xunfeiPlugin.IsLoginSuccess)
            {                
                CheckChatGroup(null);
                // Sent on every snapshot in which the player has a union but no union chat id,
                // whatever happened to the group check.
                if (ALDAREX.GameDataMgr.playerData.UnionID > 0 && string.IsNullOrEmpty (ALDAREX.GameDataMgr.playerData.unionChatId))//有公会又没公会群id的。
                {
                    MsgShiLi.Instance.Req12179();
                }
            }
            else
            {
                CEvent.ZEventCenter.AddEventListener("XunFei_CheckGroup", CheckChatGroup);
            }
        }
        ALDAREX.GameDataMgr.playerData.Contribute = push.contribute;
        ALDAREX.GameDataMgr.shiLiData.scienceContributeValue = push.contributeCoin;
        ALDAREX.GameDataMgr.playerData.Feat = push.feat;
        ALDAREX.GameDataMgr.playerData.Honor = push.arenaHonor;
        ALDAREX.GameDataMgr.playerData.receiveFriendGift = push.receiveFriendGift;
        ALDAREX.GameDataMgr.playerData.HeavenElites = push.heavenElites;

        // The old VIP level is read before the overwrite so that a change can be detected.
        uint vipLevBefore = ALDAREX.GameDataMgr.playerData.VipLevel;

        if (push.vipLv != vipLevBefore)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_QIANDAO_UPDATAVIP"));
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDARA"));
        }

        ALDAREX.GameDataMgr.playerData.VipLevel = push.vipLv;
        // Fires on every snapshot, after VipLevel is stored, even when the level did not change.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_SETVIPLV"));
        Push10002.Fighting[] fightings = push.fightingList;
        // Builds the lineup from fightingList and sorts it by location in ascending order.
        // Example: locations 3, 1, 2 become 1, 2, 3. The comparer returns 1, 0 or -1.
        List<PlayerData.FightingPos> arr_fight = new List<PlayerData.FightingPos>();  //防守

        for (int i = 0; i < fightings.Length; i++)
        {
            PlayerData.FightingPos fightingPos = new PlayerData.FightingPos();
            fightingPos.location = fightings[i].location;
            fightingPos.heroID = fightings[i].heroID;
            arr_fight.Add(fightingPos);
        }

		arr_fight.Sort((PlayerData.FightingPos f1, PlayerData.FightingPos f2) =>{return f1.location > f2.location ? 1 : f1.location == f2.location ? 0 : -1;} );

        // Each chat counter raises EV_LIAOTIAN_XIAOXITUISONG only when it changed, so one snapshot
        // can raise it twice.
        if (ALDAREX.GameDataMgr.liaoTianData.lastFreeNum != push.dailyChatCount)
        {
            ALDAREX.GameDataMgr.liaoTianData.lastFreeNum = (int)push.dailyChatCount;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
        }
        if (ALDAREX.GameDataMgr.liaoTianData.crossLastFreeNum != push.dailyPVPChatCount)
        {
            ALDAREX.GameDataMgr.liaoTianData.crossLastFreeNum = (int)push.dailyPVPChatCount;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
        }
        ALDAREX.GameDataMgr.playerData.Fighting = arr_fight.ToArray();

        ALDAREX.GameDataMgr.robData.SetOverTime(push.snatchProtect);
        ALDAREX.GameDataMgr.playerData.TotemEssence = push.totemEssence;
        // Union building levels are taken from the push only while the player is in a union.
        if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
            ALDAREX.GameDataMgr.shiLiData.PushUnionBuildLevel(push);

        // Dispatched with no arguments. The 10004 handler adds "10004" and the changed key, so
        // listeners can tell the two sources apart.
        ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_INFO"));
    }

	void CheckChatGroup(ZEvent ev)
	{
		// Only the first call after Init does any work.
		if (!IsFristCheckGroup)
			return;
		IsFristCheckGroup = false;
            string groups = "";
        // Each non-empty id is added as "id_n;", where n is 1 for world, 2 for union, 3 for camp
        // and 4 for server. Example: world "w" and camp "c" only give "w_1;c_3;".
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.worldChatId))
        {
            groups+= ALDAREX.GameDataMgr.playerData.worldChatId+"_1;";
        }
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.unionChatId))
        {
            groups += ALDAREX.GameDataMgr.playerData.unionChatId + "_2;";
        }
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.campChatId))
        {
            groups += ALDAREX.GameDataMgr.playerData.campChatId + "_3;";
		}
		if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.serverChatId))
		{
            groups += ALDAREX.GameDataMgr.playerData.serverChatId + "_4;";
		}
		if (!string.IsNullOrEmpty(groups)) {
			// Removes the trailing ';', so the example above is sent as "w_1;c_3".
			groups = groups.Remove(groups.Length-1);
			if (PluginsSdkMgr.xunfeiPlugin != null) {
				PluginsSdkMgr.xunfeiPlugin.CheckGroups (groups);
			}
		}

		// At most one missing group is requested: world (0) first, and camp (1) only when the
		// world id exists.
		if (string.IsNullOrEmpty (ALDAREX.GameDataMgr.playerData.worldChatId))
			MsgLiaoTian.Instance.ReqGetGroup11173 (0);
		else if (string.IsNullOrEmpty (ALDAREX.GameDataMgr.playerData.campChatId))
			MsgLiaoTian.Instance.ReqGetGroup11173 (1);
		

		// Unsubscribes so that a later XunFei_CheckGroup event does not run this again.
		CEvent.ZEventCenter.RemoveEventListener("XunFei_CheckGroup", CheckChatGroup);
	}

    private void ResloadScene(CEvent.ZEvent ev)
    {
        // Removed first, so this runs once per armed subscription.
        ZEventCenter.RemoveEventListener("MSG_REQUEST_END", this.ResloadScene);
        
        // The role events are skipped only when the name still equals the id as text and the level
        // is 1 or lower. Example: ID 1234, Name "1234", Level 1 skips them; Name "Ann" or Level 2
        // sends them.
        if (ALDAREX.GameDataMgr.playerData.ID.ToString() != ALDAREX.GameDataMgr.playerData.Name || ALDAREX.GameDataMgr.playerData.Level > 1)
        {
            ZEventCenter.DispatchEvent(new ZEvent("ROLEENTERGAME"
                , ALDAREX.GameDataMgr.playerData.ID, ALDAREX.GameDataMgr.playerData.Name, ALDAREX.GameDataMgr.playerData.Level, ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id
                , ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname, ALDAREX.GameDataMgr.playerData.CreateRoleTime, "-1", ALDAREX.GameDataMgr.playerData.Balance, ALDAREX.GameDataMgr.playerData.VipLevel
                , string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName) ? JSUtil.FormatUIString(41) : ALDAREX.GameDataMgr.playerData.UnionName, JSUtil.FormatUIString(38, ALDAREX.GameDataMgr.playerData.Name)
                , ItemData.GOLD, ALDAREX.GameDataMgr.playerData.Gold, ALDAREX.GameDataMgr.playerData.Power, ALDAREX.GameDataMgr.playerData.UnionID
                , ALDAREX.GameDataMgr.buddyData.BuddyListToJson_360(), ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token));

            ZEventCenter.DispatchEvent(new ZEvent("TLOG_ROLE_PROPERTY", ALDAREX.GameDataMgr.playerData.Level.ToString()
                , ALDAREX.GameDataMgr.playerData.Name, ALDAREX.GameDataMgr.playerData.Power.ToString()
                , ALDAREX.GameDataMgr.playerData.CreditGoldNum.ToString(), ALDAREX.GameDataMgr.playerData.Gold.ToString(), ALDAREX.GameDataMgr.playerData.Copper.ToString(), ALDAREX.GameDataMgr.playerData.VipLevel.ToString()));
        }

        // On a reconnect only the loading spinner is closed; CheckLoadScene runs only on a fresh
        // login.
        if (ALDAREX.LoadingWhirlMgr.IsReMsgConnection)
        {
            ALDAREX.FaceCenter.CloseLoadingWhirlFace();   //IOS重进游戏需关闭菊花界面
        }
        else
            CheckLoadScene(null);
    }

    /// <summary>
    /// 初始化完毕, 加载场景
    /// </summary>
    /// <param name="ev"></param>
    private void CheckLoadScene(CEvent.ZEvent ev)
    {
        // Clears the global lock and then calls SubAssetJSMgr.CheckDown.
        GlobalGOMgr.ClearLock();
        ALDAREX.SubAssetJSMgr.CheckDown();  //访问检测
    }

    public void ResloadScene()
    {
        ALDAREX.FaceCenter.OpenLoadingFace();
        // Loads scene 100 when guide group 999999 is active or the level is above 1. Otherwise the
        // player enters checkpoint 3. The loading face is opened first in both cases.
        if (ALDAREX.GameDataMgr.guideData.IsActivedGuideGroup(999999) || ALDAREX.GameDataMgr.playerData.Level > 1)
        {
            SceneMgr.LoadScene(100);
        }
        else
        {
            ALDAREX.GameDataMgr.levelData.EnterCheckPoint(3);
        }
    }

    //增量变化的推送10004
    public void ResPustMessage(ServerMessage serverMsg)
    {
        // Each push carries one key and value. Unknown keys are only logged, and EV_PLAYER_INFO is
        // dispatched in every case, after the switch.
        Push10004 msg = (Push10004)serverMsg.msgBody;

        switch (msg.key)
        {
            case "uid": ALDAREX.GameDataMgr.playerData.ID = msg.value; break;
            case "copper": ALDAREX.GameDataMgr.playerData.Copper = msg.value; break;
            case "trigramNote": ALDAREX.GameDataMgr.playerData.TrigramNote = msg.value; break;
            case "snatchProtect":
                int timeout = (int)msg.value;
                ALDAREX.GameDataMgr.playerData.SnatchProtect = (uint)timeout;
                ALDAREX.GameDataMgr.robData.SetOverTime((uint)timeout);
                break;
            case "gold":
                // A drop in gold asks for fresh LJXF_NEW activity data when such an activity
                // exists (id not 0). Example: 500 to 300 sends the request; 300 to 500 does not.
                if (ALDAREX.GameDataMgr.playerData.Gold > msg.value)
                {
                    int acID = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LJXF_NEW);
                    if (acID != 0)
                    {
                        MsgActivity.Instance.ReqLJXFData12903(acID);
                    }
                }
                ALDAREX.GameDataMgr.playerData.Gold = msg.value;
                break;
            case "creditGoldNum":
                // Fires before the new value is stored, so listeners still read the old total. The
                // flag is true only when the previous total was 0.
                if (msg.value > ALDAREX.GameDataMgr.playerData.CreditGoldNum)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_VIP_000001", ALDAREX.GameDataMgr.playerData.CreditGoldNum == 0));//更新VIP信息                    
                }
                ALDAREX.GameDataMgr.playerData.isAddVipProp = msg.ByVipItem != 0;
                ALDAREX.GameDataMgr.playerData.CreditGoldNum = msg.value;
                break;
            case "energy": ALDAREX.GameDataMgr.playerData.Tili = msg.value; break;
            case "vigour": ALDAREX.GameDataMgr.playerData.Jingli = msg.value; break;
            case "lv":
                bool isUpPlayer = false;
                uint orgLv = msg.value;
                ALDAREX.GameDataMgr.playerData.LastLv = ALDAREX.GameDataMgr.playerData.Level;
                ALDAREX.GameDataMgr.playerData.LastJingLi = ALDAREX.GameDataMgr.playerData.Jingli;
                // Unlike the 10002 snapshot, this check has no Level > 0 condition, so a rise from
                // 0 also counts as a level-up.
                if (orgLv > ALDAREX.GameDataMgr.playerData.Level)
                {
                    isUpPlayer = true;
                }
                ALDAREX.GameDataMgr.playerData.Level = msg.value;
                if (isUpPlayer)
                {
                    UndateLevelUp();
                    ALDAREX.GameDataMgr.playerData.IsUpLv = true;
                    ZEvent evnt = new ZEvent("UPGRADE_LV", (int)orgLv);
                    CEvent.ZEventCenter.DispatchEvent(evnt);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_UPLEVL"));
                    if (SceneMgr.checkPoint.bigType == -1 && !ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening)
                    {
                        ALDAREX.FaceCenter.OpenZhanDuiShengJi();
                    }
                }
                // Runs on every lv push, not only on a level-up.
                ALDAREX.GameDataMgr.exploreLandData.ChangeMaxAction((int)msg.value);
                break;
            case "feat": ALDAREX.GameDataMgr.playerData.Feat = msg.value; break;
            case "power":
                int oldPower = (int)ALDAREX.GameDataMgr.playerData.Power;
                int newPower = (int)msg.value;
                // The power float text shows only when all of these hold: the change is not
                // hidden, server time is past HBConnectTime, power changed, the current scene is
                // checkpoint 100's scene, and neither TeamFace nor EquipInfoFace is open.
                if (!ALDAREX.LoadingWhirlMgr.powerChangeHide                    
                    && (TimeMgr.serverTime>ALDAREX.GameDataMgr.handBookData.HBConnectTime)
                    && Mathf.Abs(newPower - oldPower) > 0
                    && SceneMgr.curSceneName == CfgMgr.Instance.GetCheckpointCfg(100).sceneName
                    && !ALDAREX.UIMgr.isOpenFace(PanelID.TeamFace)
                    && !ALDAREX.UIMgr.isOpenFace(PanelID.EquipInfoFace))
                {
                    // Receives the old power, still stored, and the new value; Power is updated
                    // only after this.
                    FloatTextMgr.FloatText((FLOAT_TEXT_ID)25, -390, (int)ALDAREX.GameDataMgr.playerData.Power, (int)msg.value);
                }

                ALDAREX.GameDataMgr.playerData.Power = msg.value;
                break;
            case "skillPoint": ALDAREX.GameDataMgr.playerData.SkillPoint = msg.value; break;
            case "activeness": ALDAREX.GameDataMgr.playerData.Activeness = msg.value; break;
            case "unionID": ALDAREX.GameDataMgr.playerData.UnionID = msg.value; break;
            case "contribute": ALDAREX.GameDataMgr.playerData.Contribute = msg.value; break;
            case "contributeCoin": ALDAREX.GameDataMgr.shiLiData.scienceContributeValue = msg.value; break;
            case "receiveFriendGift": ALDAREX.GameDataMgr.playerData.receiveFriendGift = msg.value; break;
            case "arenaHonor": ALDAREX.GameDataMgr.playerData.Honor = msg.value; break;
            case "vipLv":
                uint vipLevBefore = ALDAREX.GameDataMgr.playerData.VipLevel;
                // Same pattern as the snapshot: the two change events fire only when the level
                // differs, and EV_VIP_SETVIPLV always fires.
                if (msg.value != vipLevBefore)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_QIANDAO_UPDATAVIP"));
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDARA"));
                }
                ALDAREX.GameDataMgr.playerData.VipLevel = msg.value;
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_SETVIPLV"));
                break;
            case "fightSalary": ALDAREX.GameDataMgr.playerData.Salary = msg.value; break;
            case "fightNation": ALDAREX.GameDataMgr.playerData.Country = (COUNTRY)(int)msg.value; break;
            case "fightOfficeType":
                ALDAREX.GameDataMgr.playerData.Office = (OFFICE_NAME)(int)msg.value;
                // The office name is derived from the Country already stored, so an earlier
                // fightNation push decides which name is sent.
                ZEventCenter.DispatchEvent(new ZEvent("TLOG_HONOR", ((int)ALDAREX.GameDataMgr.playerData.Office).ToString(), FightForData.GetOfficeName(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office)));
                break;
            case "petElites": ALDAREX.GameDataMgr.playerData.PetResolve = msg.value; break;
            case "heavenElites": ALDAREX.GameDataMgr.playerData.HeavenElites = msg.value; break;
            // Raises the chat-count event only when the value changed, as the 10002 handler does.
            case "dailyChatCount":
                {
                    if (ALDAREX.GameDataMgr.liaoTianData.lastFreeNum != (int)msg.value)
                    {
                        ALDAREX.GameDataMgr.liaoTianData.lastFreeNum = (int)msg.value;
                        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                    }
                    break;
                }
            case "dailyPVPChatCount":
                {
                    if (ALDAREX.GameDataMgr.liaoTianData.crossLastFreeNum != (int)msg.value)
                    {
                        ALDAREX.GameDataMgr.liaoTianData.crossLastFreeNum = (int)msg.value;
                        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                    }
                    break;
                }
            case "totemEssence": ALDAREX.GameDataMgr.playerData.TotemEssence = msg.value; break;
            case "prosperity": ALDAREX.GameDataMgr.playerData.Prosperity = msg.value; break;
            case "iconSystemPieces": ALDAREX.GameDataMgr.playerData.HeaddEbris = msg.value; break;
            case "headFrame": ALDAREX.GameDataMgr.playerData.Frame = msg.value; break;
            case "head": ALDAREX.GameDataMgr.playerData.Head = msg.value; break;
            default: EDebug.Log(EString.EFormat("客户端还未接入{0}字段", msg.value)); break;
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_INFO", "10004", msg.key));
    }

    private void UndateLevelUp()
    {
        // Called after Level is stored, so every field reflects the new level. Level and create
        // time are sent as strings here, whereas ROLEENTERGAME sends them as they are.
        ZEventCenter.DispatchEvent(new ZEvent("ROLEUPGRADE", ALDAREX.GameDataMgr.playerData.ID.ToString(), ALDAREX.GameDataMgr.playerData.Name
            , ALDAREX.GameDataMgr.playerData.Level.ToString(), ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname
            , ALDAREX.GameDataMgr.playerData.CreateRoleTime.ToString(), "-1"
            , ALDAREX.GameDataMgr.playerData.Balance, ALDAREX.GameDataMgr.playerData.VipLevel.ToString()
            , string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName) ? JSUtil.FormatUIString(41) : ALDAREX.GameDataMgr.playerData.UnionName
            , JSUtil.FormatUIString(39, ALDAREX.GameDataMgr.playerData.Name), ItemData.GOLD, ALDAREX.GameDataMgr.playerData.Gold, ALDAREX.GameDataMgr.playerData.Power, ALDAREX.GameDataMgr.playerData.UnionID
            , ALDAREX.GameDataMgr.buddyData.BuddyListToJson_360(), ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token));
        // Refreshes the NT_RushLevel notification from the DJLB activity's red-point state.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_RushLevel, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DJLB), 0);
    }

    private void OnLevelUp(CEvent.ZEvent ev)
    {
        // Its only action is to unsubscribe itself from PLAYER_UP.
        ZEventCenter.RemoveEventListener("PLAYER_UP", OnLevelUp);        
    }

    //挑战副本次数
    public void PushCheckPointCount(ServerMessage serMessage)
    {
        Push10018 push = (Push10018)serMessage.msgBody;

        // Records are applied in the order received; unknown keys produce a warning and are
        // skipped.
        for (int i = 0; i < push.records.Length; i++)
        {
            switch (push.records[i].key)
            {
                case "fightTimes": ALDAREX.GameDataMgr.fightforData.FightforCount = push.records[i].value; break;
                case "fightBuyTimes": ALDAREX.GameDataMgr.fightforData.Rest_count = push.records[i].value; break;
                case "lastEnergyTime": ALDAREX.GameDataMgr.playerData.LastEnergyTime = push.records[i].value; break;
                case "lastVigourTime": ALDAREX.GameDataMgr.playerData.LastVigourTime = push.records[i].value; break;
                default: EDebug.LogWarning(EString.EFormat("协议10018，没有key:{0}的值", push.records[i].key)); break;
            }
        }
        // Sent once, after every record has been applied, not once per record.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_PUSH_CHECKPOINT_COUNT"));
    }


    public IEnumerator ReqServerList()
    {
        // A coroutine that must be started by a MonoBehaviour's StartCoroutine. It posts a form
        // with test=1 and waits on the request.
        WWWForm form = new WWWForm();
        form.AddField("test", "1");
        WWW www = new WWW("http://192.168.0.132:22101/login?cmdID=6005", form);

        yield return www;
        // On success each parsed server is added to loginData; on error nothing is added and the
        // error is only logged.
        if (www.error == null)
        {
            Debug.Log(www.text);
            ResponseServerList data = CreateMessage(www.text);
            for (int i = 0; i < data.data.servers.Length; i++)
            {
                ALDAREX.GameDataMgr.loginData.AddServer(data.data.servers[i]);
            }
        }
        else
        {
            Debug.Log(www.error);
        }
    }

    private ResponseServerList CreateMessage(string jsonString)
    {
        // JSON.parse does the conversion; the caller reads data.data.servers, so the reply must
        // contain that path.
        ResponseServerList data = JSON.parse<ResponseServerList>(jsonString);
        return data;
    }


    //注销角色
    public void PushGetOutGame(ServerMessage serMessage)
    {
        // The event goes out before the dialog opens. Pressing the dialog's button quits the
        // application.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GETOUTGAME"));
        PluginsSdkMgr.Instance.ShowDialog(JSUtil.FormatUIString(200354), JSUtil.FormatUIString(200355), false, JSUtil.FormatUIString(23), "", () =>
        {
            Application.Quit();
        }, null);
    }

    /// <summary>
    /// 游戏时长变化 10824是平台时长推送
    /// </summary>
    private void PushGameDurcation(ServerMessage serMessage)
    {
        // Handled only with code 0 and a body. pushTimeType 0 to 3 picks the dialog text, and any
        // other value does nothing.
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push10824 cgd = (Push10824)serMessage.msgBody;
            switch (cgd.pushTimeType)
            {
                case 0: DialogFaceSet(500333); break;
                case 1: DialogFaceSet(500334); break;
                case 2: DialogFaceSet(500335); break;
                case 3: DialogFaceSet(500327); break;
                default: break;
            }
        }
    }

    private void DialogFaceSet(int textStingId)
    {
        // Each dialog has one confirm action, OnLogout, so all four duration notices end in
        // logout.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(textStingId), DialogType.Middle_Sure, new System.Action[] { OnLogout });
    }

    private void OnLogout()
    {
        //清除服务器信息
        if (!VersionMgr.enabled || !VersionMgr.Instance.isSdkLogin)
        {
            // The account is logged out unless version control is enabled and SDK login is in use.
            // The SDK logout message below is sent in both cases.
            Logout(null);
        }
        PluginsSdkMgr.Instance.SendMessage("OnLogoutSuccess", "ingame", SendMessageOptions.DontRequireReceiver);//重新登录
    }

    /// <summary>
    /// Leaves the account (ALDAREX.Logout), then runs callback if one is given.
    /// </summary>
    private void Logout(System.Action callback)
    {
        // The callback runs after ALDAREX.Logout returns. ResLogin's kick-off callback relies on
        // this order, so it reconnects only after the account is cleared.
        ALDAREX.Logout();
        if (callback != null)
            callback();
    }
}
