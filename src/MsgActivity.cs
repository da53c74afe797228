/*
 * Connects server activity messages to client-side game state. It is a lazily created singleton,
 * and Init must run once to register a handler per message code on JsClient.instance, plus two
 * local ZEventCenter events, before any reply can be handled. Each feature pairs Req methods,
 * which fill a RequestNNNNN and send it under a code string, with Res or Push handlers; those
 * handlers mostly act only when serverMsg.code is 0. They cast msgBody, and the echoed request in
 * serverMsg.self, then write into the shared ALDAREX.GameDataMgr stores. Reward handlers fill
 * propData's rewards list and open the rewards face. Many claim handlers then re-send the matching
 * info request, set red points through NotifyMgr and dispatch a ZEvent so panels redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CEvent;
using ZMG;

public class MsgActivity
{
    #region 节日通用属性

    /// <summary>
    /// Backing field for Instance; it stays null until the first read of Instance.
    /// </summary>
    protected static MsgActivity _instance;
    /// <summary>
    /// Builds the object on the first read and returns that same object on every later read, so
    /// Init and all Req calls made through Instance share one set of registered handlers.
    /// </summary>
    public static MsgActivity Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgActivity();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Only registers listeners and sends nothing. For request/reply pairs the reply comes back
    /// under the same code the Req method sends: ReqNationalWelfareInfo sends "15501" and "15501"
    /// is bound to ResNationalWelfareInfo. Server pushes use codes that no Req method sends, such
    /// as 15502, 15508, 12686, 12672, 13402, 12912, 16272, 16274, 16276 and 17032. No handler is
    /// attached until this method has run.
    /// </summary>
    public void Init()
    {
       
        //节日活动
        //国民福利
        JsClient.instance.AddEventListener("15501", ResNationalWelfareInfo);
        JsClient.instance.AddEventListener("15503", ResNationalWelfareReward);
        //激活玩法
        JsClient.instance.AddEventListener("15505", ResChallengeInfo);
        JsClient.instance.AddEventListener("15507", ResHolidayGiftsReward);
        //限时充值
        JsClient.instance.AddEventListener("15509", ResHolidayRechangeInfo);
        JsClient.instance.AddEventListener("15511", ResHolidayRechangeReward);
        //推送信息
        JsClient.instance.AddEventListener("15502", PushNationalWelfare);
        JsClient.instance.AddEventListener("15508", PushHolidayRechange);

        //道具兑换
        JsClient.instance.AddEventListener("17061", ResItemsExchangeInfo);
        JsClient.instance.AddEventListener("17063", ResItemsExchangeReward);

        //每日双倍充值活动
        JsClient.instance.AddEventListener("12687", ResDoubleRechangeInfo);
        JsClient.instance.AddEventListener("12689", ResDoubleRechangeReward);
        JsClient.instance.AddEventListener("12686", PushDoubleRechange);

        //请求豪华签到
        JsClient.instance.AddEventListener("12899", qingQiuHaoHuaQianDao);
        //领取
        JsClient.instance.AddEventListener("12901", lingQuHaoHuaQianDao);


        //豪华签到

        //请求挑战任务
        JsClient.instance.AddEventListener("13901", tiaoZhanQingQiu13901);
        //挑战任务推送
        JsClient.instance.AddEventListener("13902", tiaoZhanTuiSong13902);
        //挑战任务购买
        JsClient.instance.AddEventListener("13903", tiaoZhanGouMai13903);
        //领取消费
        JsClient.instance.AddEventListener("12903", ResLJXFData12903);
        JsClient.instance.AddEventListener("12905", ResLJXFData12905);
        //冲级礼包
        JsClient.instance.AddEventListener("12891", ResRushLevel12891);
        JsClient.instance.AddEventListener("12893", ResRushLevel12893);
        //神宝抽奖
        JsClient.instance.AddEventListener("12895", ResSBJGData12895);
        JsClient.instance.AddEventListener("12897", ResSBJG12897);
        //累计充值
        JsClient.instance.AddEventListener("12867", leiJiChongZhiHuoQu);
        JsClient.instance.AddEventListener("12869", leiJiChongZhiLingQu);
        //充值返利
        JsClient.instance.AddEventListener("12841", chongZhiFanLiHuoQu);
        JsClient.instance.AddEventListener("12843", chongZhiFanLiLingQu);
        //登陆奖励
        JsClient.instance.AddEventListener("12817", dengLuJiangliHuoQu);
        JsClient.instance.AddEventListener("12819", dengLuJiangliLingQu);
        //月卡
        JsClient.instance.AddEventListener("12651", huoQuYueKa);
        JsClient.instance.AddEventListener("12653", lingQuYueKa);
        //成长基金 
        JsClient.instance.AddEventListener("12801", chengZhangJiJinHuoQu);
        JsClient.instance.AddEventListener("12803", chengZhangJiJinGouMai);
        JsClient.instance.AddEventListener("12805", chengZhangJiJinLingQu);

        //超级成长基金
        JsClient.instance.AddEventListener("12671", ResCJCZJJ12671);
        JsClient.instance.AddEventListener("12673", ResCJCZJJ12673);
        JsClient.instance.AddEventListener("12672", pushCJCZJJ12672);

        //Vip 
        JsClient.instance.AddEventListener("12661", vip_huoQuZhuangTai);
        JsClient.instance.AddEventListener("12663", vip_lingQuMeiRi);
        JsClient.instance.AddEventListener("12665", vip_lingQuMeiZhou);


        //单笔充值返利
        JsClient.instance.AddEventListener("12831", xiaoEChongZhiHuoQu);
        JsClient.instance.AddEventListener("12833", xiaoEChongZhiLingQu);

        //参见midautumnactivity
        JsClient.instance.AddEventListener("12919", Res12919);
		JsClient.instance.AddEventListener("12921", Res12921);
		JsClient.instance.AddEventListener("12923", Res12923);
		JsClient.instance.AddEventListener("12925", Res12925);

        //主界面活力下机
        JsClient.instance.AddEventListener("13401", ResReceiveStrengthAndEnergy);
        JsClient.instance.AddEventListener("13402", PushReceiveStrengthAndEnergy);

        //超值礼包
        JsClient.instance.AddEventListener("12911", ResSuperGiftInfo);
        JsClient.instance.AddEventListener("12912", PushSuperGiftBuy);

        //激活码领奖
        JsClient.instance.AddEventListener("12909", ResJHM12909);

        // 提示信息
        JsClient.instance.AddEventListener("12697", ResHuoDongTips);

        // Two local game events also drive refreshes. A level-up re-requests the rush-level and
        // growth-fund data through LevelUpData, and a recharge event re-requests every active
        // recharge-related activity through ResRecharge.
        ZEventCenter.AddEventListener("UPGRADE_LV", LevelUpData);
        ZEventCenter.AddEventListener("PRO_VIP_000001", ResRecharge);

        //摇钱树
        JsClient.instance.AddEventListener("15201", ResMoneyTreeInfo);
        JsClient.instance.AddEventListener("15203", ResMoneyTreeAction);
        JsClient.instance.AddEventListener("15205", ResMoneyTreeExchange);
        JsClient.instance.AddEventListener("15207", ResMoneyTreeRewardBox);

        //限时充值好礼
        JsClient.instance.AddEventListener("16271", ResRechargeInfo);
        JsClient.instance.AddEventListener("16272", PushRewardState);
        JsClient.instance.AddEventListener("16274", PushRedPacketState);
		JsClient.instance.AddEventListener("16273", ResRechargeTime);
		JsClient.instance.AddEventListener("16275", ResRechargeAndRebate);
		JsClient.instance.AddEventListener("16276", PushStageOpening);
		JsClient.instance.AddEventListener("16277", ResReceiveRedEnvelopes);
        
        //英雄VIP
        JsClient.instance.AddEventListener("16463", ResVipData);
        JsClient.instance.AddEventListener("16465", ResBuyVip);

        //登录有礼
        JsClient.instance.AddEventListener("16503", ResCumulativeLoginInfo);
        JsClient.instance.AddEventListener("16501", ResReceiveCumulativeLogin);

        //限时挑战
        JsClient.instance.AddEventListener("16505", ResEnjoyAndChallengeInfo);
        JsClient.instance.AddEventListener("16507", ResBuyEnjoyAndChallenge);

        //每日充值
        JsClient.instance.AddEventListener("16509", ResEveryDarrecharge);
        JsClient.instance.AddEventListener("16511", ResReceiveEveryDarrecharge);

        //OPPO签到
        JsClient.instance.AddEventListener("17031", ResOppoWeekInfo);
        JsClient.instance.AddEventListener("17032", PushOppoWeekInfo);
        JsClient.instance.AddEventListener("17033", ResOppoDaySign);
        JsClient.instance.AddEventListener("17035", ResOppoVIPSign);

        //单笔返利
        JsClient.instance.AddEventListener("17311", ResSingleRebateInfo);
        JsClient.instance.AddEventListener("17313", ResSingleRebateDraw);

        //雨币兑换
        JsClient.instance.AddEventListener("17321", ResYuBiExchangeInfo);
        JsClient.instance.AddEventListener("17323", ResYuBiExchangeDraw);

        //消費返利
        JsClient.instance.AddEventListener("17331", ResExpendRebateInfo);

        JsClient.instance.AddEventListener("17333", ResExpendRebateDraw);



    }
    #endregion

    #region 节日活动
    #region 国民福利


    /// <summary>
    /// 请求国民福利信息
    /// </summary>
    /// <param name="activityID"></param>
    public void ReqNationalWelfareInfo(UInt32 activityID)
    {
        // The request object sent here comes back as serverMsg.self in the reply handler. Its
        // activityID is the only way ResNationalWelfareInfo learns which ActivityUnit to update.
        // The same echo pattern is used by nearly every Req/Res pair in this class.
        Request15501 params_Request = new Request15501();
        params_Request.activityID = activityID;
        JsClient.instance.Request("15501", params_Request);
    }

    /// <summary>
    /// 请求国民福利信息返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResNationalWelfareInfo(ServerMessage serverMsg)
    {
       
        // On a non-zero code nothing is written and no event fires, so panels keep showing the
        // previous state.
        if (serverMsg.code == 0)
        {
            Response15501 rspb = (Response15501)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.nationalWelfareGetState = rspb.getState;
            ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum = rspb.gotNum;
            // The cast relies on serverMsg.self being the Request15501 built by
            // ReqNationalWelfareInfo.
            Request15501 request = (Request15501)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // isFrist is cleared by the info replies for several activities (15501, 15505, 15509,
            // 17061, 17321, 16505), but never by the push handlers.
            unit.isFrist = false;
            // The red point is computed after the two welfare fields are stored, so
            // GetActivityRedPoint sees the new getState and gotNum.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_NationalWelfare, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.NationalWelfare));
            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// 国民福利信息推送
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushNationalWelfare(ServerMessage serverMsg)
    {
        // Push handler with no code check: the body is read and copied unconditionally. It updates
        // the same two welfare fields as the info reply but touches no ActivityUnit.
        Push15502 params_notice = (Push15502)serverMsg.msgBody;
        ALDAREX.GameDataMgr.activityData.nationalWelfareGetState = params_notice.getState;
        ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum = params_notice.gotNum;
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_NationalWelfare, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.NationalWelfare));
        ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
    }
    /// <summary>
    /// 请求国民福利奖励
    /// </summary>
    /// <param name="activityID"></param>
    public void ReqNationalWelfareReward(UInt32 activityID)
    {
        Request15503 params_Request = new Request15503();
        params_Request.activityID = activityID;
        JsClient.instance.Request("15503", params_Request);
    }

 

    /// <summary>
    /// 请求国民福利奖励返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResNationalWelfareReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15503 rspb = (Response15503)serverMsg.msgBody;
            // getState is reset to 0 locally rather than read from the reply, so the following
            // Notify recomputes the welfare red point with the claim already counted. gotNum is
            // taken from the reply.
            ALDAREX.GameDataMgr.activityData.nationalWelfareGetState = 0;
            ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum = rspb.gotNum;

            // The list is cleared before filling, so the rewards face shows only this reply's
            // items and nothing left from an earlier claim.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            // With an empty itemList the loop adds nothing and the face opens over the
            // just-cleared list.
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;

                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_NationalWelfare, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.NationalWelfare));
            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }
    #endregion

    #region 激活玩法
    public void ReqChallengeInfo(UInt32 activityID)
    {
        Request15505 request = new Request15505();
        request.activityID = activityID;
        JsClient.instance.Request("15505", request);
    }

    /// <summary>
    /// Rebuilds the task list only when the server's event count differs from the local count.
    /// Example: 3 local tasks and 3 events keeps the existing tasks untouched, even if their
    /// mission IDs differ. 3 local tasks and 2 events clears both lists and creates 2 new tasks.
    /// </summary>
    public void ResChallengeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15505 rspb = (Response15505)serverMsg.msgBody;
            Request15505 request = (Request15505)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.eventList.Length)
            {
                // taskIDList is cleared together with taskList and refilled in step with it,
                // because AnalysisEvent uses taskIDList to decide whether a mission is already
                // present.
                unit.taskList.Clear();
                unit.taskIDList.Clear();
                for (int i = 0; i < rspb.eventList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.eventList[i].missionID);
                    // The stored ID is the taskID that ActivityTaskUnit produced from the mission
                    // ID, not missionID itself.
                    unit.taskIDList.Add((uint)tmpTaskUnit.taskID);
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            unit.isFrist = false;

            // Only the ChallengeGifts type drives the NT_ChallengeGifts red point. Other activity
            // types that use this reply still get the holiday update event.
            if (unit.activityType == ActitityType.ChallengeGifts)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChallengeGifts, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ChallengeGifts));
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// The reply, ResHolidayGiftsReward, only shows the returned items. It neither touches the
    /// ActivityUnit nor dispatches EV_HOLIDAYACTIVITY_UPDATE, so task state changes only on a later
    /// info reply or push.
    /// </summary>
    public void ReqHolidayGiftsReward(UInt32 activityID, UInt32 sellID, UInt32 eventID)
    {
        Request15507 request = new Request15507();
        request.activityID = activityID;
        request.sellID = sellID;
        request.eventID = eventID;
        JsClient.instance.Request("15507", request);
    }

  

    public void ResHolidayGiftsReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15507 rspb = (Response15507)serverMsg.msgBody;
     
            // Cleared first so the face lists only the items from this purchase.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;

                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }

    /// <summary>
    /// The push names its activity through rspb.aID rather than an echoed request. An unknown ID is
    /// logged and the whole push is dropped before any red point or event is raised.
    /// </summary>
    public void PushHolidayRechange(ServerMessage serverMsg)
    {
        Push15508 rspb = (Push15508)serverMsg.msgBody;
        ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)rspb.aID);
        if (unit == null)
        {
            EDebug.Log(EString.EFormat("15508---没有活动ID：{0}的数据", rspb.aID));
            return;
        }

        // Same count: progress is updated in place. Different count: the list is rebuilt from the
        // push. Example: 4 local tasks and a 5-entry gotList rebuilds all 5 tasks with progress
        // taken from exchangeTimes.
        if (unit.taskList.Count != rspb.gotList.Length)
        {
            unit.taskList.Clear();
            for (int i = 0; i < rspb.gotList.Length; i++)
            {
                ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)rspb.aID, (int)rspb.gotList[i].id);
                tmpTaskUnit.progress = (int)rspb.gotList[i].exchangeTimes;
                unit.taskList.Add(tmpTaskUnit);
            }
        }
        else
        {
            for (int i = 0; i < rspb.gotList.Length; i++)
            {
                // Matching is by position only: gotList[i] writes taskList[i] without comparing
                // IDs, so the server order must equal the local task order.
                unit.taskList[i].progress = (int)rspb.gotList[i].exchangeTimes;
            }
        }

        if (unit.activityType == ActitityType.ChallengeGifts)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChallengeGifts, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ChallengeGifts));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
    }

    #endregion

    #region 限时充值
    public void ReqHolidayRechangeInfo(UInt32 activityID)
    {
        Request15509 request = new Request15509();
        request.activityID = activityID;
        JsClient.instance.Request("15509", request);
    }

    /// <summary>
    /// Unlike the reward reply and the push, this handler writes progress only when it rebuilds the
    /// list. When counts already match, existing progress values are left as they are.
    /// </summary>
    public void ResHolidayRechangeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15509 rspb = (Response15509)serverMsg.msgBody;
            Request15509 request = (Request15509)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.gotList.Length)
            {
                unit.taskList.Clear();
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.gotList[i].id);
                    tmpTaskUnit.progress = (int)rspb.gotList[i].exchangeTimes;
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            unit.isFrist = false;
            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// times is cast to UInt32, so a negative value wraps to a huge count; for example, -1 is sent
    /// as 4294967295.
    /// </summary>
    public void ReqHolidayRechangeReward(UInt32 activityID, UInt32 exchangeID, int times)
    {
        Request15511 request = new Request15511();
        request.activityID = activityID;
        request.exchangeID = exchangeID;
        request.times = (UInt32)times;
        JsClient.instance.Request("15511", request);
    }

    /// <summary>
    /// First synchronises taskList with gotList, rebuilding on a count mismatch and otherwise
    /// updating by position. Then it builds the reward from local task data rather than from the
    /// reply.
    /// </summary>
    public void ResHolidayRechangeReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15511 rspb = (Response15511)serverMsg.msgBody;
            Request15511 request = (Request15511)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.gotList.Length)
            {
                unit.taskList.Clear();
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.gotList[i].id);
                    tmpTaskUnit.progress = (int)rspb.gotList[i].exchangeTimes;
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            else
            {
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    unit.taskList[i].progress = (int)rspb.gotList[i].exchangeTimes;
                }
            }
            // Looks for the task whose id equals the exchanged ID and shows only its first
            // configured prop, multiplied by the requested times. Example: propNumArr[0] = 5 and
            // times = 3 shows 15 of propIDArr[0]. If no task matches, no face opens, but the
            // update event still fires.
            for (int i = 0; i < unit.taskList.Count; i++)
            {
                if (unit.taskList[i].id == request.exchangeID)
                {
                    ALDAREX.GameDataMgr.propData.ClearRewardsList();
                    PropUnit prop = new PropUnit();
                    prop.id = (uint)unit.taskList[i].propIDArr[0];
                    prop.num = (uint)unit.taskList[i].propNumArr[0] * request.times;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                    ALDAREX.FaceCenter.OpenRewardsFace();
                    break;
                }
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }
    #endregion
    #endregion

    #region 每日双倍充值


    /// <summary>
    /// Returns true unconditionally. The value does not report whether the request reached the
    /// server or succeeded. The same holds for the other bool-returning Req methods in this class.
    /// </summary>
    public bool ReqDoubleRechangeInfo(int activityID)
    {
        Request12687 request = new Request12687();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("12687", request);
        return true;
    }

    public void ResDoubleRechangeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
         
            Response12687 rspb = (Response12687)serverMsg.msgBody;
            Request12687 request = (Request12687)serverMsg.self;
            int activityID = (int)request.activityID;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // Writes by position without rebuilding, so taskList must already hold at least
            // rspb.list.Length tasks. The unit must also exist for the echoed activity ID.
            for (int i = 0; i < rspb.list.Length; i++)
            {
                unit.taskList[i].progress = (int)rspb.list[i].remainTimes;
                // The button state is derived from the two reply fields through GetButtonState,
                // which lets a claimable flag override remaining recharge times.
                unit.taskList[i].buttonState = GetButtonState(rspb.list[i].canGetReward, rspb.list[i].remainTimes);
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DoubleRechange, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DoubleRecharge));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public void ReqDoubleRechangeReward(int activityID, int id)
    {
        // Snapshots the hero list through heroData before the claim is sent. The other claim
        // requests here that can grant heroes or items do the same before sending.
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12689 request = new Request12689();
        request.activityID = (UInt32)activityID;
        request.id = (UInt32)id;
        JsClient.instance.Request("12689", request);
    }

    public void ResDoubleRechangeReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12689 request = (Request12689)serverMsg.self;
            Response12689 rspb = (Response12689)serverMsg.msgBody;
            int activityID = (int)request.activityID;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // Rebuilds the tasks on a count mismatch and otherwise updates them in place. Either
            // way, every task ends with progress equal to remainTimes and a button state from
            // GetButtonState.
            if (unit.taskList.Count != rspb.list.Length)
            {
                unit.taskList.Clear();
                for (int i = 0; i < rspb.list.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit(activityID, (int)rspb.list[i].id);
                    tmpTaskUnit.progress = (int)rspb.list[i].remainTimes;
                    tmpTaskUnit.buttonState = GetButtonState(rspb.list[i].canGetReward, rspb.list[i].remainTimes);
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            else
            {
                for (int i = 0; i < rspb.list.Length; i++)
                {
                    unit.taskList[i].progress = (int)rspb.list[i].remainTimes;
                    unit.taskList[i].buttonState = GetButtonState(rspb.list[i].canGetReward, rspb.list[i].remainTimes);
                }
            }

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit1 = new PropUnit();
                unit1.id = rspb.itemList[i].itemID;
                unit1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DoubleRechange, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DoubleRecharge));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public void PushDoubleRechange(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push12686 rspb = (Push12686)serverMsg.msgBody;

            // Pushes carry no activity ID, so the unit is found by type. There is therefore at
            // most one double-recharge activity this push can update.
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.DoubleRecharge);

            // A null list skips the task update, but the red point and update event still fire.
            if (rspb.list != null)
            {
                for (int i = 0; i < rspb.list.Length; i++)
                {
                    unit.taskList[i].progress = (int)rspb.list[i].remainTimes;
                    unit.taskList[i].buttonState = GetButtonState(rspb.list[i].canGetReward, rspb.list[i].remainTimes);
                }
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DoubleRechange, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DoubleRecharge));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// canGetReward == 1 takes precedence over everything else. Otherwise, any remaining times mean
    /// the player can still recharge; none left means it was already rewarded. Examples: (1, 0)
    /// gives isCanReward, (0, 2) gives recharge, (0, 0) gives beenReward. A canGetReward of 2 is
    /// treated like 0.
    /// </summary>
    private ActivityButtonState GetButtonState(uint canGetReward, uint remainTimes)
    {
        if (canGetReward == 1)
            return ActivityButtonState.isCanReward;
        else if (remainTimes > 0)
            return ActivityButtonState.recharge;
        else
            return ActivityButtonState.beenReward;
    }

    #endregion 


    #region 豪华签到
    /// <summary>
    /// Sends 12899; the reply is bound to qingQiuHaoHuaQianDao. The claim reply and ResRecharge
    /// call this method to refresh the luxury sign-in state.
    /// </summary>
    public bool RrsQingQiuHaoHuaQianDao(uint _ID)
    {
        Request12899 request = new Request12899();
        request.activityID = _ID;
        JsClient.instance.Request("12899", request);
        return true;
    }

    public void qingQiuHaoHuaQianDao(ServerMessage go)
    {
        if (go.code == 0)
        {
            Request12899 request = (Request12899)go.self;
            Response12899 rsqb12899 = (Response12899)go.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // progressTotal holds today's recharged amount, and updateHaveReward receives the
            // server's record of already-claimed rewards. This mirrors ResEveryDarrecharge for
            // 16509.
            unit.progressTotal = rsqb12899.todayRechargedNum;
            unit.updateHaveReward(rsqb12899.superSignRecord);
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// Sends 12901; the reply is bound to lingQuHaoHuaQianDao.
    /// </summary>
    public void ResLingQuHaoHuaQianDao(uint _ID, uint _rewardID)
    {
        Request12901 request = new Request12901();
        request.activityID = _ID;
        request.rewardID = _rewardID;
        JsClient.instance.Request("12901", request);
    }

    public void lingQuHaoHuaQianDao(ServerMessage go)
    {
        if (go.code == 0)
        {
            Request12901 request = (Request12901)go.self;
            Response12901 rsqb12901 = (Response12901)go.msgBody;

            // With a null itemList, neither the face nor the follow-up 12899 refresh happens, and
            // only the update event fires.
            if (rsqb12901.itemList != null)
            {
                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                for (int i = 0; i < rsqb12901.itemList.Length; i++)
                {
                    PropUnit unit = new PropUnit();
                    unit.id = rsqb12901.itemList[i].itemID;
                    unit.num = rsqb12901.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
                // Re-requests the sign-in state for the same activity so the claimed reward shows
                // as taken once the 12899 reply is handled.
                RrsQingQiuHaoHuaQianDao(request.activityID);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }


    /// <summary>
    /// Sends 13901 with the event and activity ID; the reply goes to tiaoZhanQingQiu13901.
    /// </summary>
    public void ResQingQiuTiaoZhan(uint eventID, uint aID)
    {
        Request13901 request = new Request13901();
        request.eventID = eventID;
        request.aID = aID;
        JsClient.instance.Request("13901", request);
    }


    /// <summary>
    /// Feeds every returned event through AnalysisEvent to add unseen missions. Unlike the 13902
    /// push handler, it dispatches no update event afterwards.
    /// </summary>
    public void tiaoZhanQingQiu13901(ServerMessage go)
    {
        if (go.code == 0)
        {
            Response13901 rsqb13901 = (Response13901)go.msgBody;
            for (int i = 0; i < rsqb13901.eventList.Length; i++)
            {
                AnalysisEvent(rsqb13901.eventList[i].eventID, rsqb13901.eventList[i].missionID, rsqb13901.eventList[i].missionID);
            }
        }
    }

    public void tiaoZhanTuiSong13902(ServerMessage go)
    {
        if (go.code == 0)
        {
            Push13902 rsqb13902 = (Push13902)go.msgBody;
            for (int i = 0; i < rsqb13902.eventList.Length; i++)
            {
                AnalysisEvent(rsqb13902.eventList[i].eventID, rsqb13902.eventList[i].missionID, rsqb13902.eventList[i].missionID);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }


    /// <summary>
    /// Uses the challenge config for eventID to find the owning activity (cfg.aid). If that
    /// activity is present, it appends a task for missionID unless taskIDList already contains it,
    /// so repeated replies or pushes never duplicate a mission. Tasks are only ever added here,
    /// never removed.
    /// </summary>
    public void AnalysisEvent(uint eventID, uint missionID, uint state)
    {
        JSCActivityChallengeCfg cfg = CfgMgr.Instance.GetActivityChallengeCfg((int)eventID);
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(cfg.aid))
        {
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic(cfg.aid);
            if (!unit.taskIDList.Contains(missionID))
            {
                ActivityTaskUnit biotope = new ActivityTaskUnit(unit.activityID, (int)missionID);
                // Adding to taskIDList and taskList together keeps the two lists aligned, which
                // the Contains check above depends on.
                unit.taskIDList.Add(missionID);
                unit.taskList.Add(biotope);
            }
        }
    }

    /// <summary>
    /// times is cast to uint before sending, so negative values wrap.
    /// </summary>
    public void ResTiaoZhanGouMai(uint eventID, uint id, uint aID, int times)
    {
        Request13903 request = new Request13903();
        request.eventID = eventID;
        request.id = id;
        request.aID = aID;
        request.times = (uint)times;
        JsClient.instance.Request("13903", request);
    }

    public void tiaoZhanGouMai13903(ServerMessage go)
    {
        if (go.code == 0)
        {
            // This reply names its items rewardList rather than itemList; they feed the same
            // rewards list and face as other claims.
            Response13903 rsqb13903 = (Response13903)go.msgBody;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rsqb13903.rewardList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = rsqb13903.rewardList[i].itemID;
                unit.num = rsqb13903.rewardList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();

            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }
    #endregion

    #region 领取消费
    public bool ReqLJXFData12903(int activityId)
    {
        Request12903 request = new Request12903();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12903", request);
        return true;
    }


    /// <summary>
    /// Stores the reply's spent-gold total on playerData.TotalGold and the claimed-reward record on
    /// the unit.
    /// </summary>
    public void ResLJXFData12903(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12903 rspb = (Response12903)serverMsg.msgBody;

            Request12903 request = (Request12903)serverMsg.self;
            ActivityUnit units = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            


            ALDAREX.GameDataMgr.playerData.TotalGold = rspb.costGoldNum;
            units.updateHaveReward(rspb.hasGetRecord);
        }
        // Dispatched even when the code is non-zero, so panels redraw after a failed request too.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
    }


    public void ReqLJXFData12905(int activityId, int goldNum)
    {
        Request12905 request = new Request12905();
        request.activityID = (uint)activityId;
        request.goldNum = (uint)goldNum;
        JsClient.instance.Request("12905", request);
    }


    /// <summary>
    /// There is no ClearRewardsList here, so the items are appended to whatever the rewards list
    /// already held before the face opens. After that it re-requests 12903 to refresh the spent
    /// total and claim record.
    /// </summary>
    public void ResLJXFData12905(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12905 rspb = (Response12905)serverMsg.msgBody;
            Request12905 request = (Request12905)serverMsg.self;

            for (int i = 0; i < rspb.itemList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ReqLJXFData12903((int)request.activityID);
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
    }
    #endregion

    #region 冲级大礼

    public bool ReqRushLevel12891(int activityId)
    {
        Request12891 request = new Request12891();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12891", request);
        return true;
    }


    /// <summary>
    /// Updates the unit's claimed-reward record from lvUpGiftInfo and recomputes the DJLB red
    /// point.
    /// </summary>
    public void ResRushLevel12891(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
         
            Response12891 rspb = (Response12891)serverMsg.msgBody;

            Request12891 request = (Request12891)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            if (rspb != null)
            {
                unit.updateHaveReward(rspb.lvUpGiftInfo);
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_RushLevel, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DJLB));

        }

        // Fires whether or not the request succeeded.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
    }

    public void ReqRushLevel12893(int activityId, int lv)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12893 request = new Request12893();
        request.activityID = (uint)activityId;
        request.lv = (uint)lv;

        JsClient.instance.Request("12893", request);
    }

    /// <summary>
    /// Like ResLJXFData12905, it appends to the rewards list without clearing it. It then
    /// re-requests 12891 so the claimed level gift is recorded.
    /// </summary>
    public void ResRushLevel12893(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12893 rspb = (Response12893)serverMsg.msgBody;
            Request12893 request = (Request12893)serverMsg.self;

            for (int i = 0; i < rspb.itemList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
            ReqRushLevel12891((int)request.activityID);
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));

        }
    }

    #endregion

    #region 神宝抽奖

    public bool ReqSBJGData12895(int activityId, int type)
    {
        Request12895 request = new Request12895();
        request.activityID = (uint)activityId;
        request.type = (uint)type;
        JsClient.instance.Request("12895", request);
        return true;
    }


    /// <summary>
    /// progressTotal holds the lottery count, and the lottery record marks which rewards are taken.
    /// </summary>
    public void ResSBJGData12895(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12895 rspb = (Response12895)serverMsg.msgBody;

            Request12895 request = (Request12895)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            if (rspb != null)
            {
                unit.progressTotal = rspb.lotteryTimes;
                unit.updateHaveReward(rspb.lotteryRecord);
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
    }

    /// <summary>
    /// type is kept in the echoed request so the reply handler can refresh the same draw type
    /// afterwards.
    /// </summary>
    public void ReqSBJG12897(int activityId, int type, int times)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12897 request = new Request12897();
        request.activityID = (uint)activityId;
        request.type = (uint)type;
        request.times = (uint)times;
        JsClient.instance.Request("12897", request);
    }

    public void ResSBJG12897(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12897 rspb = (Response12897)serverMsg.msgBody;
            Request12897 request = (Request12897)serverMsg.self;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            // Refreshes the lottery count and record for the same activity and type that were just
            // drawn.
            ReqSBJGData12895((int)request.activityID, (int)request.type);
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
    }



    #endregion

    #region 累计充值
    public bool ReqLeiJiChongZhiHuoQu(int activityID)
    {
        Request12867 request = new Request12867();
        request.activityID = (uint)activityID;

        JsClient.instance.Request("12867", request);
        return true;
    }


    /// <summary>
    /// Updates progress only when rewardInfo has entries; an empty or null list leaves the previous
    /// total in place. Each tier with getTimes &gt; 0 adds its goldNum to isHaveReward once.
    /// Example: tiers 100 (getTimes 1) and 300 (getTimes 0) add only 100. Tiers are never removed
    /// from isHaveReward here.
    /// </summary>
    public void leiJiChongZhiHuoQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12867 rspb = (Response12867)serverMsg.msgBody;
            Request12867 request = (Request12867)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            if (rspb.rewardInfo != null && rspb.rewardInfo.Length > 0)
            {
                unit.progressTotal = rspb.totalGoldNum;
                for (int i = 0; i < rspb.rewardInfo.Length; i++)
                {
                    if (rspb.rewardInfo[i].getTimes > 0 && !unit.isHaveReward.Contains(rspb.rewardInfo[i].goldNum))
                    {
                        unit.isHaveReward.Add(rspb.rewardInfo[i].goldNum);
                    }
                }
            }
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_LeiJiChongZhi, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.LJCZ));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    /// <summary>
    /// The amount is sent as goldNum and identifies which accumulated-recharge tier is claimed.
    /// </summary>
    public void ReqLeiJiChongZhiLingQu(int activityID, int chongZhiShuLiang)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12869 request = new Request12869();
        request.activityID = (uint)activityID;
        request.goldNum = (uint)chongZhiShuLiang;

        JsClient.instance.Request("12869", request);

    }

    public void leiJiChongZhiLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12869 rspb = (Response12869)serverMsg.msgBody;
            Request12869 request = (Request12869)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            // Re-requests the accumulated state. The Notify below uses the data as it stands now,
            // and leiJiChongZhiHuoQu notifies again when the 12867 reply is handled.
            ReqLeiJiChongZhiHuoQu((int)request.activityID);
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_LeiJiChongZhi, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.LJCZ));
        }
    }


    #endregion
    //充值返利
    #region 充值返利
    public void ReqChongZhiFanLiLingQu(int activityID, int type)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12843 request = new Request12843();
        request.activityID = (uint)activityID;
        // The type argument is sent as goldNum, so callers pass the rebate tier amount here.
        request.goldNum = (uint)type;
        JsClient.instance.Request("12843", request);
    }

    public void chongZhiFanLiLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12843 request = (Request12843)serverMsg.self;
            Response12843 rsqb12843 = (Response12843)serverMsg.msgBody;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rsqb12843.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rsqb12843.itemList[i].itemID;
                unit_1.num = rsqb12843.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            // After showing the rewards, re-requests the rebate state so each tier's button and
            // counts are rewritten by chongZhiFanLiHuoQu.
            ReqChongZhiFanLiHuoQu((int)request.activityID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public bool ReqChongZhiFanLiHuoQu(int activityID)
    {
        Request12841 request = new Request12841();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("12841", request);
        return true;
    }

    public void chongZhiFanLiHuoQu(ServerMessage serverMsg)
    {
       
        if (serverMsg.code == 0)
        {
            Response12841 rspb = (Response12841)serverMsg.msgBody;

            Request12841 request = (Request12841)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            // Writes each tier by position, so taskList needs at least rebateInfo.Length tasks in
            // server order. State 0 gives recharge, 1 gives beenReward, and any other value gives
            // isCanReward. This is the same mapping as Assin.
            for (int i = 0; i < rspb.rebateInfo.Length; i++)
            {
                if (rspb.rebateInfo[i].state == 0)
                {
                    unit.taskList[i].buttonState = ActivityButtonState.recharge;
                }
                else if (rspb.rebateInfo[i].state == 1)
                {
                    unit.taskList[i].buttonState = ActivityButtonState.beenReward;
                }
                else
                {
                    unit.taskList[i].buttonState = ActivityButtonState.isCanReward;
                }
                // progress takes num_get and canRewardNum takes num_have, so a panel can show both
                // counts per tier.
                unit.taskList[i].progress = (int)rspb.rebateInfo[i].num_get;
                unit.taskList[i].canRewardNum = (int)rspb.rebateInfo[i].num_have;
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChongZhiFanLiFree, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.CZFL));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }
    #endregion

    #region 限时充值好礼
    public bool ReqRechargeInfo(int activityID)
    {
        Request16271 request = new Request16271();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("16271", request);
        return true;
    }

    /// <summary>
    /// Copies the scalar fields into activityData and dispatches EV_RECHARGEINFO before it sets the
    /// unit's progressTotal and isHaveReward. On a failed code nothing is stored and no event
    /// fires.
    /// </summary>
    public void ResRechargeInfo(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16271 rspb = (Response16271)serverMsg.msgBody;
            Request16271 request = (Request16271)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            ALDAREX.GameDataMgr.activityData.totalRecharge = (int)rspb.totalRecharge;
            ALDAREX.GameDataMgr.activityData.packetNum = (int)rspb.packetNum;
            ALDAREX.GameDataMgr.activityData.receiveNum = (int)rspb.receiveNum;
            ALDAREX.GameDataMgr.activityData.dailyLuckyMoney = (int)rspb.dailyLuckyMoney;
            ALDAREX.GameDataMgr.activityData.isReceived = (int)rspb.isReceived;
            ALDAREX.GameDataMgr.activityData.stageOneIsOpen = (int)rspb.stageOneIsOpen;
            ALDAREX.GameDataMgr.activityData.stageTwoIsOpen = (int)rspb.stageTwoIsOpen;

            ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));

            unit.progressTotal = rspb.totalRecharge;
            // The received count itself is recorded as a value in isHaveReward. Example:
            // receiveNum 3 adds 3 once, and later replies with 3 add nothing.
            if (rspb.receiveNum > 0 && !unit.isHaveReward.Contains(rspb.receiveNum))
            {
                unit.isHaveReward.Add(rspb.receiveNum);
            }
        }
       
    }

    /// <summary>
    /// Updates recharge totals from a push. dailyRecharge is only written here, not by the 16271
    /// reply.
    /// </summary>
    public void PushRewardState(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16272 rspb = (Push16272)serverMsg.msgBody;
          
            ALDAREX.GameDataMgr.activityData.dailyRecharge     = (int)rspb.dailyRecharge;
            ALDAREX.GameDataMgr.activityData.totalRecharge     = (int)rspb.totalRecharge;
            ALDAREX.GameDataMgr.activityData.packetNum         = (int)rspb.packetNum;
            // rewardArr is replaced with a fresh array that copies only the state of each entry. A
            // null list becomes an empty array, so after any push readers see a non-null array.
            if (rspb.rewardList != null)
            {
                ALDAREX.GameDataMgr.activityData.rewardArr         = new Push16272.RewardList[rspb.rewardList.Length];
                for (int i = 0; i < rspb.rewardList.Length; ++i)
                {
                    ALDAREX.GameDataMgr.activityData.rewardArr[i] = new Push16272.RewardList();
                    ALDAREX.GameDataMgr.activityData.rewardArr[i].state    = rspb.rewardList[i].state;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.activityData.rewardArr = new Push16272.RewardList[0];
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));
        }
    }

    public void ReqRechargeTime(int activityID)
    {
        Request16273 request = new Request16273();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("16273", request);
    }

    /// <summary>
    /// Stores the start and end of both stages as int. The event fires even when the code is
    /// non-zero, with the stored times unchanged.
    /// </summary>
    public void ResRechargeTime(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16273 rspb = (Response16273)serverMsg.msgBody;
            Request16273 request = (Request16273)serverMsg.self;

            ALDAREX.GameDataMgr.activityData.stageOneStartTime = (int)rspb.stageOne.startTime;
            ALDAREX.GameDataMgr.activityData.stageOneEndTime = (int)rspb.stageOne.endTime;
            ALDAREX.GameDataMgr.activityData.stageTwoStartTime = (int)rspb.stageTwo.startTime;
            ALDAREX.GameDataMgr.activityData.stageTwoEndTime = (int)rspb.stageTwo.endTime;
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));

    }

    /// <summary>
    /// Pushes only the daily lucky-money amount and received flag; the other recharge fields are
    /// untouched.
    /// </summary>
    public void PushRedPacketState(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16274 rspb = (Push16274)serverMsg.msgBody;

            ALDAREX.GameDataMgr.activityData.dailyLuckyMoney = (int)rspb.dailyLuckyMoney;
            ALDAREX.GameDataMgr.activityData.isReceived = (int)rspb.isReceived;

            ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));
        }

    }

    public void ReqRechargeAndRebate(int activityID, int id)
    {
        Request16275 request = new Request16275();
        request.activityID = (UInt32)activityID;
        request.id = (UInt32)id;
        JsClient.instance.Request("16275", request);
    }

    /// <summary>
    /// Shows the rebate items. EV_RECHARGEINFO fires whether or not the claim succeeded.
    /// </summary>
    public void ResRechargeAndRebate(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16275 rspb = (Response16275)serverMsg.msgBody;
            Request16275 request = (Request16275)serverMsg.self;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));
    }

    /// <summary>
    /// Pushes only the two stage-open flags that ResRechargeInfo also writes.
    /// </summary>
    public void PushStageOpening(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16276 rspb = (Push16276)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.stageOneIsOpen = (int)rspb.stageOneIsOpen;
            ALDAREX.GameDataMgr.activityData.stageTwoIsOpen = (int)rspb.stageTwoIsOpen;
           
     
            ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));
        }
    }


    public void ReqReceiveRedEnvelopes(int activityID)
    {
        Request16277 request = new Request16277();
        request.activityID = (uint)activityID;
        JsClient.instance.Request("16277", request);
    }

    /// <summary>
    /// Stores the new received count and flag and dispatches, then adds a reward entry with the
    /// fixed item ID 4000001. The amount is the dailyLuckyMoney value last stored by
    /// ResRechargeInfo or PushRedPacketState, not a value from this reply. The rewards list is not
    /// cleared first.
    /// </summary>
    public void ResReceiveRedEnvelopes(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16277 rspb = (Response16277)serverMsg.msgBody;
            Request16277 request = (Request16277)serverMsg.self;

            ALDAREX.GameDataMgr.activityData.receiveNum = (int)rspb.receiveNum;
            ALDAREX.GameDataMgr.activityData.isReceived = (int)rspb.isReceived;
            ZEventCenter.DispatchEvent(new ZEvent("EV_RECHARGEINFO"));

            PropUnit prop = new PropUnit();
            prop.id = 4000001;
            prop.num = (uint)ALDAREX.GameDataMgr.activityData.dailyLuckyMoney;
            ALDAREX.GameDataMgr.propData.AddRewardsList(prop);

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }
    #endregion

    #region 登录奖励

    /// <summary>
    /// Sends the claim; the reply, dengLuJiangliLingQu, shows items and then re-requests 12817 for
    /// the new gift state.
    /// </summary>
    public void ReqDLJL_dengLuJiangliLingQu(int activityID)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12819 request = new Request12819();
        request.activityID = (uint)activityID;
        JsClient.instance.Request("12819", request);
    }

    public void dengLuJiangliLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12819 rspb = (Response12819)serverMsg.msgBody;
            Request12819 request = (Request12819)serverMsg.self;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
            ReqDLJL_dengLuJiangliHuoQu((int)request.activityID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public bool ReqDLJL_dengLuJiangliHuoQu(int activityID)
    {
        Request12817 request = new Request12817();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("12817", request);
        return true;
    }

    /// <summary>
    /// paramater1 holds the gift state and paramater2 the number of gifts received. The red point
    /// is on only when giftState is 1. The DLJL type uses NT_DengLuJiangLiFree and any other type
    /// reaching this reply uses NT_DengLuJiangLiFree_new.
    /// </summary>
    public void dengLuJiangliHuoQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12817 rspb = (Response12817)serverMsg.msgBody;
            Request12817 request = (Request12817)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            unit.paramater1 = (int)rspb.giftState;
            unit.paramater2 = (int)rspb.getedGiftNum;
            if (unit.activityType == ActitityType.DLJL)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_DengLuJiangLiFree, rspb.giftState == 1);
            }
            else
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_DengLuJiangLiFree_new, rspb.giftState == 1);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));

			// Also refreshes the quick-sweep face, as vip_huoQuZhuangTai does after its update.
			ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }
    #endregion

    #region 月卡
    public bool ReqHuoQu()
    {
        Request12651 request = new Request12651();
        JsClient.instance.Request("12651", request);
        return true;
    }

    /// <summary>
    /// Copies start, days left and can-get flags for both card kinds. Each card's red point is on
    /// only when its CanGet value is 1.
    /// </summary>
    public void huoQuYueKa(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12651 rspb = (Response12651)serverMsg.msgBody;
         
            ALDAREX.GameDataMgr.activityData.commonStart = rspb.commonStart;
            ALDAREX.GameDataMgr.activityData.commonLeftDays = rspb.commonLeftDays;
            ALDAREX.GameDataMgr.activityData.commonCanGet = rspb.commonCanGet;
            ALDAREX.GameDataMgr.activityData.advanceStart = rspb.advanceStart;
            ALDAREX.GameDataMgr.activityData.advanceLeftDays = rspb.advanceLeftDays;
            ALDAREX.GameDataMgr.activityData.advanceCanGet =  rspb.advanceCanGet;

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_HuoDong_PTYueKa, rspb.commonCanGet == 1);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_HuoDong_ZZYueKa, rspb.advanceCanGet == 1);
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONG_UPDATA_YUEKA"));
        }
    }

    public void ReqLingQu(uint type)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12653 request = new Request12653();
        request.type = type;
        JsClient.instance.Request("12653", request);
    }

    /// <summary>
    /// Sends the 12651 refresh first, then clears the matching CanGet flag locally so the panel
    /// shows the claim without waiting for that reply. Type 1 is the common card and type 2 the
    /// advanced card; any other type changes no flag. The reward shown is the fixed item ID 4000001
    /// with the reply's goldNum.
    /// </summary>
    public void lingQuYueKa(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ReqHuoQu();

            Response12653 rspb = (Response12653)serverMsg.msgBody;
            Request12653 request = (Request12653)serverMsg.self;

            if (request.type == 1)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_HuoDong_PTYueKa, false);
                ALDAREX.GameDataMgr.activityData.commonCanGet = 0;
            }
            else if (request.type == 2)
            {
                ALDAREX.GameDataMgr.activityData.advanceCanGet = 0;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_HuoDong_ZZYueKa, false);
            }

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit unit_1 = new PropUnit();
            unit_1.id = 4000001;
            unit_1.num = rspb.goldNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);

            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONG_UPDATA_YUEKA"));
        }
    }
    #endregion

    #region 成长基金
    /// <summary>
    /// The lv argument is sent as fundID. The reply handler matches it against each task's maxNum
    /// to find the fund tier.
    /// </summary>
    public void ReqCZ_chengZhangJiJinLingQu(uint lv)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12805 request = new Request12805();
        request.fundID = lv;
        JsClient.instance.Request("12805", request);
    }

    /// <summary>
    /// Finds the task whose maxNum equals the claimed fundID and takes its goldNum from the growth
    /// fund config. If no task matches, num keeps PropUnit's initial value, yet the entry is still
    /// added and the face still opens. The 12801 refresh dispatches the panel event; this handler
    /// does not.
    /// </summary>
    public void chengZhangJiJinLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12805 request = (Request12805)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.CZJJ);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit unit_1 = new PropUnit();
            unit_1.id = 4000001;
            for (int i = 0; i < unit.taskList.Count; ++i)
            {
                if (unit.taskList[i].maxNum == request.fundID)
                {
                    unit_1.num = (uint)CfgMgr.Instance.GetGrowthFundCfg(unit.taskList[i].id).goldNum;
                    break;
                }
            }
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            ALDAREX.FaceCenter.OpenRewardsFace();
            ReqCZ_chengZhangJiJinHuoQu();
        }
    }

    public void ReqCZ_chengZhangJiJinGouMai()
    {
        Request12803 request = new Request12803();
        JsClient.instance.Request("12803", request);
    }

    public void chengZhangJiJinGouMai(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12803 rspb = (Response12803)serverMsg.msgBody;
            // Marks the fund as bought locally before the refresh reply arrives, so the red point
            // recomputed next already reflects the purchase.
            ALDAREX.GameDataMgr.activityData.growUpFundStatus = 1;
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChengZhangJiJingFree, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.CZJJ));
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID, 0, new object[] { JSUtil.FormatUIString(6055) });
            ReqCZ_chengZhangJiJinHuoQu();
        }
    }

    public bool ReqCZ_chengZhangJiJinHuoQu()
    {
        Request12801 request = new Request12801();
        JsClient.instance.Request("12801", request);
        return true;
    }

    /// <summary>
    /// The unit is looked up by type, because 12801 carries no activity ID.
    /// EV_CHENGZHANGJIJIN_UPDATA_PANEL fires even on a failed code.
    /// </summary>
    public void chengZhangJiJinHuoQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12801 rspb = (Response12801)serverMsg.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.CZJJ);
            ALDAREX.GameDataMgr.activityData.growUpFundStatus = rspb.growUpFundStatus;
            unit.updateHaveReward(rspb.getedFunds);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChengZhangJiJingFree, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.CZJJ));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHENGZHANGJIJIN_UPDATA_PANEL"));
    }
    #endregion

    #region 超级成长基金
    public void ReqCJCZJJ12671(uint activityId)
    {
        Request12671 request = new Request12671();
        request.activityID = activityId;
        JsClient.instance.Request("12671", request);
    }

    /// <summary>
    /// Stores the super fund status and claimed IDs and recomputes its red point. The panel event
    /// fires regardless of the code.
    /// </summary>
    public void ResCJCZJJ12671(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12671 rspb = (Response12671)serverMsg.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.CJCZJJ);
            ALDAREX.GameDataMgr.activityData.superGrowUpFundStatus = rspb.status;
            unit.updateHaveReward(rspb.gotIDs);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChaoJiChengZhangJiJing, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.CJCZJJ));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHENGZHANGJIJIN_UPDATA_PANEL"));
    }

    public void ReqCJCZJJ12673(uint id, int activityId)
    {
        Request12673 request = new Request12673();
        request.id = id;
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12673", request);
    }

    public void ResCJCZJJ12673(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12673 rspb = (Response12673)serverMsg.msgBody;
            Request12673 request = (Request12673)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.CJCZJJ);
            unit.updateHaveReward(rspb.gotIDs);
            // Cleared before the null and empty check, so a reply with no items opens a face over
            // an empty list.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            if (rspb.itemList != null && rspb.itemList.Length > 0)
            {

                for (int i = 0; i < rspb.itemList.Length; ++i)
                {
                    PropUnit unit_1 = new PropUnit();
                    unit_1.id = rspb.itemList[i].itemID;
                    unit_1.num = rspb.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
                }

            }

            // The panel event is dispatched before the rewards face opens.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHENGZHANGJIJIN_UPDATA_PANEL"));

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }

    /// <summary>
    /// Push equivalent of the 12671 reply, applying the same status and claimed-ID update.
    /// </summary>
    public void pushCJCZJJ12672(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push12672 rspb = (Push12672)serverMsg.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDicByType(ActitityType.CJCZJJ);
            ALDAREX.GameDataMgr.activityData.superGrowUpFundStatus = rspb.status;
            unit.updateHaveReward(rspb.gotIDs);
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHENGZHANGJIJIN_UPDATA_PANEL"));
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChaoJiChengZhangJiJing, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.CJCZJJ));
        }
    }



    #endregion

    #region VIP

    /// <summary>
    /// The type argument is sent as vipLv, selecting which VIP level's weekly gift to claim.
    /// </summary>
    public void ReqVip_LingQuMeiZhou(int type)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12665 request = new Request12665();
        request.vipLv = (uint)type;
        JsClient.instance.Request("12665", request);
    }

    public void vip_lingQuMeiZhou(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {

            Response12665 rspb = (Response12665)serverMsg.msgBody;

            // A null itemList skips the face, but the status refresh below is still sent.
            if (rspb.itemList != null)
            {
                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                for (int i = 0; i < rspb.itemList.Length; ++i)
                {
                    PropUnit unit_1 = new PropUnit();
                    unit_1.id = rspb.itemList[i].itemID;
                    unit_1.num = rspb.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
            ReqVip_HuoQuZhuangTai();
        }
    }

    public void ReqVip_LingQuMeiRi(int type)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12663 request = new Request12663();
        request.vipLv = (uint)type;
        JsClient.instance.Request("12663", request);
    }

    public void vip_lingQuMeiRi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12663 rspb = (Response12663)serverMsg.msgBody;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            // The daily claim uses AutoOpenRewardsFace rather than OpenRewardsFace, as the sign-in
            // claims do.
            ALDAREX.FaceCenter.AutoOpenRewardsFace();
            ReqVip_HuoQuZhuangTai();
        }
    }

    public bool ReqVip_HuoQuZhuangTai()
    {
        Request12661 request = new Request12661();
        JsClient.instance.Request("12661", request);
        return true;
    }

    /// <summary>
    /// Rebuilds the weekly and daily VIP gift lists from every VipGiftCfg entry and the reply's
    /// levels. Entry states are 0 for claimable, 1 for claimed and 2 for a level above curVipLv.
    /// Any state-0 entry raises the matching red point flag.
    /// </summary>
    public void vip_huoQuZhuangTai(ServerMessage serverMsg)
    {
        // The flags stay false unless a claimable entry is found. weekOpen is overwritten from
        // activityData before it is used.
        bool isEvery = false;
        bool isEverWeek = false;
        bool weekOpen = true;

        if (serverMsg.code == 0)
        {
            Response12661 rspb = (Response12661)serverMsg.msgBody;

            // Collects the weekly gift levels already claimed; a null array leaves the set empty.
            List<uint> vip = new List<uint>();
            if (rspb.gettedWeekGiftID != null)
            {
                for (int i = 0; i < rspb.gettedWeekGiftID.Length; i++)
                {
                    vip.Add(rspb.gettedWeekGiftID[i]);
                }
            }

            ALDAREX.GameDataMgr.activityData.vipZhouLiBaoList.Clear();
            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Clear();
            // The weekly list follows the order of the config dictionary's values and is not
            // sorted afterwards.
            List<JSCVipGiftCfg> vipList = new List<JSCVipGiftCfg>(CfgMgr.Instance.GetVipGiftCfgDic().Values);

            for (int i = 0; i < vipList.Count; i++)
            {
                //邮购礼包列表
                if (vip.Contains((uint)vipList[i].VipLv))
                {
                    VipItem vipItem = new VipItem();
                    vipItem.jiangLiItem = vipList[i];
                    vipItem.zhuangTai = 1;
                    ALDAREX.GameDataMgr.activityData.vipZhouLiBaoList.Add(vipItem);
                }
                else
                {
                    // Unclaimed configs with an empty weekGiftForShow are left out of the weekly
                    // list entirely. The rest are claimable at or below curVipLv and locked above
                    // it.
                    if (vipList[i].weekGiftForShow != "")
                    {
                        VipItem vipItem = new VipItem();
                        vipItem.jiangLiItem = vipList[i];
                        if (vipItem.jiangLiItem.VipLv > rspb.curVipLv)
                        {
                            vipItem.zhuangTai = 2;
                        }
                        else if (vipItem.jiangLiItem.VipLv <= rspb.curVipLv)
                        {
                            vipItem.zhuangTai = 0;
                            isEverWeek = true;   //周有礼包
                        }
                        ALDAREX.GameDataMgr.activityData.vipZhouLiBaoList.Add(vipItem);
                    }
                }
                //每日礼包列表
                if (rspb.todayLastGiftVipLv == -1)
                {
                    // todayLastGiftVipLv equal to -1 selects this branch. The entry at
                    // lastDayGiftVipLv is offered as claimable, and the next level is added too
                    // while lastDayGiftVipLv is below VIPMAXLV. Example: lastDay 3 and cur 4 gives
                    // level 3 state 0 and level 4 state 0. With cur 3, level 4 gets state 2.
                    if (rspb.lastDayGiftVipLv < ActivityData.VIPMAXLV)
                    {
                        if (vipList[i].VipLv == rspb.lastDayGiftVipLv)
                        {
                            VipItem vipItem = new VipItem();
                            vipItem.jiangLiItem = vipList[i];
                            vipItem.zhuangTai = 0;
                            isEvery = true;        //每天有礼包
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }

                        if (vipList[i].VipLv == rspb.lastDayGiftVipLv + 1)
                        {
                            VipItem vipItem = new VipItem();
                            vipItem.jiangLiItem = vipList[i];
                            if (vipList[i].VipLv <= rspb.curVipLv)
                            {
                                vipItem.zhuangTai = 0;
                                isEvery = true;   //每天有礼包
                            }
                            else if (vipList[i].VipLv > rspb.curVipLv)
                            {
                                vipItem.zhuangTai = 2;
                            }
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }
                    }
                    else
                    {
                        if (vipList[i].VipLv == rspb.lastDayGiftVipLv)
                        {
                            VipItem vipItem = new VipItem();
                            vipItem.jiangLiItem = vipList[i];
                            vipItem.zhuangTai = 0;
                            isEvery = true;     //每天有礼包
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }
                    }
                }
                else
                {
                    // Any other todayLastGiftVipLv marks the lastDayGiftVipLv entry as claimed
                    // (state 1) and offers the next level when it is at or below curVipLv.
                    // Example: lastDay 3 and cur 3 gives level 3 state 1 and level 4 state 2, with
                    // no daily red point.
                    if (rspb.lastDayGiftVipLv < ActivityData.VIPMAXLV)
                    {
                        if (vipList[i].VipLv == rspb.lastDayGiftVipLv)
                        {
                            VipItem vipItem = new VipItem();
                            vipItem.jiangLiItem = vipList[i];
                            vipItem.zhuangTai = 1;
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }
                        if (rspb.lastDayGiftVipLv + 1 <= ActivityData.VIPMAXLV && vipList[i].VipLv == rspb.lastDayGiftVipLv + 1)
                        {
                            VipItem vipItem = new VipItem();
                            vipItem.jiangLiItem = vipList[i];
                            if (vipList[i].VipLv <= rspb.curVipLv)
                            {
                                vipItem.zhuangTai = 0;
                                isEvery = true;   //每天有礼包
                            }
                            else if (vipList[i].VipLv > rspb.curVipLv)
                            {
                                vipItem.zhuangTai = 2;
                            }
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }
                    }
                    else
                    {
                        if (vipList[i].VipLv == rspb.lastDayGiftVipLv)
                        {
                            VipItem vipItem = new VipItem(); //已领取
                            vipItem.jiangLiItem = vipList[i];
                            vipItem.zhuangTai = 1;
                            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Add(vipItem);
                        }
                    }
                }
            }

            // Sorts the daily list by VipLv ascending, so the claimed or current level comes
            // before the next one.
            ALDAREX.GameDataMgr.activityData.vipRiLiBaoList.Sort(delegate (VipItem item1, VipItem item2)
            {
                if (item1.jiangLiItem.VipLv > item2.jiangLiItem.VipLv)
                    return 1;
                else if (item1.jiangLiItem.VipLv < item2.jiangLiItem.VipLv)
                    return -1;
                else
                    return 0;
            });

            ALDAREX.GameDataMgr.activityData.isEveryDay = isEvery;

            // The weekly red point needs both a claimable weekly entry and
            // activityData.isEveryWeek.
            weekOpen = ALDAREX.GameDataMgr.activityData.isEveryWeek;
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_VIPLiBaoFree, isEvery);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_VIPMeiZhouFree, isEverWeek & weekOpen);

        }
        // On a failed code the lists and flags are left as they were, but this event and the
        // quick-sweep refresh still run.
        ZEventCenter.DispatchEvent(new ZEvent("EV_VIPLIBAO_SETPANEL"));

		ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
    }

    #endregion

    #region 单笔充值返利

    public void ReqXiaoEChongZhiLingQu(int activityID)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        Request12833 request = new Request12833();
        request.activityID = (uint)activityID;
        JsClient.instance.Request("12833", request);
    }

    public void xiaoEChongZhiLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12833 request = (Request12833)serverMsg.self;
            Response12833 rspb = (Response12833)serverMsg.msgBody;

            // A null itemList skips the face and the 12831 refresh, while the claim event still
            // fires.
            if (rspb.itemList != null)
            {

                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                for (int i = 0; i < rspb.itemList.Length; ++i)
                {
                    PropUnit unit_1 = new PropUnit();
                    unit_1.id = rspb.itemList[i].itemID;
                    unit_1.num = rspb.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
                ReqXiaoEChongZhiHuoQu((int)request.activityID);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_XIAOECHONGZHI_LINGJIANG"));
        }
    }

    public bool ReqXiaoEChongZhiHuoQu(int activityID)
    {
        Request12831 request = new Request12831();
        request.activityID = (uint)activityID;
        JsClient.instance.Request("12831", request);
        return true;
    }

    public void xiaoEChongZhiHuoQu(ServerMessage serverMsg)
    {

        // The echoed request is read before the code check and is used nowhere below.
        Request12831 request = (Request12831)serverMsg.self;
        if (serverMsg.code == 0)
        {
            Response12831 rspb = (Response12831)serverMsg.msgBody;


            ALDAREX.GameDataMgr.activityData.jinRiLiBaoID = rspb.targetID;
            ALDAREX.GameDataMgr.activityData.lingQuZhuangTai = rspb.giftState;
            ALDAREX.GameDataMgr.activityData.yiChongYuanBao = rspb.todayRechargedNum;
            ZEventCenter.DispatchEvent(new ZEvent("EV_XIAOECHONGZHI_UPDATA"));

            // The red point needs both giftState 1 and a non-zero targetID.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_XiaoECHongZhiFree, (rspb.giftState == 1 && rspb.targetID != 0));
        }
    }
    #endregion

    #region 活动中秋



    public void Req12919(int activityId)
    {
        Request12919 request = new Request12919();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12919", request);
    }

    /// <summary>
    /// First ensures the daily rank list has one entry per configured rank for this activity
    /// (config type 2), even when the reply failed, so the panel always has every rank row. Rows
    /// are only ever added here, never removed.
    /// </summary>
    public void Res12919(ServerMessage serverMsg)
    {
        Request12919 request = (Request12919)serverMsg.self;
        List<JSCExpenseRankCfg> list = ALDAREX.GameDataMgr.activityData.GetExpenseRankCfgList(2, (int)request.activityID);
        for (int i = 0; i < list.Count; ++i)
        {
            if (!ALDAREX.GameDataMgr.activityData.IsContainsRank(ALDAREX.GameDataMgr.activityData.expenseRankDataDayList, list[i].rank))
            {
                ExpenseRankUnit unit = new ExpenseRankUnit();
                unit.rank = (uint)list[i].rank;
                unit.rankCfg = list[i];
                ALDAREX.GameDataMgr.activityData.expenseRankDataDayList.Add(unit);
            }
        }
        if (serverMsg.code == 0)
        {
            Response12919 rspb = (Response12919)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.rankday = rspb.day;
            ALDAREX.GameDataMgr.activityData.myrank_day = rspb.rank;
            ALDAREX.GameDataMgr.activityData.myscore_day = rspb.score;

            // Copies each returned rank onto the row with the same rank number. Rows missing from
            // a non-empty rankList keep their previous values. An empty or null rankList resets
            // every row to zero and empty strings instead.
            if (rspb.rankList != null && rspb.rankList.Length > 0)
            {
                for (int i = 0; i < rspb.rankList.Length; ++i)
                {
                    for (int j = 0; j < ALDAREX.GameDataMgr.activityData.expenseRankDataDayList.Count; ++j)
                    {
                        if (ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].rank == rspb.rankList[i].rank)
                        {
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].roleID = rspb.rankList[i].roleID;
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].lv = rspb.rankList[i].lv;
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].vipLv = rspb.rankList[i].vipLv;
                            // Appending "" turns a null string into an empty one.
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].name = rspb.rankList[i].name + "";
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].icon = rspb.rankList[i].icon + "";
                            ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].score = rspb.rankList[i].score;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < ALDAREX.GameDataMgr.activityData.expenseRankDataDayList.Count; ++j)
                {
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].roleID = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].lv = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].vipLv = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].name = "";
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].icon = "";
                    ALDAREX.GameDataMgr.activityData.expenseRankDataDayList[j].score = 0;
                }
            }
        }
        // The event's argument 2 matches the config type used above, letting listeners tell the
        // daily list from the weekly one.
        ZEventCenter.DispatchEvent(new ZEvent("EV_EXPENSE", 2));
    }

    public void Req12921(int activityId)
    {
        Request12921 request = new Request12921();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12921", request);
    }

    /// <summary>
    /// Weekly counterpart of Res12919, using config type 1 and expenseRankDataWeekList. It stores
    /// no day value, and the event argument is 1.
    /// </summary>
    public void Res12921(ServerMessage serverMsg)
    {
        Request12921 request = (Request12921)serverMsg.self;
        List<JSCExpenseRankCfg> list = ALDAREX.GameDataMgr.activityData.GetExpenseRankCfgList(1, (int)request.activityID);
        for (int i = 0; i < list.Count; ++i)
        {
            if (!ALDAREX.GameDataMgr.activityData.IsContainsRank(ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList, list[i].rank))
            {
                ExpenseRankUnit unit = new ExpenseRankUnit();
                unit.rank = (uint)list[i].rank;
                unit.rankCfg = list[i];
                ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList.Add(unit);
            }
        }
        if (serverMsg.code == 0)
        {
            Response12921 rspb = (Response12921)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.myrank_week = rspb.rank;
            ALDAREX.GameDataMgr.activityData.myscore_week = rspb.score;

            if (rspb.rankList != null && rspb.rankList.Length > 0)
            {
                for (int i = 0; i < rspb.rankList.Length; ++i)
                {
                    for (int j = 0; j < ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList.Count; ++j)
                    {
                        if (ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].rank == rspb.rankList[i].rank)
                        {
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].roleID = rspb.rankList[i].roleID;
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].lv = rspb.rankList[i].lv;
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].vipLv = rspb.rankList[i].vipLv;
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].name = rspb.rankList[i].name + "";
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].icon = rspb.rankList[i].icon + "";
                            ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].score = rspb.rankList[i].score;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList.Count; ++j)
                {
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].roleID = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].lv = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].vipLv = 0;
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].name = "";
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].icon = "";
                    ALDAREX.GameDataMgr.activityData.expenseRankDataWeekList[j].score = 0;
                }
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_EXPENSE", 1));
    }

    public void Req12923(int activityId)
    {
        Request12923 request = new Request12923();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("12923", request);
    }

    /// <summary>
    /// Writes record times onto every task whose id equals the record's type. Tasks without a
    /// matching record keep their progress. The unit is fetched before the code check, and the
    /// event with argument 3 fires either way.
    /// </summary>
    public void Res12923(ServerMessage serverMsg)
    {
        Request12923 request = (Request12923)serverMsg.self;
        ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
        if (serverMsg.code == 0)
        {
            Response12923 rspb = (Response12923)serverMsg.msgBody;
            if (rspb != null && rspb.recordList != null && rspb.recordList.Length > 0)
            {
                for (int i = 0; i < rspb.recordList.Length; ++i)
                {
                    for (int j = 0; j < unit.taskList.Count; ++j)
                    {
                        if (unit.taskList[j].id == rspb.recordList[i].type)
                        {
                            unit.taskList[j].progress = (int)rspb.recordList[i].times;
                        }
                    }
                }
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_EXPENSE", 3));
    }

    public void Req12925(int activityId, int type)
    {
        Request12925 request = new Request12925();
        request.activityID = (uint)activityId;
        request.type = (uint)type;
        JsClient.instance.Request("12925", request);
    }

    /// <summary>
    /// Appends the items without clearing the rewards list. It passes OpenRewardsFace a callback
    /// that re-sends 12923 for the same activity, so task progress is refreshed through that
    /// callback rather than directly here.
    /// </summary>
    public void Res12925(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response12925 rspb = (Response12925)serverMsg.msgBody;
            Request12925 self = (Request12925)serverMsg.self;

            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            Action callback = delegate ()
            {
                Req12923((int)self.activityID);
            };
            ALDAREX.FaceCenter.OpenRewardsFace(null, callback);
        }
    }

    #endregion

    #region 限时体活动

    /// <summary>
    /// The time-part index is sent as request.index. Any resulting state change arrives through the
    /// 13402 push rather than this request's reply.
    /// </summary>
    public void ReqReceiveStrengthAndEnergy(UInt32 timePart)
    {
        Request13401 request = new Request13401();
        request.index = timePart;
        JsClient.instance.Request("13401", request);
    }

    public void ResReceiveStrengthAndEnergy(ServerMessage serMessage)
    {

    }

    /// <summary>
    /// Maps the pushed index to a time-limit activity ID, stores gainFlag as that unit's receive
    /// state, and recomputes the red point for that activity.
    /// </summary>
    public void PushReceiveStrengthAndEnergy(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Push13402 rspb = (Push13402)serMessage.msgBody;
            TimeLimitActivityID activityId = ActivityData.ReceiveSETimepartToId(rspb.index);
            TimeLimitActiveUnit unit = ALDAREX.GameDataMgr.activityData.GetLimitActivityUnit(activityId);
            unit.receiveState = rspb.gainFlag;
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVE_RECEIVE_SE_STATE"));
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ReceiveStrenthgAndEnergy, ALDAREX.GameDataMgr.activityData.CanReceiveStrengthAndEnergy(activityId));
        }
    }

    #endregion

    #region 超值礼包
    public bool ReqSuperGiftInfo(int activityID)
    {
        Request12911 request = new Request12911();
        request.activityID = (uint)activityID;
        JsClient.instance.Request("12911", request);
        return true;
    }

    
    /// <summary>
    /// A successful reply without a body still calls RefreshGiftInfo, with a null gift list for the
    /// echoed activity ID. EV_12911 fires whether or not the code was 0.
    /// </summary>
    public void ResSuperGiftInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            if (serMessage.hasMsgbody)
            {
                Response12911 rspb = (Response12911)serMessage.msgBody;
                ALDAREX.GameDataMgr.activityData.superGiftData.RefreshGiftInfo(rspb.giftList, (int)((Request12911)serMessage.self).activityID);
            }
            else
            {
                ALDAREX.GameDataMgr.activityData.superGiftData.RefreshGiftInfo(null, (int)((Request12911)serMessage.self).activityID);
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_12911"));
    }

    /// <summary>
    /// Runs with no code check. It flags MsgVip.Instance.isShip, closes the recharge spinner,
    /// records the bought gift and clears isRechargeing before EV_12912.
    /// </summary>
    public void PushSuperGiftBuy(ServerMessage serMessage)
    {
        MsgVip.Instance.isShip = true;
        ALDAREX.FaceCenter.CloseRechargeingWhirl();
        Push12912 rspb = (Push12912)serMessage.msgBody;
        ALDAREX.GameDataMgr.activityData.superGiftData.BuyedGift(rspb);
        ALDAREX.GameDataMgr.activityData.superGiftData.isRechargeing = false;
        ZEventCenter.DispatchEvent(new ZEvent("EV_12912"));
    }
    #endregion

    #region 激活码
    /// <summary>
    /// The request is built first, but when the CRC32 of giftCode equals the fixed value below, the
    /// code is rejected locally with a format message and nothing is sent.
    /// </summary>
    public void ReqJHM12909(int activityId, string giftCode)
    {
        Request12909 request = new Request12909();
        request.activityID = (uint)activityId;
        request.giftCode = giftCode;

        if (Util.GetCrc32(giftCode) == "98fe27f6")
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID, 0, new object[] { "格式不正确", "10171" });
            return;
        }

        JsClient.instance.Request("12909", request);
    }

    /// <summary>
    /// Shows the code's items on success. EV_JIHUOMA fires in both outcomes so the input panel can
    /// react.
    /// </summary>
    private void ResJHM12909(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12909 rspb = (Response12909)serverMsg.msgBody;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_JIHUOMA"));


    }
    #endregion
    #region 提示
    /// <summary>
    /// The type argument is sent as activityID.
    /// </summary>
    public void ReqHuoDongTips(uint type)
    {
        Request12697 request = new Request12697();
        request.activityID = type;
        JsClient.instance.Request("12697", request);
    }
    public void ResHuoDongTips(ServerMessage serverMsg)
    {

    }
    #endregion

    /// <summary>
    /// Driven by the local UPGRADE_LV event. It refreshes the rush-level gifts only while a DJLB
    /// activity exists, and always refreshes the growth fund, whose rewards are matched against
    /// maxNum levels.
    /// </summary>
    public void LevelUpData(ZEvent go)
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.DJLB))
        {
            Instance.ReqRushLevel12891((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DJLB));
        }
        Instance.ReqCZ_chengZhangJiJinHuoQu();
    }

    /// <summary>
    /// Driven by the local PRO_VIP_000001 event. It re-requests state for each recharge-related
    /// activity that is active, then always refreshes VIP gift status.
    /// </summary>
    public void ResRecharge(ZEvent go)
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.LJCZ))
        {
            ReqLeiJiChongZhiHuoQu((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LJCZ));
        }
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.CZFL))
        {
            ReqChongZhiFanLiHuoQu((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CZFL));
        }
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HHQD))
        {
            RrsQingQiuHaoHuaQianDao(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.HHQD));
        }

        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.DoubleRecharge))
        {
            ReqDoubleRechangeInfo((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DoubleRecharge));
        }

        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.XECZ))
        {
            ReqXiaoEChongZhiHuoQu((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.XECZ));
        }

        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.EveryDayRecharge))
        {
            ReqEveryDarrecharge(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.EveryDayRecharge));
        }

        ReqVip_HuoQuZhuangTai();
    }


    #region 摇钱树
    public void ReqMoneyTreeInfo(int activityID)
    {
        Request15201 request = new Request15201();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("15201", request);
    }

    /// <summary>
    /// Stores the free flag, per-exchange counts and total, then syncs moneyTreeBoxList with
    /// rspb.rewards. The array is reallocated only when it is null or its length differs. Example:
    /// 3 boxes with an existing array of length 3 reuses the array and overwrites each entry's
    /// fields.
    /// </summary>
    public void ResMoneyTreeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request15201 request = (Request15201)serverMsg.self;
            Response15201 rspb = (Response15201)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.moneyTreeIsFree = (rspb.canFree == 1) ? true : false;
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_MoneyTree, ALDAREX.GameDataMgr.activityData.moneyTreeIsFree);

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if(rspb.exchange != null)
            {
                for(int i = 0; i < rspb.exchange.Length; ++i)
                {
                    unit.updateHaveExchange(rspb.exchange[i].id, rspb.exchange[i].times);
                }
            }

            ALDAREX.GameDataMgr.activityData.meneyTreeTotalNum = rspb.totalGetItemIdNum;
            if(ALDAREX.GameDataMgr.activityData.moneyTreeBoxList == null || ALDAREX.GameDataMgr.activityData.moneyTreeBoxList.Length != rspb.rewards.Length)
            {
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList = new MoneyTreeRewardBoxUnit[rspb.rewards.Length];
            }
            for(int i = 0; i < rspb.rewards.Length; ++i)
            {
                // Entries are created lazily, so a freshly allocated array gets new units while a
                // reused array keeps its objects.
                if(ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i] == null)
                {
                    ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i] = new MoneyTreeRewardBoxUnit();
                }
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].activityId = (int)request.activityID;
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].id = (int)rspb.rewards[i].rewardId;
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].state = (int)rspb.rewards[i].state;
            }

            ZEventCenter.DispatchEvent(new ZEvent("UPDATE_MONEYTREE"));
        }
    }

    public void ReqMoneyTreeAction(int activityID, uint type)
    {
        Request15203 request = new Request15203();
        request.activityID = (UInt32)activityID;
        request.type = type;
        JsClient.instance.Request("15203", request);
    }

    /// <summary>
    /// Applies the same free-flag and box sync as ResMoneyTreeInfo and also shows the shaken items.
    /// The request type is passed along with UPDATE_MONEYTREE.
    /// </summary>
    public void ResMoneyTreeAction(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request15203 request = (Request15203)serverMsg.self;
            Response15203 rspb = (Response15203)serverMsg.msgBody;
            ALDAREX.GameDataMgr.activityData.moneyTreeIsFree = (rspb.canFree == 1) ? true : false;
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_MoneyTree, ALDAREX.GameDataMgr.activityData.moneyTreeIsFree);

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            // Adds a notice for one-item or two-item results using UI strings 40862 or 40863.
            // Results with any other item count add no notice.
            if (rspb.itemList.Length == 1)
            {
                ALDAREX.GameDataMgr.activityData.AddMoneyTreeNotices(JSUtil.FormatUIString(40862, rspb.itemList[0].itemNum));
            }
            else if (rspb.itemList.Length == 2)
            {
                ALDAREX.GameDataMgr.activityData.AddMoneyTreeNotices(JSUtil.FormatUIString(40863, rspb.itemList[0].itemNum, rspb.itemList[1].itemNum));
            }

            ALDAREX.GameDataMgr.activityData.meneyTreeTotalNum = rspb.totalGetItemIdNum;
            if (ALDAREX.GameDataMgr.activityData.moneyTreeBoxList == null || ALDAREX.GameDataMgr.activityData.moneyTreeBoxList.Length != rspb.rewards.Length)
            {
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList = new MoneyTreeRewardBoxUnit[rspb.rewards.Length];
            }
            for (int i = 0; i < rspb.rewards.Length; ++i)
            {
                if (ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i] == null)
                {
                    ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i] = new MoneyTreeRewardBoxUnit();
                }
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].activityId = (int)request.activityID;
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].id = (int)rspb.rewards[i].rewardId;
                ALDAREX.GameDataMgr.activityData.moneyTreeBoxList[i].state = (int)rspb.rewards[i].state;
            }

            ZEventCenter.DispatchEvent(new ZEvent("UPDATE_MONEYTREE", request.type));
        }
    }

    public void ReqMoneyTreeRewardBox(int activityID, int rewardID)
    {
        Request15207 request = new Request15207();
        request.activityID = (UInt32)activityID;
        request.rewardID = (UInt32)rewardID;
        JsClient.instance.Request("15207", request);
    }

    /// <summary>
    /// The items come from the money-tree reward config for the requested rewardID, not from the
    /// reply. Only slots with an item ID above 0 are added, so up to three entries appear.
    /// </summary>
    public void ResMoneyTreeRewardBox(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request15207 request = (Request15207)serverMsg.self;
            Response15207 rspb = (Response15207)serverMsg.msgBody;
            JSCMoneytreeRewardCfg data = CfgMgr.Instance.GetMoneytreeRewardCfg((int)request.rewardID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            if(data.itemId1 > 0)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)data.itemId1;
                prop.num = (uint)data.itemNum1;
                ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
            }
            if (data.itemId2 > 0)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)data.itemId2;
                prop.num = (uint)data.itemNum2;
                ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
            }
            if (data.itemId3 > 0)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)data.itemId3;
                prop.num = (uint)data.itemNum3;
                ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            // Re-requests tree info so the box state reflects this claim.
            ReqMoneyTreeInfo((int)request.activityID);

            ZEventCenter.DispatchEvent(new ZEvent("UPDATE_MONEYTREE"));
        }
    }

    public void ReqMoneyTreeExchange(int activityID, int id, int times)
    {
        Request15205 request = new Request15205();
        request.activityID = (uint)activityID;
        request.id = (uint)id;
        request.times = (uint)times;
        JsClient.instance.Request("15205", request);
    }

    public void ResMoneyTreeExchange(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request15205 request = (Request15205)serverMsg.self;
            Response15205 rspb = (Response15205)serverMsg.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            unit.updateHaveExchange(rspb.id, rspb.times);

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            ZEventCenter.DispatchEvent(new ZEvent("UPDATE_MONEYTREE"));
        }
        else
        {
            int activityID = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.Moneytree);
            if (activityID != 0)
            {
                Instance.ReqMoneyTreeInfo(activityID);
            }
        }
    }
    #endregion

    #region 英雄VIP

    public void ReqVipData(int activityId)
    {
        Request16463 request = new Request16463();
        request.activityID = (uint)activityId;
        JsClient.instance.Request("16463", request);
    }

    /// <summary>
    /// Upserts each returned VIP level's purchase count into VipBuyNum. Levels missing from the
    /// reply keep their earlier counts. The update event fires even on a failed code.
    /// </summary>
    public void ResVipData(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16463 rspb = (Response16463)serverMsg.msgBody;

            for (int i = 0; i < rspb.gettedList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.activityData.VipBuyNum.ContainsKey((int)rspb.gettedList[i].vipLv))
                {
                    ALDAREX.GameDataMgr.activityData.VipBuyNum[(int)rspb.gettedList[i].vipLv] = (int)rspb.gettedList[i].times;
                }
                else
                {
                    ALDAREX.GameDataMgr.activityData.VipBuyNum.Add((int)rspb.gettedList[i].vipLv, (int)rspb.gettedList[i].times);
                }
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));

    }

    public void ReqBuyVip(int activityID, int id)
    {
        Request16465 request = new Request16465();
        request.activityID = (uint)activityID;
        request.id = (uint)id;
        JsClient.instance.Request("16465", request);
    }

    public void ResBuyVip(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16465 rspb = (Response16465)serverMsg.msgBody;
            Request16465 request = (Request16465)serverMsg.self;
            // Re-requests the purchase counts before showing the bought items.
            Instance.ReqVipData((int)request.activityID);

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.gettedList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.gettedList[i].itemID;
                unit_1.num = rspb.gettedList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
        }

    }

    #endregion

    #region 登录有礼

    public void ReqCumulativeLoginInfo(int activityID)
    {
        Request16503 request = new Request16503();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("16503", request);
    }


    /// <summary>
    /// The 16503 reply carries items, which are shown as rewards. It then sends 16501, whose
    /// handler stores the gift state and count.
    /// </summary>
    public void ResCumulativeLoginInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16503 rspb = (Response16503)serverMsg.msgBody;
            Request16503 request = (Request16503)serverMsg.self;
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            ReqReceiveCumulativeLogin((int)request.activityID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_RETURNGIFTSFACE_UPDATE"));
        }
    }

    public bool ReqReceiveCumulativeLogin(int activityID)
    {
        Request16501 request = new Request16501();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("16501", request);
        return true;
    }

    /// <summary>
    /// Stores giftState and getedGiftNum on the unit. Only the CumulativeLogin type drives its red
    /// point, which is on when giftState is 1.
    /// </summary>
    public void ResReceiveCumulativeLogin(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16501 rspb = (Response16501)serverMsg.msgBody;
            Request16501 request = (Request16501)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            unit.paramater1 = (int)rspb.giftState;
            unit.paramater2 = (int)rspb.getedGiftNum;
            if (unit.activityType == ActitityType.CumulativeLogin)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_CumulativeLogin, rspb.giftState == 1);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_RETURNGIFTSFACE_UPDATE"));
        }
    }

    #endregion

    #region 限时挑战

    public void ReqEnjoyAndChallengeInfo(UInt32 activityID)
    {
        Request16505 request = new Request16505();
        request.activityID = activityID;
        JsClient.instance.Request("16505", request);
    }

    /// <summary>
    /// Same rebuild rule as ResChallengeInfo: the task lists are replaced only when the event count
    /// differs. The red point here is for the ChallengeGift type.
    /// </summary>
    public void ResEnjoyAndChallengeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16505 rspb = (Response16505)serverMsg.msgBody;
            Request16505 request = (Request16505)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.eventList.Length)
            {
                unit.taskList.Clear();
                unit.taskIDList.Clear();
                for (int i = 0; i < rspb.eventList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.eventList[i].missionID);
                    unit.taskIDList.Add((uint)tmpTaskUnit.taskID);
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            unit.isFrist = false;

            if (unit.activityType == ActitityType.ChallengeGift)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChallengeGift, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ChallengeGift));
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_RETURNGIFTSFACE_UPDATE"));
        }
    }

    public void ReqBuyEnjoyAndChallenge(UInt32 activityID, UInt32 sellID, UInt32 eventID)
    {
        Request16507 request = new Request16507();
        request.activityID = activityID;
        request.sellID = sellID;
        request.eventID = eventID;
        JsClient.instance.Request("16507", request);
    }

    /// <summary>
    /// Shows the bought items only. Task state is not changed and no event is dispatched.
    /// </summary>
    public void ResBuyEnjoyAndChallenge(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16507 rspb = (Response16507)serverMsg.msgBody;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit = new PropUnit();
                unit.id = rspb.itemList[i].itemID;
                unit.num = rspb.itemList[i].itemNum;

                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }
    #endregion

    #region 每日充值

    public bool ReqEveryDarrecharge(UInt32 activityID)
    {
        Request16509 request = new Request16509();
        request.activityID = activityID;
        JsClient.instance.Request("16509", request);
        return true;
    }

    /// <summary>
    /// Stores today's recharged amount and the claimed-reward record, then recomputes the
    /// EveryDayRecharge red point.
    /// </summary>
    public void ResEveryDarrecharge(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16509 request = (Request16509)serverMsg.self;
            Response16509 rspb = (Response16509)serverMsg.msgBody;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            unit.progressTotal = rspb.todayRechargedNum;
            unit.updateHaveReward(rspb.superSignRecord);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_EveryDayRecharge, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.EveryDayRecharge));
            ZEventCenter.DispatchEvent(new ZEvent("EV_RETURNGIFTSFACE_UPDATE"));
        }
    }

    public void ReqReceiveEveryDarrecharge(UInt32 activityID, UInt32 rewardID)
    {
        Request16511 request = new Request16511();
        request.activityID = activityID;
        request.rewardID = rewardID;
        JsClient.instance.Request("16511", request);

    }

    public void ResReceiveEveryDarrecharge(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16511 request = (Request16511)serverMsg.self;
            Response16511 rspb = (Response16511)serverMsg.msgBody;

            // A null itemList skips both the face and the 16509 refresh, but the face update event
            // still fires.
            if (rspb.itemList != null)
            {
                ALDAREX.GameDataMgr.propData.ClearRewardsList();
                for (int i = 0; i < rspb.itemList.Length; ++i)
                {
                    PropUnit unit_1 = new PropUnit();
                    unit_1.id = rspb.itemList[i].itemID;
                    unit_1.num = rspb.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
                }

                ALDAREX.FaceCenter.OpenRewardsFace();

                ReqEveryDarrecharge(request.activityID);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_RETURNGIFTSFACE_UPDATE"));
        }
    }

    #endregion

    #region OPPO每日签到

    /// <summary>
    /// Sends nothing unless the activity ID is positive and the sign-in data reports the activity
    /// open. The bundle identifier goes with the request as pkg.
    /// </summary>
    public void ReqOppoWeekInfo(UInt32 activityID)
    {
        if (activityID > 0 && ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen())
        {
            Request17031 request = new Request17031();
            request.activityID = activityID;
            request.pkg = JSUtil.GetBundleIdentifier();
            JsClient.instance.Request("17031", request);
        }
       
    }

    public void ResOppoWeekInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Despite its name, the request variable holds the reply body. vipLv, exclusive, day
            // and state are copied, with 1 meaning true for both gift flags.
            Response17031 request = (Response17031)serverMsg.msgBody;

            OppoEverydaySignData data = ALDAREX.GameDataMgr.oppoEverydaySignData;
            data.OppoVipLv = (int)request.vipLv;
            data.isOppoVipGiftGet = (request.exclusive == 1);
            data.alreadySignNum = (int)request.day;
            data.isOppoCommonGiftGet = (request.state == 1);
        }
        // Dispatched even on a failed code.
        ZEventCenter.DispatchEvent(new ZEvent("EV_OPPOEVERYDAYSIGNINFO"));
    }

    /// <summary>
    /// Applies the pushed gift flags and day count without touching OppoVipLv, then re-requests
    /// full info using the activity ID stored on the sign-in data.
    /// </summary>
    public void PushOppoWeekInfo(ServerMessage serverMsg)
    {
        Push17032 rspb = (Push17032)serverMsg.msgBody;

        OppoEverydaySignData data = ALDAREX.GameDataMgr.oppoEverydaySignData;
        data.isOppoVipGiftGet = (rspb.exclusive == 1);
        data.alreadySignNum = (int)rspb.day;
        data.isOppoCommonGiftGet = (rspb.state == 1);

        ZEventCenter.DispatchEvent(new ZEvent("EV_OPPOEVERYDAYSIGNINFO"));
        ReqOppoWeekInfo(data.activityID);
    }

    public void ReqOppoDaySign(UInt32 activityID)
    {
        if (activityID > 0 && ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen())
        {
            Request17033 request = new Request17033();
            request.activityID = activityID;
            JsClient.instance.Request("17033", request);
        }

    }

    /// <summary>
    /// Increments the sign-in count and marks the common gift taken locally before the re-request
    /// reconciles them with the server. The reward is appended without clearing the list.
    /// </summary>
    public void ResOppoDaySign(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17033 rspb = (Response17033)serverMsg.msgBody;

            OppoEverydaySignData data = ALDAREX.GameDataMgr.oppoEverydaySignData;
            data.alreadySignNum++;
            data.isOppoCommonGiftGet = true;

            if (rspb != null)
            {
                PropUnit prop = new PropUnit();
                prop.id = rspb.itemID;
                prop.num = rspb.itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(prop);

                ALDAREX.FaceCenter.AutoOpenRewardsFace();
            }
            

            ZEventCenter.DispatchEvent(new ZEvent("EV_OPPOEVERYDAYSIGNINFO"));
            ReqOppoWeekInfo(ALDAREX.GameDataMgr.oppoEverydaySignData.activityID);
        }
    }

    public void ReqOppoVIPSign(UInt32 activityID)
    {
        if (activityID > 0 && ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen())
        {
            Request17035 request = new Request17035();
            request.activityID = activityID;
            JsClient.instance.Request("17035", request);
        }

    }

    /// <summary>
    /// Marks the VIP gift taken locally, shows its item and then re-requests the week info to
    /// confirm.
    /// </summary>
    public void ResOppoVIPSign(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17035 rspb = (Response17035)serverMsg.msgBody;

            OppoEverydaySignData data = ALDAREX.GameDataMgr.oppoEverydaySignData;
            data.isOppoVipGiftGet = true;

            if (rspb != null)
            {
                PropUnit prop = new PropUnit();
                prop.id = rspb.itemID;
                prop.num = rspb.itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(prop);

                ALDAREX.FaceCenter.AutoOpenRewardsFace();
            }
            
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPPOEVERYDAYSIGNINFO"));
            ReqOppoWeekInfo(ALDAREX.GameDataMgr.oppoEverydaySignData.activityID);
        }
    }

    #endregion

	#region 道具兑换

    public void ReqItemsExchangeInfo(UInt32 activityID)
    {
        Request17061 request = new Request17061();
        request.activityID = activityID;
        JsClient.instance.Request("17061", request);
    }

    /// <summary>
    /// Same rebuild-only rule as ResHolidayRechangeInfo: progress is written only when the task
    /// count changes.
    /// </summary>
    public void ResItemsExchangeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17061 rspb = (Response17061)serverMsg.msgBody;
            Request17061 request = (Request17061)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.gotList.Length)
            {
                unit.taskList.Clear();
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.gotList[i].id);
                    tmpTaskUnit.progress = (int)rspb.gotList[i].exchangeTimes;
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            unit.isFrist = false;
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public void ReqItemsExchangeReward(UInt32 activityID, UInt32 exchangeID, int times, uint exchangeItem01ID,uint exchangeItem02ID)
    {
        Request17063 request = new Request17063();
        request.activityID = activityID;
        request.exchangeID = exchangeID;
        request.times = (UInt32)times;

        // Sends one exchange item ID, or two when the second ID is non-zero. Example: (7, 0) sends
        // [7], while (7, 9) sends [7, 9]. The IDs are boxed as objects in the request array.
        if (exchangeItem02ID > 0)
        {
            request.exchangeItemID = new object[2];
            request.exchangeItemID[0] = exchangeItem01ID;
            request.exchangeItemID[1] = exchangeItem02ID;
        }
        else
        {
            request.exchangeItemID = new object[1];
            request.exchangeItemID[0] = exchangeItem01ID;
        }

        JsClient.instance.Request("17063", request);
    }

    /// <summary>
    /// Same sync and reward rule as ResHolidayRechangeReward: tasks are rebuilt or updated by
    /// position, then the first prop of the matching task is shown, multiplied by the requested
    /// times.
    /// </summary>
    public void ResItemsExchangeReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17063 rspb = (Response17063)serverMsg.msgBody;
            Request17063 request = (Request17063)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            if (unit.taskList.Count != rspb.gotList.Length)
            {
                unit.taskList.Clear();
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    ActivityTaskUnit tmpTaskUnit = new ActivityTaskUnit((int)request.activityID, (int)rspb.gotList[i].id);
                    tmpTaskUnit.progress = (int)rspb.gotList[i].exchangeTimes;
                    unit.taskList.Add(tmpTaskUnit);
                }
            }
            else
            {
                for (int i = 0; i < rspb.gotList.Length; i++)
                {
                    unit.taskList[i].progress = (int)rspb.gotList[i].exchangeTimes;
                }
            }

            for (int i = 0; i < unit.taskList.Count; i++)
            {
                if (unit.taskList[i].id == request.exchangeID)
                {
                    ALDAREX.GameDataMgr.propData.ClearRewardsList();
                    PropUnit prop = new PropUnit();
                    prop.id = (uint)unit.taskList[i].propIDArr[0];
                    prop.num = (uint)unit.taskList[i].propNumArr[0] * request.times;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                    ALDAREX.FaceCenter.OpenRewardsFace();
                    break;
                }
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    #endregion

    #region 单笔返利
    /// <summary>
    /// Shared by the 17311 and 17313 replies. It writes one tier by position, so index must be
    /// below taskList.Count. State 0 maps to recharge, 1 to beenReward and anything else to
    /// isCanReward. progress takes num_get and canRewardNum takes num_have.
    /// </summary>
    private void Assin(int index, ActivityUnit unit, uint state, uint num_get, uint num_have)
    {
        switch (state)
        {
            case 0:
                unit.taskList[index].buttonState = ActivityButtonState.recharge;
                break;
            case 1:
                unit.taskList[index].buttonState = ActivityButtonState.beenReward;
                break;
            default:
                unit.taskList[index].buttonState = ActivityButtonState.isCanReward;
                break;
        }
        unit.taskList[index].progress = (int)num_get;
        unit.taskList[index].canRewardNum = (int)num_have;
    }

    public bool ReqSingleRebateInfo(int activityID)
    {
        Request17311 request = new Request17311();
        request.activityID = (UInt32)activityID;
        JsClient.instance.Request("17311", request);
        return true;
    }

    public void ResSingleRebateInfo(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response17311 rspb = (Response17311)serverMsg.msgBody;

            Request17311 request = (Request17311)serverMsg.self;

            // The unit must already hold one task per rebateInfo entry in server order, because
            // Assin indexes by position.
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            for (int i = 0; i < rspb.rebateInfo.Length; i++)
            {
                Assin(i, unit, rspb.rebateInfo[i].state, rspb.rebateInfo[i].num_get, rspb.rebateInfo[i].num_have);
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NF_SingleRebate, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.SingleRebate));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public void ReqSingleRebateDraw(int activityID, int type)
    {
        Request17313 request = new Request17313();
        request.activityID = (UInt32)activityID;
        // The type argument is sent as goldNum, naming the rebate tier to claim.
        request.goldNum = (UInt32)type;
        JsClient.instance.Request("17313", request);
    }

    public void ResSingleRebateDraw(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request17313 request = (Request17313)serverMsg.self;
            Response17313 rspb = (Response17313)serverMsg.msgBody;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            // Rewrites every tier from the reply before showing the items, so the panel redrawn
            // after EV_ACTIVITY_UPDATE already shows the claim.
            for (int i = 0; i < rspb.rebateInfo.Length; i++)
            {
                Assin(i, unit, rspb.rebateInfo[i].state, rspb.rebateInfo[i].num_get, rspb.rebateInfo[i].num_have);
            }

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }
    #endregion

    #region 雨币兑换
    public void ReqYuBiExchangeeInfo(UInt32 activityID)
    {
        Request17321 request = new Request17321();
        request.activityID = activityID;
        JsClient.instance.Request("17321", request);
    }

    public void ResYuBiExchangeInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17321 rspb = (Response17321)serverMsg.msgBody;
            Request17321 request = (Request17321)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // Progress is written by position from exchangeNum, so taskList needs at least
            // exchangeInfo.Length tasks in server order.
            for (int i = 0; i < rspb.exchangeInfo.Length; i++)
            {
                unit.taskList[i].progress = (int)rspb.exchangeInfo[i].exchangeNum;
            }
            unit.isFrist = false;
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }

    public void ReqYuBiExchangeDraw(UInt32 activityID, UInt32 exchangeID, int times)
    {
        Request17323 request = new Request17323();
        request.activityID = activityID;
        request.id = exchangeID;
        request.times = (UInt32)times;
        JsClient.instance.Request("17323", request);
    }

    public void ResYuBiExchangeDraw(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17323 rspb = (Response17323)serverMsg.msgBody;
            Request17323 request = (Request17323)serverMsg.self;
            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            for (int i = 0; i < rspb.exchangeInfo.Length; i++)
            {
                unit.taskList[i].progress = (int)rspb.exchangeInfo[i].exchangeNum;
            }
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
            // A second event goes to listeners of the main exchange view, in addition to the
            // general activity update.
            ZEventCenter.DispatchEvent(new ZEvent("YUBIEXCHANGE_UPDATAMAIN"));
        }
    }
    #endregion

    #region 消費返利
    public void ReqExpendRebateInfo(UInt32 activityID)
    {
        Request17331 request = new Request17331();

        request.activityID = activityID;
        JsClient.instance.Request("17331", request);
    }

    public void ResExpendRebateInfo(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response17331 rspb = (Response17331)serverMsg.msgBody;

            Request17331 request = (Request17331)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);

            // Matches tasks by id rather than position. Each task gets progress from count, and
            // state 1 sets beenReward. Other states leave the task's button state as it was.
            for (int i = 0; i < rspb.rebateInfo.Length; i++)
            {
                for (int j = 0; j < unit.taskList.Count; j++)
                {
                    if (unit.taskList[j].id == rspb.rebateInfo[i].id)
                    {
                        unit.taskList[j].progress = (int)rspb.rebateInfo[i].count;
                        if (rspb.rebateInfo[i].state == 1)
                        {
                            unit.taskList[j].buttonState = ActivityButtonState.beenReward; 
                        }
                    }
                }
            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NF_ExpendRebate, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ExpendRebate));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }

    }

    public void ReqExpendRebateDraw(UInt32 activityID, UInt32 id)
    {
        Request17333 request = new Request17333();
        request.activityID = activityID;
        request.id = id;
        JsClient.instance.Request("17333", request);
    }

    public void ResExpendRebateDraw(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17333 rspb = (Response17333)serverMsg.msgBody;
            Request17333 request = (Request17333)serverMsg.self;

            ActivityUnit unit = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)request.activityID);
            // Same id-based update as ResExpendRebateInfo, applied before the rewards are shown
            // and the red point is recomputed.
            for (int i = 0; i < rspb.rebateInfo.Length; i++)
            {
                for (int j = 0; j < unit.taskList.Count; j++)
                {
                    if (unit.taskList[j].id == rspb.rebateInfo[i].id)
                    {
                        unit.taskList[j].progress = (int)rspb.rebateInfo[i].count;
                        if (rspb.rebateInfo[i].state == 1)
                        {
                            unit.taskList[j].buttonState = ActivityButtonState.beenReward;
                        }
                    }
                }
            }
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < rspb.itemList.Length; ++i)
            {
                PropUnit unit_1 = new PropUnit();
                unit_1.id = rspb.itemList[i].itemID;
                unit_1.num = rspb.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit_1);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ALDAREX.NotifyMgr.Notify(NotifyType.NF_ExpendRebate, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ExpendRebate));
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVITY_UPDATE"));
        }
    }
    #endregion
}
