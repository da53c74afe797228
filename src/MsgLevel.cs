/*
 * Sends level and dungeon protocol requests and applies the server's replies to the shared game
 * data under ALDAREX.GameDataMgr, then raises ZEvent notices for the UI. Init must run first,
 * because it binds each protocol id string to its handler on JsClient; each Req method builds a
 * request object and sends it under the same id. Handlers check code and hasMsgbody, cast msgBody
 * to the matching response type, update checkpoint, box, arena or count data, and dispatch an
 * event. Some handlers read serverMsg.self, the request that was sent, for data the reply lacks.
 * The arena pair shares the isWin field, so a reply is read against the result given in the last
 * ReqArenaFightResult call.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class MsgLevel
{
    /// <summary>
    /// Created lazily on the first Instance read, so every caller shares one set of registrations
    /// and one copy of mapId and isWin.
    /// </summary>
    protected static MsgLevel _instance = null;

    /// <summary>
    /// Set to the checkpoint id each time ReqChapterExit builds a settlement request.
    /// </summary>
    private uint mapId;
    /// <summary>
    /// Written by ReqArenaFightResult and read by ResArenaFightResult to decide the cheat flag, so
    /// the reply is judged against the most recent request.
    /// </summary>
    private bool isWin;

    public static MsgLevel Instance
    {
        get
        {

            if (_instance == null)
            {
                _instance = new MsgLevel();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Replies are routed by protocol id string, so a reply that arrives before its handler is
    /// registered here is not handled by this class.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10014", PushChapterInfo);
        JsClient.instance.AddEventListener("10021",ResChapterEnter);
        JsClient.instance.AddEventListener("10023",ResChapterExit);
        JsClient.instance.AddEventListener("10027",ResChapterSweep);
        JsClient.instance.AddEventListener("10016",PushLevelBoxState);
        JsClient.instance.AddEventListener("10025",ResRewardBox);
        JsClient.instance.AddEventListener("10805", ResArenaFightResult);
        JsClient.instance.AddEventListener("12013", Res12013);  //库隆结算协议
        JsClient.instance.AddEventListener("10020",PushDialyActive);
        JsClient.instance.AddEventListener("10031",ResTaixuEnterCount);
        JsClient.instance.AddEventListener("10049",ResMingjiangceEnterCount);
        JsClient.instance.AddEventListener("12063",ResBuyEnterCount);
        JsClient.instance.AddEventListener("12065",ResGetRestCount);

        JsClient.instance.AddEventListener("10057", ResRewardSpecialBox);   //领取高级宝箱

        JsClient.instance.AddEventListener("13701", ResRewardCheckAimBox);  //攻关奖励领取
        JsClient.instance.AddEventListener("13702", PushRewardCheckAimBox);  //攻关奖励

        JsClient.instance.AddEventListener("10085", ResEndlessLevel);  //无尽模式
    }
		
    public void PushChapterInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0 || serverMsg.hasMsgbody == false)
            return;

        // Applies every checkpoint entry to the matching CheckPointUnit, then recomputes reward
        // box states for the checkpoint and its chapter.
        Push10014 pushChapter = (Push10014)serverMsg.msgBody;
        Push10014.Custom[] customList = pushChapter.customList;

        for (int i = 0; i < customList.Length; i++)
        {
            uint checkID = customList[i].customID;

            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(checkID);

            // Remaining entries are the configured maximum minus the server's used count, e.g.
            // maxSweepCount 3 and num 1 leave surpEnterCount 2.
            unit.surpEnterCount = (uint)unit.cfg.maxSweepCount - customList[i].num;
            unit.state = (CHECK_POINT_STATE)customList[i].state;
            unit.stars = customList[i].star;
            unit.starStatus = customList[i].starStatus;

            if (unit.cfg.boxID > 0)
            {
                // A checkpoint with its own box sets that box to RBS_LOCK only when the checkpoint
                // state is CPS_UNLOCK.
                if (unit.state  == CHECK_POINT_STATE.CPS_UNLOCK)
                {
                    ALDAREX.GameDataMgr.boxRewardData.RefreshRewardBoxState((uint)unit.cfg.boxID, REWARD_BOX_STATE.RBS_LOCK);
                }
            }


            if (unit.cfg.chapter_id != 0)
            {
                ChapterUnit chapUnit = ALDAREX.GameDataMgr.levelData.GetChapterUnit(unit.cfg.chapter_id);
                uint sumStar = ALDAREX.GameDataMgr.levelData.GetChapterSumStars(chapUnit.id);

                // Every chapter star box whose threshold the chapter's total stars reach is set to
                // RBS_LOCK. For example, with 15 stars and thresholds 9, 18 and 27, only the first
                // box changes. Because this runs once per checkpoint entry, a chapter with several
                // entries is rechecked several times with the same result.
                for (int j = 0; j < chapUnit.boxRewards.Length; j++)
                {
                    if (sumStar >= chapUnit.boxRewards[j].stars)
                    {
                        ALDAREX.GameDataMgr.boxRewardData.RefreshRewardBoxState((uint)chapUnit.boxRewards[j].id, REWARD_BOX_STATE.RBS_LOCK);

                    }
                }
            }
        }

        // Raised once after the whole list has been applied, not once per checkpoint.
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_INFO"));
    }
		
    public void ReqChapterEnter(uint id,string bossId="",COUNTRY country = COUNTRY.NONE,OFFICE_NAME office = OFFICE_NAME.NONE,string officeId = "",uint campFightEnemyId = 0 ,uint campFightDif = 0,uint friendId=0,string cartId="", uint masterGrade = 0)
    {
        Request10021 req = new Request10021();
        req.customID = id;

        // Each branch below creates a fresh Opt, so when several argument groups are given, only
        // the fields of the last matching branch are sent.
        if(!string.IsNullOrEmpty(bossId))
        {
            req.optParams = new Request10021.Opt();
            req.optParams.bossID = bossId;
        }
        if (friendId > 0)
        {
            req.optParams = new Request10021.Opt();
            req.optParams.friendID = friendId;
        }

        // The office route needs all three values: a country, an office type and a non-empty
        // office id.
        if (country != COUNTRY.NONE && office != OFFICE_NAME.NONE && officeId != "")
        {
            req.optParams = new Request10021.Opt();
            req.optParams.nation = (uint)country;
            req.optParams.officeType = (uint)office;
            req.optParams.office = officeId;
        }

        if (campFightEnemyId != 0 && campFightDif != 0)
        {
            req.optParams = new Request10021.Opt();
            req.optParams.enemyID = campFightEnemyId;
            req.optParams.difficulty = campFightDif;
        }

        if (!string.IsNullOrEmpty(cartId))
        {
            req.optParams = new Request10021.Opt();
            req.optParams.cartID = cartId;
        }

        // Unlike the branches above, masterGrade reuses any Opt already built and only creates one
        // when none exists, so it can be combined with the other options.
        if (masterGrade > 0)
        {
            if(null == req.optParams)
                req.optParams = new Request10021.Opt();
                
            req.optParams.masterGrade = masterGrade;
        }

        JsClient.instance.Request("10021",req);
        EDebug.Log(EString.EFormat("请求进入关卡ID{0}", id), false);
    }

    public void ResChapterEnter(ServerMessage serverMsg)
    {
        // Cleared before the result is checked, so a failed enter also ends the loading state.
        ALDAREX.LevelMgr.IsLoading = false;
        if (serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response10021 responseMsg = (Response10021)serverMsg.msgBody;
                // When the reply has a body, the current union boss's damage is reset to zero, its
                // HP is parsed from the string field, and the JS side is told to load the boss
                // object.
                ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt = 0;
                ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossHp = ALDAREX.GameDataMgr.haremData.StringToLong(responseMsg.unionBossHp);
                CallJSApi.CallJsFun("LoadJsObjToCsShiliBoss");
            }
            // The checkpoint entered is levelData.curMapID, not an id from the reply, so curMapID
            // must be set before ReqChapterEnter is sent.
            ALDAREX.GameDataMgr.levelData.OnEnterCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID);
        }
        else
        {
            // Only failures raise EV_CHAPTER_ENTER, carrying the error code so listeners can show
            // why the enter failed.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_ENTER",serverMsg.code));
        }
    }
    //退出关卡计算
    public void ReqChapterExit(ReqChapterFinishData data)
    {
        Request10023 req = new Request10023();
        // Settlement request: sends the drop, stars and battle state of the finished checkpoint,
        // plus boss details when a friend boss was fought, and signs the fields with an MD5 hash.
        req.customID = mapId = data.id;
        req.dropCopper = data.copper;
        req.starNum = data.stars;
		req.starStatus = data.starStatus;
        req.battleState = data.state;
        // Opt is always created here, so the later reads of optParams below never find it null.
        req.optParams = new Request10023.Opt();

        if (data.friendBoss != null)
        {
            if (ALDAREX.GameDataMgr.levelData.functionType == FunctionType.UNION_BOSS)
            {
                ShiliBossUnit bossUnit = ALDAREX.GameDataMgr.shiliFubenData._curBoss;
                req.optParams.bossID = bossUnit.bossID.ToString();
                req.optParams.lostHp = 0;

                if(bossUnit.causeHurt <= 0)
                    req.optParams.unionBossLostHp = "0";
                else
                    req.optParams.unionBossLostHp = bossUnit.causeHurt.ToString();

                // isKilled is 1 when the damage dealt meets or exceeds the boss HP read on enter,
                // e.g. 5000 damage against 5000 HP gives 1 and 4999 gives 0.
                req.optParams.isKilled = bossUnit.causeHurt >= bossUnit.bossHp ? (uint)1 : 0;
                req.optParams.friendID = data.friendBoss.friendID;
            }

            // In passive PK the boss values come straight from the client's friendBoss data rather
            // than from the stored union boss.
            if (ALDAREX.GameDataMgr.levelData.functionType == FunctionType.PASSIVE_PK)
            {
                req.optParams.bossID = data.friendBoss.bossId;
                req.optParams.lostHp = data.friendBoss.lostHp;
                req.optParams.unionBossLostHp = data.friendBoss.lostHpLong.ToString();
                req.optParams.isKilled = data.friendBoss.isKilled;
                req.optParams.friendID = data.friendBoss.friendID;
            }
        }

        req.optParams.damage = data.bossHpPer;

        // The sign input is a key=value& string in a fixed field order, e.g.
        // "customID=101&dropCopper=50&...&starStatus=3&sign=..."; bossID is included only when
        // non-empty. Changing the order or the set of fields changes the hash.
        string str = "";
        str += EString.EFormat("{0}={1}&", "customID", req.customID);
        str += EString.EFormat("{0}={1}&", "dropCopper", req.dropCopper);
        str += EString.EFormat("{0}={1}&", "starNum", req.starNum);
        str += EString.EFormat("{0}={1}&", "battleState", req.battleState);
        if(!string.IsNullOrEmpty(req.optParams.bossID))
            str += EString.EFormat("{0}={1}&", "bossID", req.optParams.bossID);
        str += EString.EFormat("{0}={1}&", "lostHp", req.optParams.lostHp);
        str += EString.EFormat("{0}={1}&", "isKilled", req.optParams.isKilled);
        str += EString.EFormat("{0}={1}&", "damage", req.optParams.damage);
        str += EString.EFormat("{0}={1}&", "friendID", req.optParams.friendID);
        str += EString.EFormat("{0}={1}&", "starStatus", req.starStatus);

        str += EString.EFormat("sign={0}","SIGN_SECRET_PLACEHOLDER");

        str = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(str));
        // The MD5 digest of the whole string, key part included, becomes req.sign.
        str = Util.MD5Encrypt(str);

        req.sign = str;

        JsClient.instance.Request("10023",req);
    }

    public void ResChapterExit(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0 || serverMsg.hasMsgbody == false)
        {
            // 输赢结算协议返回数据为空，并不退出且报错
            if ((serverMsg.self as Request10023).battleState == 1)
            {
                EDebug.LogError(EString.EFormat("结算数据为空错误码：{0} + self:{1}", serverMsg.code, JSON.stringify((serverMsg.self))), false);
            }
            return;
        }

        Response10023 responseMsg = (Response10023)serverMsg.msgBody;
        ResChapterFinishData retData = new ResChapterFinishData();
        retData.roleExp = responseMsg.roleExp;
        retData.heroExp = responseMsg.heroExp;
        retData.addCopper = responseMsg.addCopper;
        // Stars come from the client's own request data in LevelMgr.reqFinishData, not from the
        // reply.
        retData.addStar = ALDAREX.LevelMgr.reqFinishData.stars;
        retData.itemList = new List<Items>();

        if (responseMsg.itemList != null)
        {
            foreach (Response10023.Item unit in responseMsg.itemList)
            {
                Items item = new Items();
                item.id = unit.itemID;
                item.num = unit.itemNum;
                retData.itemList.Add(item);
            }
        }
        // The reward flag and resFinishData are stored before the win panel opens, so the panel
        // can read them.
        ALDAREX.GameDataMgr.biaocheData.IsBackReward = true;
        ALDAREX.LevelMgr.resFinishData = retData;


        // The win panel opens only when finishPanelType is 1 and the current map is not a GVE
        // checkpoint.
        if (ALDAREX.LevelMgr.finishPanelType == 1)
        {
            if (!GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID))
            {
                ALDAREX.FaceCenter.OpenWinFace();
            }
        }

        // The same "FightWinData" event name is also raised by Res12013 with a KruunuWinData
        // payload, so listeners receive either type.
        ZEventCenter.DispatchEvent(new ZEvent("FightWinData", retData));
    }
    // 大话竞技场
    public void ReqArenaFightResult(bool isWin)
    {
        this.isWin = isWin;
        Request10805 req = new Request10805();
        // winID names the winner: the player's own ID on a win, otherwise the current opponent's
        // roleId.
        req.winID = isWin == true ? ALDAREX.GameDataMgr.playerData.ID :
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId;

        JsClient.instance.Request("10805", req);
    }

    public void ResArenaFightResult(ServerMessage serverMsg)
    {
        // A fresh ArenaWinData replaces the old one even when the reply has no body, so the result
        // screen never shows values from an earlier fight.
        ALDAREX.GameDataMgr.arenaData.arenaWinData = new ArenaWinData();
        Response10805 msg = (Response10805)serverMsg.msgBody;
        if (msg != null)
        {
            ALDAREX.GameDataMgr.arenaData.arenaWinData.addCopper = msg.addCopper;
            ALDAREX.GameDataMgr.arenaData.arenaWinData.addExp = msg.addExp;
            ALDAREX.GameDataMgr.arenaData.arenaWinData.addHonor = msg.addHonor;
        }

        // 判断是否作弊，规则为 对方战力 / 我方战力 > 4倍
        if (isWin && ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power / ALDAREX.GameDataMgr.playerData.Power > 4f)
        {
            ALDAREX.GameDataMgr.arenaData.isWinAndCheat = true;
        }
        else
        {
            ALDAREX.GameDataMgr.arenaData.isWinAndCheat = false;
        }

        ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENA_RESULT"));
    }

    public void Req12013(uint isWin,uint star)  //副本结算
    {
        Request12013 req = new Request12013();
        req.isWin = isWin;
        req.star = star;

        JsClient.instance.Request("12013", req);
    }

    public void Res12013(ServerMessage serverMsg)
    {
        Response12013 msg = (Response12013)serverMsg.msgBody;
        KruunuWinData retData = new KruunuWinData();
        if (msg != null)
        {
            retData.addCopper = msg.addCopper;
            retData.addHonor = msg.addHonor;
            // When the reply gives no stars (0), the stars from the client's own request data are
            // shown instead.
            retData.addStar = msg.addStar > 0 ? msg.addStar : ALDAREX.LevelMgr.reqFinishData.stars;
            retData.crit = msg.crit;
        }

        ZEventCenter.DispatchEvent(new ZEvent("FightWinData", retData));
    }
    //扫荡
    public void ReqChapterSweep(uint id, uint count,uint type = 1)
    {
        Request10027 req = new Request10027();
        req.customID = id;
        req.times = count;
        req.sweepType = type;
        JsClient.instance.Request("10027", req);
    }
    //扫荡反馈
    public void ResChapterSweep(ServerMessage serverMsg)
    {
        // Each FinalInfo becomes one ResChapterFinishData, one per sweep run, sent as a list with
        // EV_CHPATER_SWEEP.
        if (serverMsg.code != 0)
            return;
        
        List<ResChapterFinishData> dataList = new List<ResChapterFinishData>();
        Response10027 responseMsg = (Response10027)serverMsg.msgBody;

        // The mystery shop opens before finalList is checked, so it still opens when the reply
        // carries no run results.
        if (responseMsg.isOccurMystery == 1)
        {
            ALDAREX.FaceCenter.OpenMysteryShopFace();
        }
        if (responseMsg.finalList == null)
            return;
        foreach (Response10027.FinalInfo unit in responseMsg.finalList)
        {
            ResChapterFinishData retData = new ResChapterFinishData();
            retData.roleExp = unit.roleExp;
            retData.addCopper = unit.addCopper;
            retData.itemList = new List<Items>();
            if (unit.itemList != null)
            {
                foreach (Response10027.FinalInfo.Item item in unit.itemList)
                {
                    Items tItem = new Items();
                    tItem.id = item.itemID;
                    tItem.num = item.itemNum;
                    retData.itemList.Add(tItem);
                }
            }
            dataList.Add(retData);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_CHPATER_SWEEP", dataList));

        // Quick sweep data is re-requested only while its panel is open or opening, so that the
        // panel shows the new counts.
        if (ALDAREX.FaceCenter.quickSweepFaceMdt != null)
        {
            if (ALDAREX.FaceCenter.quickSweepFaceMdt.isOpening ||
                ALDAREX.FaceCenter.quickSweepFaceMdt.isOpen)
            {
                ALDAREX.GameDataMgr.quickSweepData.ReqData();
            }
        }
    }
    //关卡宝箱状态更新,包括计数器
    public void PushLevelBoxState(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
            return;

        Push10016 push = (Push10016)serverMsg.msgBody;
        Push10016.SpecialBox[] list = push.boxList;

        // Each listed box has its counter set from the pushed times; GetRewardBoxUnit's result is
        // used without a null check.
        for (int i = 0; i < list.Length; i++)
        {
            RewardBoxUnit box = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(list[i].boxID);
            box.UpdateCount(list[i].times);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_PUSH_BOX"));

        /*任务红点提示*/
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_TASK_BOX, ALDAREX.GameDataMgr.taskData.TaskBoxRedHint(), 0);
    }

    //领取关卡宝箱
    public void ReqRewardBox(uint ctId, uint id)
    {
        Request10025 req = new Request10025();
        req.chapterID = ctId;
        req.boxID = id;
        JsClient.instance.Request("10025", req);
    }
    //领取关卡宝箱反馈
    public void ResRewardBox(ServerMessage serverMsg)
    {
        // A reply with a body is turned into a ResRewardBoxData item list; the same event is
        // raised by ResRewardSpecialBox, so one listener handles both box kinds.
        if (serverMsg.code != 0)
            return;


        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("宝箱奖励为空", false);
            return;
        }

        
        ResRewardBoxData retData = new ResRewardBoxData();
        Response10025 msg = (Response10025)serverMsg.msgBody;
        Response10025.Item[] list = msg.itemList;

        retData.itemList = new List<Items>();

        for (int i = 0; i < list.Length; i++)
        {
            Items item = new Items();
            item.id = list[i].itemID;
            item.num = list[i].itemNum;
            retData.itemList.Add(item);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_REWARD_BOX",retData));
    }

    //日常副本信息推送
    public void PushDialyActive(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                // Each entry is passed to levelData.AddDailyActiveUnit as a new DailyActiveUnit;
                // the remaining count is DAILY_MAX_ENTER_COUNT minus times, e.g. 5 and 2 give 3.
                Push10020 msg = (Push10020)serverMsg.msgBody;

                for (int i = 0; i < msg.customList.Length; i++)
                {
                    DailyActiveUnit unit = new DailyActiveUnit();
                    unit.type = (FunctionType)(int)msg.customList[i].bigType;
                    unit.surpCount = (uint)ALDAREX.GameDataMgr.levelData.DAILY_MAX_ENTER_COUNT - msg.customList[i].times;
                    // surpCount is unsigned, so this test means exactly zero: with no entries left
                    // the cooldown shows as 0, otherwise the server's timeSec is kept.
                    unit.timeCd = unit.surpCount <= 0 ? 0 : msg.customList[i].timeSec;
                    unit.childType = msg.customList[i].smallType;
                    ALDAREX.GameDataMgr.levelData.AddDailyActiveUnit(unit);
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_DAILY_PUSH_INFO"));
            }
        }
    }

    //请求太虚幻境次数
    public void ReqTaixuEnterCount()
    {
        Request10031 req = new Request10031();
        JsClient.instance.Request("10031", req);
    }
    //返回太虚幻境次数
    public void ResTaixuEnterCount(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        Response10031 msg = (Response10031)serverMsg.msgBody;
        uint used = msg.times;
        // Remaining Taixu entries are the maximum minus the used count, e.g. a maximum of 3 with 1
        // used gives 2; the event carries the used count, not the remainder.
        ALDAREX.GameDataMgr.levelData.enter_surp_cound = (int)(ALDAREX.GameDataMgr.levelData.TAIXU_MAX_ENTER_COUNT - used);
        ALDAREX.GameDataMgr.quickSweepData.TaiXuTimes = ALDAREX.GameDataMgr.levelData.enter_surp_cound;
        ZEventCenter.DispatchEvent(new ZEvent("EV_TAIXU_ENTER_COUNT",used));
    }
    //请求冥将策次数
    public void ReqMingjiangceEnterCount()
    {
        Request10049 req = new Request10049();
        JsClient.instance.Request("10049", req);
    }
    //返回冥将策次数
    public void ResMingjiangceEnterCount(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10049 msg = (Response10049)serverMsg.msgBody;
            // Shares enter_surp_cound with the Taixu handler, so the field holds whichever count
            // arrived last; quickSweepData keeps the two counts apart.
            ALDAREX.GameDataMgr.levelData.enter_surp_cound = ALDAREX.GameDataMgr.levelData.MINGJIANGCE_MAX_ETNER_COUNT - (int)msg.times;
            ALDAREX.GameDataMgr.quickSweepData.MingJiangCeTimes = ALDAREX.GameDataMgr.levelData.enter_surp_cound;
            ZEventCenter.DispatchEvent(new ZEvent("EV_MINGJIANGCE_ENTER_COUNT"));
        }
    }
    //购买次数
    public void ReqBuyEnterCount(uint id)
    {
        Request12063 req = new Request12063();
        req.customID = id;
        JsClient.instance.Request("12063", req);
    }
    //购买次数反馈
    public void ResBuyEnterCount(ServerMessage serverMsg)
    {
        // The body is cast before the code is checked; only a successful reply is applied.
        Response12063 msg = (Response12063)serverMsg.msgBody;
        if (serverMsg.code == 0)
        {
            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(msg.customID);
            unit.restCount = msg.resetNum;
            // After a purchase the checkpoint's entries are reset to the full maxSweepCount, and
            // restCount takes the server's resetNum.
            unit.surpEnterCount = (uint)unit.cfg.maxSweepCount;
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_REST_COUNT"));
        }
    }

    //请求获得剩余购买次数
    public void ReqGetRestCount(uint id)
    {
        Request12065 req = new Request12065();
        req.customID = id;
        JsClient.instance.Request("12065", req);
    }

    //回应请求获得剩余次数
    public void ResGetRestCount(ServerMessage serverMsg)
    {
        Response12065 msg = (Response12065)serverMsg.msgBody;
        if (serverMsg.code == 0)
        {
            // The reply has no checkpoint id, so it is taken from the original Request12065
            // carried in serverMsg.self.
            uint checkId = ((Request12065)serverMsg.self).customID;
            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(checkId);
            unit.restCount = msg.resetNum;

            ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_GET_REST_COUNT", unit.id));
        }
    }

    /// <summary>
    /// 领取特殊(高级)宝箱
    /// </summary>
    /// <param name="id">id</param>
    public void ReqRewardSpecialBox(uint id)
    {
        Request10057 request = new Request10057();
        request.customID = id;
        JsClient.instance.Request("10057", request);
    }
    /// <summary>
    /// 领取特殊(高级)宝箱回应
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResRewardSpecialBox(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("宝箱奖励为空", false);
            return;
        }


        ResRewardBoxData retData = new ResRewardBoxData();
        // Same item-list handling as ResRewardBox, with the item list read from Response10057.
        Response10057 msg = (Response10057)serverMsg.msgBody;
        Response10057.Item[] list = msg.itemList;

        retData.itemList = new List<Items>();

        for (int i = 0; i < list.Length; i++)
        {
            Items item = new Items();
            item.id = list[i].itemID;
            item.num = list[i].itemNum;
            retData.itemList.Add(item);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_REWARD_BOX", retData));
    }

    public void ReqRewardCheckAimBox(uint id)
    {
        Request13701 request = new Request13701();
        request.index = id;
        JsClient.instance.Request("13701", request);
    }


    public void ResRewardCheckAimBox(ServerMessage serverMsg)
    {
    }

    public void PushRewardCheckAimBox(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Push13702 msg = (Push13702)serverMsg.msgBody;
                // Each pushed index is used as a chapter id to find the chapter reward config,
                // whose reward field names a box; that box's counter is set to 1, and indices
                // without a box are skipped.
                for (int i = 0; i < msg.index.Length; i++)
                {
                    JSCChapterRewardCfg cfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId((int)msg.index[i]);
                    RewardBoxUnit box = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfg.reward);
                    if (null != box)
                    {
                        box.UpdateCount(1);
                    }
                }

                // Raised once after all indices are applied, and only for a successful push with a
                // body.
                ZEventCenter.DispatchEvent(new ZEvent("EV_CHAPTER_PUSH_AIM_BOX"));
            }
        }
    }

    // 请求副本的无尽模式
    public void ReqEndlessLevel(uint checkpointid)
    {
        Request10085 req = new Request10085();
        req.customID = checkpointid;
        JsClient.instance.Request("10085", req);
    }

    public void ResEndlessLevel(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("没有日常副本无尽模式数据", false);
            return;
        }
        Response10085 msg = (Response10085)serverMsg.msgBody;
        // Stores the endless mode level from the reply, then asks listeners to refresh the
        // checkpoint list.
        ALDAREX.GameDataMgr.levelData.DailyEndlessLevel = (int)msg.lv;
        ZEventCenter.DispatchEvent(new ZEvent("PT_UPDATE_CHECKLIST"));
    }
}
