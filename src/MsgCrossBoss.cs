
/// <summary>
/// Connects the cross-server boss activity's network messages to the shared CrossBossData object.
/// Init must run first: it caches that data object and registers one handler per server message id.
/// After that, Req methods send requests, and the matching Res and Push handlers write results into
/// the data object and raise named events so the UI can refresh. Several request kinds are guarded
/// by public bool flags: the Req method clears its flag before sending and the Res handler sets it
/// again on any reply, so a repeat request is dropped while one is outstanding. Joining runs as a
/// chain: a state-1 push calls ReqCanJoining, a state-1 reply to that calls ReqOpenTime(0), and the
/// open-time reply loads the activity timing and may ask for the main UI.
/// </summary>
public class MsgCrossBoss
{
    /// <summary>
    /// Null until Init assigns it; every handler and ReqSelfIsDie dereference it, so Init must run
    /// before any message arrives.
    /// </summary>
    private CrossBossData _data;
    protected static MsgCrossBoss _instance;
    /// <summary>
    /// Creates the instance on first read and returns the same one after that; the class declares
    /// no constructor, so the default one is used.
    /// </summary>
    public static MsgCrossBoss Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgCrossBoss();
            }
            return _instance;
        }
    }
    /// <summary>
    /// False while a ReqAddBuff request awaits its reply; ResAddBuff sets it back to true whatever
    /// the reply code.
    /// </summary>
    public bool is16305OK = true;
    public bool is16307ResOk = true;
    /// <summary>
    /// Guards ReqPlunderOtherPlayer; ResPlunderOtherPlayer sets it back to true on any reply.
    /// </summary>
    public bool is16311ResOK = true;
    /// <summary>
    /// Guards ReqHelpOtherPlayer; reset by ResHelpOtherPlayer.
    /// </summary>
    public bool is16313ResOK = true;
    /// <summary>
    /// Guards ReqAttBoss; reset by ResAttBoss.
    /// </summary>
    public bool is16315ResOk = true;
    /// <summary>
    /// One-slot argument buffer for the chat notice built in ResAttBoss; its slot is overwritten
    /// before each use.
    /// </summary>
    private string[] ParamsArray = new string[1];
    /// <summary>
    /// Guards ReqFuHuo; reset by ResFuHuo.
    /// </summary>
    public bool is16319ResOK = true;
    /// <summary>
    /// Guards ReqDontHelpOtherPlayer; reset by ResDontHelpOtherPlayer.
    /// </summary>
    public bool is16321ResOK = true;
    /// <summary>
    /// Holds the currentTime of the newest rank push that was applied. Because it starts at 0, the
    /// first push with a positive time is accepted. Nothing in this class resets it.
    /// </summary>
    public double lastRefID = 0;
    /// <summary>
    /// Server time of the last successful full rank reply; failed replies leave it unchanged.
    /// </summary>
    public double lastRes16309Time;


    /// <summary>
    /// Wires each message id to its handler. Both the Res replies and the unsolicited Push messages
    /// arrive through these listeners.
    /// </summary>
    public void Init()
    {
        _data = ALDAREX.GameDataMgr.crossBossData;
        JsClient.instance.AddEventListener("16301", ResOpenTime);
        JsClient.instance.AddEventListener("16302", PushAllRankInfo);
        JsClient.instance.AddEventListener("16303", ResBuffInfo);
        JsClient.instance.AddEventListener("16304", PushHelpOrAtt);
        JsClient.instance.AddEventListener("16305", ResAddBuff);
        JsClient.instance.AddEventListener("16306", PushKillInfo);
        JsClient.instance.AddEventListener("16307", ResWarPaper);
        JsClient.instance.AddEventListener("16308", PushWarPaper);
        JsClient.instance.AddEventListener("16309", ResAllRankInfo);
        JsClient.instance.AddEventListener("16310", PushSelfIsDie);
        JsClient.instance.AddEventListener("16311", ResPlunderOtherPlayer);
        JsClient.instance.AddEventListener("16312", PushCanJoining);
        JsClient.instance.AddEventListener("16313", ResHelpOtherPlayer);
        JsClient.instance.AddEventListener("16314", PushDontJoining);
        JsClient.instance.AddEventListener("16315", ResAttBoss);
        JsClient.instance.AddEventListener("16316", PushHurtBossList);
        JsClient.instance.AddEventListener("16317", ResSelfIsDie);
        JsClient.instance.AddEventListener("16318", PushServerGiftNum);
        JsClient.instance.AddEventListener("16319", ResFuHuo);
        JsClient.instance.AddEventListener("16320", PushSelfGiftNum);
        JsClient.instance.AddEventListener("16321", ResDontHelpOtherPlayer);
        JsClient.instance.AddEventListener("16322", PushHatredList);
        JsClient.instance.AddEventListener("16323", ResCanJoining);
        JsClient.instance.AddEventListener("16325", ResQuit);
        JsClient.instance.AddEventListener("16327", ResYesterDayGiftInfo);
    }

    /// <summary>
    /// isRequire defaults to 1 for a direct request. ResCanJoining passes 0, and ResOpenTime then
    /// applies the reply only when the response code is 0.
    /// </summary>
    public void ReqOpenTime(uint isRequire = 1)
    {
        Request16301 request = new Request16301();
        request.isEntry = 0;
        request.isRequire = isRequire;
        JsClient.instance.Request("16301", request);
    }

    public void ResOpenTime(ServerMessage serverMsg)
    {
        // The echoed request object tells the handler which isRequire mode produced this reply.
        Request16301 req = serverMsg.self as Request16301;
        if (serverMsg.code == 0)
        {
            Response16301 response = serverMsg.msgBody as Response16301;
            //主动请求的时间，选择直接弹出UI
            if ((req.isRequire == 0 && response.code==0) || req.isRequire == 1)
            {
                // Clears the activity-over flag that PushDontJoining sets, because fresh timing
                // means the activity is live again.
                _data.isServerPushFinish = false;
                // Hands the boss id, current time, start and end times and intervene counts to the
                // data object, which derives the activity state from them.
                _data.ResOpenTime(response.bossID, response.nowTime, response.starTime, response.endTime, response.interveneTimes, response.totalInterveneTimes);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSCANJOINING"));
                if (_data.isNeedOpenCBMainUI)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESCANOPENMAINUI"));
                }
            }
            else
            {
                EDebug.LogError("被屏蔽的错误码： " + response.code);
            }
        }
        // Runs even when serverMsg.code is nonzero, so a pending request to open the main UI is
        // consumed by any reply and does not carry over to a later one.
        _data.isNeedOpenCBMainUI = false;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSBOSSPVPNF"));
    }

    public void PushAllRankInfo(ServerMessage serverMsg)
    {
        // Recorded before the code check, so a push with an error code still counts as contact.
        _data.lastLinkTimeOfMsg16302 = ZMG.TimeMgr.serverTime;
        if (serverMsg.code == 0)
        {
            Push16302 response = serverMsg.msgBody as Push16302;
            // Drops stale or repeated pushes. For example, if a push with time 100 is applied, a
            // later push with time 90 is ignored. A push with the same time 100 is also ignored,
            // because the test is strictly greater.
            if (response.currentTime > lastRefID)
            {
                lastRefID = response.currentTime;
                // Player and union rankings are updated together, then one event is raised for
                // both.
                _data.PushPlayerRankInfo(response.roleInfoList);
                _data.PushSociatyRankInfo(response.unionInfoList);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHALLRANKINFOOK"));
            }
        }
    }

    public void ReqBuffInfo()
    {
        Request16303 request = new Request16303();
        JsClient.instance.Request("16303", request);
    }

    public void ResBuffInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16303 response = serverMsg.msgBody as Response16303;
            // Total and used inspire counts arrive unsigned and are cast to int for the data
            // object.
            _data.ResInspireInfo((int)response.totalInspireTimes, (int)response.inspireTimes);
            // The false argument tells listeners this was an info query; ResAddBuff raises the
            // same event with true after buying a buff.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSGETGUWUINFO", false));
        }
    }

    public void PushHelpOrAtt(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16304 response = serverMsg.msgBody as Push16304;
            // A missing body or list skips both the tips and the event.
            if (response != null && response.showList != null)
            {
                for (int i = 0; i < response.showList.Length; i++)
                {
                    // Copies each entry into a SmallTipsInfo and queues it in the data object. The
                    // event is raised once, after the whole list is queued.
                    SmallTipsInfo temp = new SmallTipsInfo();
                    temp.type = response.showList[i].type;
                    temp.roleName = response.showList[i].roleName;
                    temp.unionName = response.showList[i].unionName;
                    temp.harmNum = response.showList[i].harmNum;
                    _data.PushHelpOrAtt(temp);
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHHELPORATTTXT"));
            }
        }
    }

    /// <summary>
    /// type is sent as the isFull field. The call is silently ignored while an earlier buff request
    /// is pending.
    /// </summary>
    public void ReqAddBuff(int type)
    {
        if (is16305OK)
        {
            is16305OK = false;
            Request16305 request = new Request16305();
            request.isFull = (uint)type;
            JsClient.instance.Request("16305", request);
        }
    }

    public void ResAddBuff(ServerMessage serverMsg)
    {
        // Reset before the code check so a failed reply also unlocks ReqAddBuff.
        is16305OK = true;
        if (serverMsg.code == 0)
        {
            Response16305 response = serverMsg.msgBody as Response16305;
            _data.ResOnceOrAll((int)response.inspireTimes);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSGETGUWUINFO", true));
        }
    }

    public void PushKillInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16306 response = serverMsg.msgBody as Push16306;
            // Without a list, no tips are added and no event is raised.
            if (response.otherList != null)
            {
                _data.AddKillTips(response.otherList);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHCBKILLINFO"));
            }
        }
    }

    /// <summary>
    /// Sends nothing to the server. It only raises the event ResWarPaper raises, so listeners
    /// redraw from reports already stored.
    /// </summary>
    public void ReqWarPaper()
    {
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESWARPAPEROK"));
    }

    public void ResWarPaper(ServerMessage serverMsg)
    {
        // Set back to true on every reply; nothing in this class sets it to false.
        is16307ResOk = true;
        if (serverMsg.code == 0)
        {
            Response16307 response = serverMsg.msgBody as Response16307;
            // A missing body is passed on as a null report list rather than dereferenced.
            _data.ResAllWarPaper(response == null ? null : response.reportList);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESWARPAPEROK"));
        }
    }

    public void PushWarPaper(ServerMessage serverMsg)
    {
        // Has no code check. A null body becomes a null list, and the event is raised regardless.
        Push16308 response = serverMsg.msgBody as Push16308;
        _data.PushWarPaper(response == null ? null : response.reportList);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHWARPAPEROK"));
    }

    public void ReqAllRankInfo()
    {
        Request16309 request = new Request16309();
        JsClient.instance.Request("16309", request);
    }

    public void ResAllRankInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // The time is stored only for successful replies.
            lastRes16309Time = ZMG.TimeMgr.serverTime;
            Response16309 response = serverMsg.msgBody as Response16309;           
            // One reply fills four separate stores: player rankings, union rankings, the foe list
            // and box counts. A null body clears each store with null.
            _data.ResPlayerRankInfo(response == null ? null : response.roleInfoList);
            _data.ResSociatyRankInfo(response == null ? null : response.unionInfoList);
            _data.ResFoeInfo(response == null ? null : response.hatredList);
            _data.ResGiftInfo(response == null ? null : response.boxList);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESALLRANKINFOOK"));
        }
    }

    public void PushSelfIsDie(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16310 response = serverMsg.msgBody as Push16310;
            // isDie arrives as an integer and only the value 1 counts as dead. ResSelfIsDie
            // handles its reply the same way.
            _data.ResSelfisDie(response.isDie ==1, (int)response.resurrectionNum, (int)response.dieTime, response.killerID, response.integral);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESROLEISDIEOK"));
        }
    }

    public void ReqPlunderOtherPlayer(CrossBossPlayerData player)
    {
        // A null player or role id 0 is rejected, as is any call while a plunder is outstanding.
        if (is16311ResOK && player != null && player.RoleID != 0)
        {
            is16311ResOK = false;
            // The target is stored before sending so the result view can show who was attacked.
            _data.plunderData = player;
            if (_data.selfData != null)
            {	
                // Snapshots whether the player held the boss-belong buff before the fight, so it
                // can be compared with isPunderBelongBuff from the reply. With no self data, this
                // counts as not holding it.
                _data.isBeforPunderHaveBelongBuff = _data.selfData.IsHaveBossBelong;
            }
            else
            {
                _data.isBeforPunderHaveBelongBuff = false;
            }
            Request16311 request = new Request16311();
            request.roleID = player.RoleID;
            JsClient.instance.Request("16311", request);
        }
    }

    public void ResPlunderOtherPlayer(ServerMessage serverMsg)
    {
        is16311ResOK = true;
        if (serverMsg.code == 0)
        {
            // The attack time is updated only when the plunder succeeds at protocol level.
            _data.lastAttPlayerTime = ZMG.TimeMgr.serverTime;
            Response16311 response = serverMsg.msgBody as Response16311;
            // Integer flags from the server become bools, where only 1 counts as true.
            _data.plunderResults = response.isSuccess == 1;
            _data.plunderScore = response.integral;
            _data.isPunderBelongBuff = response.belongBuffState == 1;
            _data.isStrikeBack = response.isStrikeBack == 1;

            // Own hero and partner health before and after the fight, used to show the change.
            _data.oldSelfBlood = response.oldSelfBlood;
            _data.oldSelfPartnerBlood = response.oldSelfPartnerBlood;
            _data.nowSelfBlood = response.nowSelfBlood;
            _data.nowSelfPartnerBlood = response.nowSelfPartnerBlood;

            // The opponent's health before and after, mirroring the block above.
            _data.oldOtherBlood = response.oldOtherBlood;
            _data.oldPartnerBlood = response.oldPartnerBlood;
            _data.nowOtherBlood = response.nowOtherBlood;
            _data.nowPartnerBlood = response.nowPartnerBlood;

            // Builds new arrays of new Fighting objects on each reply, so the stored lineups do
            // not reference the response's own elements.
            _data.enemyFight = new Response16311.Fighting[response.fightingList.Length];
            for (int i = 0; i < response.fightingList.Length; i++)
            {
                _data.enemyFight[i] = new Response16311.Fighting();
                _data.enemyFight[i].location = response.fightingList[i].location;
                _data.enemyFight[i].heroID = response.fightingList[i].heroID;
                _data.enemyFight[i].evolveLevel = response.fightingList[i].evolveLevel;
                _data.enemyFight[i].awakeLv = response.fightingList[i].awakeLv;
                _data.enemyFight[i].star = response.fightingList[i].star;
            }
            // The player's own lineup is rebuilt the same way as the enemy lineup.
            _data.selfFight = new Response16311.Fighting[response.selfFightingList.Length];
            for (int i = 0; i < response.selfFightingList.Length; i++)
            {
                _data.selfFight[i] = new Response16311.Fighting();
                _data.selfFight[i].heroID = response.selfFightingList[i].heroID;
                _data.selfFight[i].location = response.selfFightingList[i].location;
                _data.selfFight[i].evolveLevel = response.selfFightingList[i].evolveLevel;
                _data.selfFight[i].awakeLv = response.selfFightingList[i].awakeLv;
                _data.selfFight[i].star = response.selfFightingList[i].star;
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESPLUNDEROK"));
        }
    }

    /// <summary>
    /// Has no code check. State 1 starts the join chain through ReqCanJoining, and the PvP
    /// notification event is raised for any state.
    /// </summary>
    public void PushCanJoining(ServerMessage serverMsg)
    {
        Push16312 response = serverMsg.msgBody as Push16312;
        if (response.state == 1)
        {
            ReqCanJoining();
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSBOSSPVPNF"));
    }

    public void ReqHelpOtherPlayer(CrossBossPlayerData player)
    {
        // Same guard pattern as plunder: a null player, role id 0 or a pending request drops the
        // call.
        if (is16313ResOK && player != null && player.RoleID != 0)
        {
            is16313ResOK = false;
            Request16313 request = new Request16313();
            request.roleID = player.RoleID;
            JsClient.instance.Request("16313", request);
        }
    }

    public void ResHelpOtherPlayer(ServerMessage serverMsg)
    {
        is16313ResOK = true;
        if (serverMsg.code == 0)
        {
            // The helped role id comes from the echoed request, because the response body is not
            // read; it is cast to int for the data object.
            Request16313 req = serverMsg.self as Request16313;
            _data.ResHelpOtherOK((int)req.roleID);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSREHELPOTHEROK"));
        }
    }

    public void PushDontJoining(ServerMessage serverMsg)
    {
        // Marks the activity as finished on the client; ResOpenTime clears this flag again.
        _data.isServerPushFinish = true;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHCBACTIVITYOVER"));
    }

    public void ReqAttBoss()
    {
        if (is16315ResOk)
        {
            is16315ResOk = false;
            Request16315 request = new Request16315();
            JsClient.instance.Request("16315", request);
        }
    }

    public void ResAttBoss(ServerMessage serverMsg)
    {
        is16315ResOk = true;
        if (serverMsg.code == 0)
        {
            Response16315 response = serverMsg.msgBody as Response16315;
            // The attack time is recorded only on success.
            _data.lastAttBossTime = ZMG.TimeMgr.serverTime;
            _data.ResAttBossOK(response.currentIntegral, response.integral, response.harmNum);
            // A nonzero boxType means the attack dropped a box, and its item is looked up in
            // configuration.
            if (response.boxType != 0)
            {
                JSCCrossBossDropBoxCfg GiftCfg = CfgMgr.Instance.GetCrossBossDropBoxCfg((int)response.boxType);
                ItemUnit itemUnit = new ItemUnit();
                itemUnit.id = (uint)GiftCfg.item_id;
                // The chat notice is added only if the item config resolves. The self-gift event
                // below is raised either way.
                if (itemUnit.config != null)
                {
                    ParamsArray[0] = itemUnit.Name;
                    ALDAREX.GameDataMgr.liaoTianData.AddSystemNoticeUnit(
                        (uint)ChatInfoType.System_Send,
                        0,
                        ParamsArray,
                        (int)ZMG.TimeMgr.serverTime,
                        3055,
                        "");
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHSELFGIFTINFO", true));
            }
            // The event carries the gained integral and damage so listeners need not read them
            // back from data.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESATTBOSSOK", response.integral, response.harmNum));
        }
    }

    public void PushHurtBossList(ServerMessage serverMsg)
    {
        Push16316 response = serverMsg.msgBody as Push16316;
        // A null attack list skips the data update, but the event is still raised.
        if (response.attackList != null)
        {
            _data.PushHurtBossList(response.attackList);
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHHURTBOSSLIST"));
    }

    public void ReqSelfIsDie()
    {
        CrossBossData data = _data;

        // Sends only in the Battle, Ready or ReadyOK states. In any other state nothing is sent
        // and no event follows.
        if (data.ActivityState == CrossBossType.Battle || data.ActivityState == CrossBossType.Ready || data.ActivityState == CrossBossType.ReadyOK)
        {

            Request16317 request = new Request16317();
            JsClient.instance.Request("16317", request);

        }
        
    }

    public void ResSelfIsDie(ServerMessage serverMsg)
    {
        
        if (serverMsg.code == 0)
        {
            Response16317 response = serverMsg.msgBody as Response16317;
            _data.ResSelfisDie(response.isDie == 1, (int)response.resurrectionNum, (int)response.dieTime, response.killerID, response.integral);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESROLEISDIEOK"));
        }
    }

    public void PushServerGiftNum(ServerMessage serverMsg)
    {
        Push16318 response = serverMsg.msgBody as Push16318;
        // A missing body or list skips both the update and the event.
        if (response!=null && response.surplusBoxList != null)
        {
            _data.PushServerGiftNum(response.surplusBoxList);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHSERVERGIFTINFO"));
        }
    }

    /// <summary>
    /// type is forwarded to the server, and ResFuHuo reads it back from the echoed request.
    /// </summary>
    public void ReqFuHuo(uint type)
    {
        if (is16319ResOK)
        {
            is16319ResOK = false;
            Request16319 request = new Request16319();
            request.type = type;
            JsClient.instance.Request("16319", request);
        }
    }

    public void ResFuHuo(ServerMessage serverMsg)
    {
        
        is16319ResOK = true;
        if (serverMsg.code == 0)
        {
            Request16319 req = serverMsg.self as Request16319;
            // Type 2 also increments liveCount before reviving; for example, liveCount 1 becomes
            // 2. Other types only call ToLife.
            if (req.type == 2)
            {
                _data.liveCount++;
            }
            _data.ToLife();
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESFUHUOOK"));
        }
    }

    public void PushSelfGiftNum(ServerMessage serverMsg)
    {
        Push16320 response = serverMsg.msgBody as Push16320;
        if (response!=null && response.boxList!=null)
        {
            _data.PushSelfGiftNum(response.boxList);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHSELFGIFTINFO", true));
        }
    }

    public void ReqDontHelpOtherPlayer(CrossBossPlayerData player)
    {
        // Drops the call for a null player, role id 0 or a pending request of this kind.
        if (is16321ResOK && player != null && player.RoleID != 0)
        {
            is16321ResOK = false;
            Request16321 request = new Request16321();
            request.roleID = player.RoleID;
            JsClient.instance.Request("16321", request);
        }
    }

    public void ResDontHelpOtherPlayer(ServerMessage serverMsg)
    {
        is16321ResOK = true;
        if (serverMsg.code == 0)
        {
            // The role id comes from the echoed request, as in ResHelpOtherPlayer.
            Request16321 req = serverMsg.self as Request16321;
            _data.ResDontHelpOtherOK((int)req.roleID);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSRESDONTHELPOK"));
        }
    }

    public void PushHatredList(ServerMessage serverMsg)
    {
        Push16322 response = serverMsg.msgBody as Push16322;
        _data.PushHatredList(response == null ? null : response.hatredList);
        // Raises the rank-push event rather than a separate one, so rank listeners also redraw the
        // hatred list.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSPUSHALLRANKINFOOK"));
    }

    public void ReqCanJoining()
    {
        Request16323 request = new Request16323();
        JsClient.instance.Request("16323", request);
    }

    public void ResCanJoining(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16323 response = serverMsg.msgBody as Response16323;
            // State 1 moves the join chain on by asking for the entry time with isRequire 0.
            if (response.state==1)
            {
                ReqOpenTime(0);//请求进入时间
            }
        }
        // Raised whether or not the reply succeeded.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSBOSSPVPNF"));
    }

    public void ReqQuit()
    {
        Request16325 request = new Request16325();
        JsClient.instance.Request("16325", request);
    }

    /// <summary>
    /// Receives the quit reply and takes no action.
    /// </summary>
    public void ResQuit(ServerMessage serverMsg)
    {

    }

    public void ReqYesterDayGiftInfo()
    {
        Request16327 request = new Request16327();
        JsClient.instance.Request("16327",request);
    }

    public void ResYesterDayGiftInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16327 response = serverMsg.msgBody as Response16327;
            // Stays null when the body or its list is missing, and ResGiftInfo then receives null.
            Response16309.BoxList[] GiftArr = null;
            if (response!=null && response.boxList!=null)
            {
                // Converts yesterday's boxes into the Response16309 box type so the same
                // ResGiftInfo used by the full rank reply can store them. For example, three
                // entries produce a three-element array with type, num and surplusNum copied.
                GiftArr = new Response16309.BoxList[response.boxList.Length];
                for (int i = 0; i < response.boxList.Length; i++)
                {
                    GiftArr[i] = new Response16309.BoxList();
                    GiftArr[i].type = response.boxList[i].type;
                    GiftArr[i].num = response.boxList[i].num;
                    GiftArr[i].surplusNum = response.boxList[i].surplusNum;
                }
            }
            _data.ResGiftInfo(GiftArr);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CSREQYERSTERDAYGIFTINFO"));
        }
    }

}
