/*
 * Client side of the boss protocol, codes 12501 to 12510: it sends boss requests and applies
 * responses and pushes to the shared bossData and boxRewardData, then dispatches ZEvents. The
 * info-list response and the 12502 push build BossUnit entries in the same way, including turning
 * the server's survival time into an absolute time by adding the current server time. Handlers
 * that can change the set of bosses refresh the friend-boss notification from
 * bossData.IsHaveFriendBoss. The kill-count push recomputes reward box states, and claiming a box
 * builds its item list from the local reward table.
 */
using System.Collections.Generic;
using CEvent;
using ZMG;
public class MsgBoss
{

    #region 单例模式
    protected static MsgBoss _instance;
    /// <summary>
    /// 单例模式
    /// </summary>
    public static MsgBoss Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgBoss();
            }
            return _instance;
        }
    }
    #endregion



    public void Init()
    {
        // Each listener code matches the Req method that sends the same code, except that 12502,
        // 12504, 12506, 12508 and 12510 are server pushes with no request.
        JsClient.instance.AddEventListener("12501", ResInvitationFriend);
        JsClient.instance.AddEventListener("12502", PushBossInfo);
        JsClient.instance.AddEventListener("12503", ResReceiveReward);
        JsClient.instance.AddEventListener("12504", PushNewTriggerBoss);
        JsClient.instance.AddEventListener("12505", ResGetBosssInfoList);
        JsClient.instance.AddEventListener("12506", PushRemoveBoss);
        JsClient.instance.AddEventListener("12507", ResSweepBoss);
        JsClient.instance.AddEventListener("12508", PushDieBoss);

        JsClient.instance.AddEventListener("12510", PushBossKillNumBox);
        JsClient.instance.AddEventListener("12509", ResRewardsBossKillBox);

    }

    //【12501】 请求：邀请好友
    public void ReqInvitationFriend(string bossId)
    {
        Request12501 req                    = new Request12501();
        req.bossID                          = bossId;
        
        JsClient.instance.Request("12501", req);
    }
    public void ResInvitationFriend(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_INVITATION_FRIEND"));
        }
    }


    #region 领取奖励

    //【12503】 请求：领取奖励
    public void ReqReceiveReward(string bossId)
    {
        Request12503 req                    = new Request12503();

        req.bossID                          = bossId;

        JsClient.instance.Request("12503", req);
    }
    public void ResReceiveReward(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response12503 resout = (Response12503)serMessage.msgBody;

            // The stored reward count is replaced with the server's value on every success.
            ALDAREX.GameDataMgr.bossData.CurRewardCount = resout.rewardTimes;

            List<Items> itemsList = new List<Items>();
            // Reward entries are converted into an Items list and passed as the event payload.
            for (int i = 0; i < resout.itemList.Length; i++)
            {
                Items item = new Items();
                item.id = resout.itemList[i].itemID;
                item.num = resout.itemList[i].itemNum;
                itemsList.Add(item);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_RECEIVE_REWARD",itemsList));
        }
    }
    #endregion

    #region 获取BOSS信息列表

    //【12505】 请求：获取BOSS信息列表
    public void ReqGetBossInfoList()
    {
        Request12505 req = new Request12505();

        JsClient.instance.Request("12505", req);
    }
    public void ResGetBosssInfoList(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response12505 resout = (Response12505)serMessage.msgBody;

            // The reward count is updated even when bossList is null.
            ALDAREX.GameDataMgr.bossData.CurRewardCount = resout.rewardTimes;

            if (resout.bossList != null)
            {
                for (int i = 0; i < resout.bossList.Length; i++)
                {
                    BossUnit unit = new BossUnit();
                    unit.bossId = resout.bossList[i].bossID;
                    unit.type = resout.bossList[i].type;
                    unit.progress = resout.bossList[i].progress;
                    unit.isOwner = resout.bossList[i].isOwner;
                    unit.invited = resout.bossList[i].invited;
                    unit.lv = resout.bossList[i].lv;
                    unit.hp = resout.bossList[i].hp;
                    unit.monsterID = resout.bossList[i].monsterID;
                    // The server's survivalTime is added to the current server time to give an
                    // absolute end time. For example, 600 received at serverTime 1000 is stored as
                    // 1600.
                    unit.survivalTime = resout.bossList[i].survivalTime + ZMG.TimeMgr.serverTime;
                    unit.templateID = resout.bossList[i].templateID;

                    ALDAREX.GameDataMgr.bossData.AddBossUnit(unit);
                }
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_INFO_LIST"));

            // The notification is refreshed after the list is applied, and it is driven by whether
            // any friend boss remains.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Challenge_friend_boss, ALDAREX.GameDataMgr.bossData.IsHaveFriendBoss(), 0);


        }
    }
    #endregion


    #region BOSS状态推送

    //【12502】 推送：推送BOSS信息及奖励次数
    public void PushBossInfo(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Push12502 resout = (Push12502)serMessage.msgBody;

            // Same unit building as ResGetBosssInfoList, but the result is announced as
            // EV_BOSS_PUSH_UNIT_INFO.
            ALDAREX.GameDataMgr.bossData.CurRewardCount = resout.rewardTimes;

            if (resout.bossList != null)
            {
                for (int i = 0; i < resout.bossList.Length; i++)
                {
                    BossUnit unit = new BossUnit();
                    unit.bossId = resout.bossList[i].bossID;
                    unit.type = resout.bossList[i].type;
                    unit.progress = resout.bossList[i].progress;
                    unit.isOwner = resout.bossList[i].isOwner;
                    unit.invited = resout.bossList[i].invited;
                    unit.lv = resout.bossList[i].lv;
                    unit.hp = resout.bossList[i].hp;
                    unit.monsterID = resout.bossList[i].monsterID;
                    unit.survivalTime = resout.bossList[i].survivalTime + ZMG.TimeMgr.serverTime;
                    unit.templateID = resout.bossList[i].templateID;

                    ALDAREX.GameDataMgr.bossData.AddBossUnit(unit);
                }
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_PUSH_UNIT_INFO"));

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Challenge_friend_boss, ALDAREX.GameDataMgr.bossData.IsHaveFriendBoss(), 0);

        }
    }
    
    //【12504】 推送：推送新触发BOSS
    public void PushNewTriggerBoss(ServerMessage serMessage)
    {
        Push12504 res = (Push12504)serMessage.msgBody;
        // The boss is only activated in bossData by id; no event or notification is sent here.
        ALDAREX.GameDataMgr.bossData.ActivityBoss(res.bossID);
    }
    
    //【12506】 推送：推送BOSS消失
    public void PushRemoveBoss(ServerMessage serMessage)
    {
        Push12506 resout = (Push12506)serMessage.msgBody;
        RemoveBoss(resout.bossID);
    }

    /// <summary>
    /// Removes the boss, dispatches EV_BOSS_PUSH_REMOVE with its id, and refreshes the friend-boss
    /// notification. PushRemoveBoss calls it for each 12506 push.
    /// </summary>
    public void RemoveBoss(string bossId)
    {
        ALDAREX.GameDataMgr.bossData.RemoveBossUnit(bossId);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_PUSH_REMOVE", bossId));

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Challenge_friend_boss, ALDAREX.GameDataMgr.bossData.IsHaveFriendBoss(), 0);
    }
    
    //【12508】 推送：BOSS被击败
    public void PushDieBoss(ServerMessage serMessage)
    {
        Push12508 resout = (Push12508)serMessage.msgBody;

        // A defeated boss is only announced here; it stays in bossData.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_PUSH_DIE", resout.bossID));
    }

    #endregion
    
    #region 扫荡boss

    //【12507】 请求：扫荡boss
    public void ReqSweepBoss(string bossId)
    {
        Request12507 req = new Request12507();
        req.bossID = bossId;
        JsClient.instance.Request("12507", req); 
    }

    public void ResSweepBoss(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            Request12507 question           = (Request12507)serMessage.self;
            Response12507 resout            = (Response12507)serMessage.msgBody;

            // The boss is looked up by the id in the echoed request. If it is no longer held
            // locally, no sweep event is sent.
            BossUnit unit = ALDAREX.GameDataMgr.bossData.GetBossUnit(question.bossID);
            if (unit == null) return;

            BossSweepUnit boss              = new BossSweepUnit();
            // maxHp comes from the local unit, while exp, remaining hp and damage come from the
            // response.
            boss.Assin(unit.bossId, resout.exp, resout.lastHp, unit.maxHp, resout.damage);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_SWEEP", boss));
        }
    }

    #endregion


    //【12510】 推送：推送计数表
    public void PushBossKillNumBox(ServerMessage serMessage)
    {
        Push12510 res = (Push12510)serMessage.msgBody;

        ALDAREX.GameDataMgr.bossData.bossKillNum = res.killedNum;    //推送当前总击杀数量。让判断状态的时候使用总数判断。不需要动态修改总击杀数量

        List<BossBoxUnit> boxList = ALDAREX.GameDataMgr.bossData.GetBossBoxList();
        for (int i = 0; i < boxList.Count; i++)
        {
            RewardBoxUnit trialUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)boxList[i].boxId);
            // Only boxes whose reward unit has count <= 0 are updated. With killedNum 5 and
            // thresholds 3 and 10, the first box becomes REWARDS and the second NOT_ARRIVED.
            if (trialUnit != null && trialUnit.count <= 0)
            {
                trialUnit.state = res.killedNum < boxList[i].skillBossNum ? REWARD_BOX_STATE.NOT_ARRIVED : REWARD_BOX_STATE.REWARDS;
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BOSS_BOX"));
    }
    //【12509】 请求：领取击杀宝箱
    public void ReqRewardsBossKillBox(uint killTimes)
    {
        Request12509 req = new Request12509();
        // The kill count is sent as index, and on reply it is used again to find the box through
        // GetBossBoxUnitByNum.
        req.index = killTimes;
        JsClient.instance.Request("12509", req);
    }
    //【12509】 响应领取击杀宝箱
    public void ResRewardsBossKillBox(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            ResRewardBoxData resout = new ResRewardBoxData();
            Request12509 req = (Request12509)serMessage.self;

            BossBoxUnit bossBoxUnit = ALDAREX.GameDataMgr.bossData.GetBossBoxUnitByNum ((int)req.index);
            // If no box or reward unit matches, the handler returns without dispatching
            // EV_REWARDS_BOSS_BOX.
            if (bossBoxUnit == null) return;

            RewardBoxUnit trialUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)bossBoxUnit.boxId);
            if (trialUnit == null)return;

            resout.itemList = new List<Items>(); 
            // Claimed items come from the local reward table entry for the box, not from the
            // server response.
            for (int i = 0; i < trialUnit.Rewards.Length; i++)
            {
                resout.itemList.Add(new Items(trialUnit.Rewards[i].id , trialUnit.Rewards[i].num));
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REWARDS_BOSS_BOX", resout));
        }
    }
}
