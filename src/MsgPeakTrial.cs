/*
 * Drives a peak trial screen through one lazily created instance whose Init registers four
 * responses and two server pushes. The home-page request 16471 is the hub: giving up and both
 * pushes simply re-request it. Its reply rebuilds GameDataMgr.peakTrialData: current floor and
 * counts, the per-team checkpoint entries, and the per-team hero positions in PTHeroPosDic.
 * ReqSaveTeme reads those teams back out to send them, and the battle-finish reply turns reward
 * items into both a finish record and the shared rewards list before notifying listeners.
 */
using System;
using System.Collections.Generic;
using CEvent;

public class MsgPeakTrial
{
	protected static MsgPeakTrial _instance;

	public static MsgPeakTrial Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgPeakTrial();
            }
            return _instance;
        }
    }

    public void Init()
	{
        // 16472 and 16474 are server pushes, not replies to a request from this class.
        JsClient.instance.AddEventListener("16471", new Action<ServerMessage>(ResPeakTrialFace));
        JsClient.instance.AddEventListener("16473", new Action<ServerMessage>(ResSaveTeme));
        JsClient.instance.AddEventListener("16475", new Action<ServerMessage>(ResBattleFinish));
        JsClient.instance.AddEventListener("16472", new Action<ServerMessage>(PushNewChapter));
        JsClient.instance.AddEventListener("16474", new Action<ServerMessage>(PushNewCustom));
        JsClient.instance.AddEventListener("16477", new Action<ServerMessage>(ResGiveUp));

	}

    /// <summary>
    /// 请求放弃挑战
    /// </summary>
    public void ReqGiveUp()
    {
        Request16477 msg = new Request16477();
        JsClient.instance.Request("16477", msg);
    }

    /// <summary>
    /// 响应放弃挑战
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResGiveUp(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // A successful give-up reloads the whole home page, not just the one field that
            // changed.
            ReqPeakTrialFace();
        }
    }
    /// <summary>
    /// 请求巅峰试炼首页
    /// </summary>
    public void ReqPeakTrialFace()
    {
        Request16471 message = new Request16471();
        JsClient.instance.Request("16471", message);
    }
    /// <summary>
    /// 响应巅峰试炼首页
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResPeakTrialFace(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16471 msg = (Response16471)serverMsg.msgBody;
            
            // When curFloorID is 0, the layer, floor and challenge counts keep their old values,
            // but the team data below is still rebuilt.
            if (msg.curFloorID > 0)
            {
                ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curLayerID = (uint)ALDAREX.GameDataMgr.peakTrialData.GetLayerCurID((int)msg.curFloorID);
                ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curLayerNum = msg.curFloorID;    //当前选中层
                ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.todayChallengeTimes = msg.todayTimes; //已挑战
                ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.todayMaxTimes = msg.maxTimes;   //最大挑战
            }
            //清除
            ALDAREX.GameDataMgr.peakTrialData.customInfo.Clear();
            //存储队伍信息
            for (int i = 0; i<msg.customList.Length; i++)
            {
                ALDAREX.GameDataMgr.peakTrialData.customInfo.Add(i, msg.customList[i]);
                // The current checkpoint is the entry with state 0, and curNeedTeam is its 1-based
                // position. For states [1,0,0], the last match wins and curNeedTeam ends at 3. If
                // no entry has state 0, both fields keep their earlier values.
                if (msg.customList[i].state == 0)
                {
                    ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curcustomID = msg.customList[i].customID;
                    ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curNeedTeam = i + 1;
                }
            }
            //存储queue
            for (int i = 0; i < ALDAREX.GameDataMgr.peakTrialData.PTHeroPosDic.Length; i++)
            {
                ALDAREX.GameDataMgr.peakTrialData.PTHeroPosDic[i].Clear();
            }
            for (int i = 0; i < msg.customList.Length; i++)
            {
                if (msg.customList[i].heroList != null)
                {
                    for (int j = 0; j < msg.customList[i].heroList.Length; j++)
                    {
                        PeakTrialHeroReadyInfo readyInfo = new PeakTrialHeroReadyInfo();
                        // The hero unit is looked up by the server's heroID, and the stored heroID
                        // is then read back from that unit.
                        readyInfo.heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(msg.customList[i].heroList[j].heroID);
                        readyInfo.heroID = (int)readyInfo.heroUnit.id;
                        readyInfo.loc = (int)msg.customList[i].heroList[j].position;
                        // team is 1-based while PTHeroPosDic is 0-based, so team i+1 goes into
                        // slot i. PTHeroPosDic needs at least as many slots as customList has
                        // entries.
                        readyInfo.team = i + 1;
                        readyInfo.IsFightState = false;
                        ALDAREX.GameDataMgr.peakTrialData.PTHeroPosDic[readyInfo.team - 1].Add(readyInfo.heroID, readyInfo);
                    }
                }
            }
            // The flag is set before the face update event, so listeners see the data as loaded.
            ALDAREX.GameDataMgr.peakTrialData.IsReq16471 = true;
            ZEventCenter.DispatchEvent(new ZEvent("EV_FACE_UPDATE"));

        }

    }
    /// <summary>
    /// 保存队伍信息 出战、支援
    /// </summary>
    public void ReqSaveTeme() 
    {
        Request16473 message = new Request16473();
        // The current floor's checkpoint list must hold at least four entries: team i is sent
        // against checkpoint i's id.
        List<JSCDFSLCheckpointCfg> checkpointCfgs = ALDAREX.GameDataMgr.peakTrialData.GetLayerAllIDData((int)ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curLayerNum);
        message.customList = new Request16473.CustomList[4];
        for (int i = 0; i< 4; i++)
        {
            message.customList[i] = new Request16473.CustomList();
            message.customList[i].customID = (uint)checkpointCfgs[i].id;
            // GetTeamList takes the 0-based team index here; each ready hero contributes its unit
            // id and its loc as position.
            List<PeakTrialHeroReadyInfo> readyInfos = ALDAREX.GameDataMgr.peakTrialData.GetTeamList(i);     //得到i队的数据
            message.customList[i].heroList = new Request16473.CustomList.HeroList[readyInfos.Count];
            for (int j = 0; j<readyInfos.Count; j++ )
            {
                message.customList[i].heroList[j] = new Request16473.CustomList.HeroList();
                message.customList[i].heroList[j].heroID = readyInfos[j].heroUnit.id;
                message.customList[i].heroList[j].position = (uint)readyInfos[j].loc;
            }
        }          
        JsClient.instance.Request("16473", message);
    }
    /// <summary>
    /// 响应保存队伍信息 出战、支援
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResSaveTeme(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16473 msg = (Response16473)serverMsg.msgBody;
            // A successful save only sends the event; nothing is stored from the reply.
            ZEventCenter.DispatchEvent(new ZEvent("PT_SAVE_TEAM"));
        }
    }
    /// <summary>
    /// 请求战斗结束
    /// </summary>
    public void ReqBattleFinish(uint id)
    {
        Request16475 message = new Request16475();
        message.customID = id;
        JsClient.instance.Request("16475", message);
    }
    /// <summary>
    /// 响应战斗结束
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResBattleFinish(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16475 msg = (Response16475)serverMsg.msgBody;
            // PT_BATTLE_FINISH fires on every success. The reward steps below run only when the
            // reply holds a non-empty item list.
            ZEventCenter.DispatchEvent(new ZEvent("PT_BATTLE_FINISH"));
            if (msg != null && msg.itemList != null && msg.itemList.Length != 0)
            {
                ResChapterFinishData resData = new ResChapterFinishData();
                resData.itemList = new List<Items>();
                if (msg.itemList != null)
                {
                    Response16475.ItemList[] itemLists = msg.itemList;
                    // Each reward is recorded twice: as Items in the finish record, and as
                    // PropUnit in propData's rewards list, which is cleared first so it holds only
                    // this battle's items.
                    for (int j = 0; j < itemLists.Length; j++)
                    {
                        Items items = new Items();
                        items.id = itemLists[j].itemID;
                        items.num = itemLists[j].itemNum;
                        resData.itemList.Add(items);
                    }
                    ALDAREX.GameDataMgr.propData.ClearRewardsList();
                    for (int j = 0; j < itemLists.Length; j++)
                    {
                        PropUnit propUnit = new PropUnit();
                        propUnit.id = itemLists[j].itemID;
                        propUnit.num = itemLists[j].itemNum;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
                    }
                    
                }
                // isHaveAward and LevelMgr.resFinishData are set before FightWinData fires, so its
                // listeners can read them.
                ALDAREX.GameDataMgr.peakTrialData.isHaveAward = true;
                ALDAREX.LevelMgr.resFinishData = resData;
                ZEventCenter.DispatchEvent(new ZEvent("FightWinData", resData));
            }

        }
    }



    /// <summary>
    /// 推送解锁新的队伍
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushNewCustom(ServerMessage serverMsg)
    {
        // A push's content is never read beyond the null check; any non-null push triggers a full
        // home-page reload.
        Push16474 msg = (Push16474)serverMsg.msgBody;
        if (msg == null)
        {
            EDebug.Log("推送的巅峰试炼数据为空");
            return;
        }
        ReqPeakTrialFace();
    }
    /// <summary>
    /// 推送解锁新的挑战
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushNewChapter(ServerMessage serverMsg)
    {
        // Same reload as PushNewCustom, for the new-challenge push.
        Push16472 msg = (Push16472)serverMsg.msgBody;
        if (msg == null)
        {
            EDebug.Log("推送的巅峰试炼数据为空");
            return;
        }
        ReqPeakTrialFace();//刷新巅峰试炼界面
    }
}
