/*
 * Keeps the shared achievement data in GameDataMgr in step with the server over JsClient. Init
 * registers handlers for five message ids. The Req methods send requests whose answers come back
 * to the matching handlers, while PushTask and PushPower handle messages that arrive without a
 * request. Each handler acts only when the message has code 0 and a body. ResInfo rebuilds the
 * whole task list and PushTask patches entries in it. Most handlers end by dispatching an event
 * and refreshing the level-up and reward notices.
 */
using System;

public class MsgAchievement 
{
	protected static MsgAchievement _instance = null;
	/// <summary>
	/// Created on first read and reused afterwards; the handlers reach shared state through
	/// GameDataMgr, not through this object.
	/// </summary>
	public static MsgAchievement Instance
	{
		get{
			if(_instance == null)
			{
				_instance = new MsgAchievement();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Must run before the Req methods are used, since replies reach the handlers only through
	/// these registrations.
	/// </summary>
	public void Init()
	{
		JsClient.instance.AddEventListener("15701", ResInfo);
		JsClient.instance.AddEventListener("15702", PushTask);
		JsClient.instance.AddEventListener("15703", ResReward);
		JsClient.instance.AddEventListener("15705", ResLvUp);
		JsClient.instance.AddEventListener("15706", PushPower);
	}

	public void ReqInfo()
	{
		Request15701 req = new Request15701();
		JsClient.instance.Request("15701",req);
	}

	public void ResInfo(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
			Response15701 resp = (Response15701)serverMsg.msgBody;
			ALDAREX.GameDataMgr.achievementData.NowLv = (int)resp.NowLv;
			ALDAREX.GameDataMgr.achievementData.NowExp = (int)resp.NowExp;
			ALDAREX.GameDataMgr.achievementData.Power = (int)resp.Power;
			// The list is cleared and refilled in the order the server sends, so PushTask's lookup
			// by Type depends on that order.
			ALDAREX.GameDataMgr.achievementData.taskList.Clear();
			for(int i=0;i< resp.data.Length ; i++)
			{
				AchievementUnit Achievement = new AchievementUnit((int)resp.data[i].Type);
				Achievement.ScoreNow = (int)resp.data[i].ScoreNow;
				Achievement.ScoreLv = (int)resp.data[i].ScoreLv;
				Achievement.state = (int)resp.data[i].state;
				Achievement.UpdateData();
				ALDAREX.GameDataMgr.achievementData.taskList.Add(Achievement);
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ACHIEVEMENT_UPDATA"));

			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_up,ALDAREX.GameDataMgr.achievementData.isUpLv());
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_reward,ALDAREX.GameDataMgr.achievementData.isReward());
		}
	}

	public void PushTask(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
			if(!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_ID.XUNZHANG))
				return;
			Push15702 resp = (Push15702)serverMsg.msgBody;

			// With no snapshot loaded there is nothing to patch, so a full request is sent instead
			// and this push's own data is dropped; the ResInfo reply supplies the current state.
			if(ALDAREX.GameDataMgr.achievementData.taskList.Count == 0)
			{
				ReqInfo();
				return;
			}

			for(int i=0;i< resp.data.Length ; i++)
			{
				// Type n is stored at index n-1, e.g. a push with Type 3 updates taskList[2]; this
				// holds only while the list from ResInfo runs from Type 1 upward without gaps.
				ALDAREX.GameDataMgr.achievementData.taskList[(int)resp.data[i].Type -1].ScoreNow = (int)resp.data[i].ScoreNow;
				ALDAREX.GameDataMgr.achievementData.taskList[(int)resp.data[i].Type -1].ScoreLv = (int)resp.data[i].ScoreLv;
				ALDAREX.GameDataMgr.achievementData.taskList[(int)resp.data[i].Type -1].state = (int)resp.data[i].state;
				ALDAREX.GameDataMgr.achievementData.taskList[(int)resp.data[i].Type -1].UpdateData();
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ACHIEVEMENT_UPDATA"));

			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_up,ALDAREX.GameDataMgr.achievementData.isUpLv());
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_reward,ALDAREX.GameDataMgr.achievementData.isReward());
		}
	}

	public void ReqReward(uint type)
	{
		Request15703 req = new Request15703();
		req.Type = type;
		JsClient.instance.Request("15703",req);
	}

	public void ResReward(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
			Response15703 resp = (Response15703)serverMsg.msgBody;
			// Only the experience changes here; task entries keep the values last set by ResInfo
			// or PushTask.
			ALDAREX.GameDataMgr.achievementData.NowExp = (int)resp.NowExp;
			

			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ACHIEVEMENT_UPDATA"));
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_up,ALDAREX.GameDataMgr.achievementData.isUpLv());
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_reward,ALDAREX.GameDataMgr.achievementData.isReward());
		}
	}

	public void ReqLvUp()
	{
		Request15705 req = new Request15705();
		JsClient.instance.Request("15705",req);
	}

	public void ResLvUp(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
			Response15705 resp = (Response15705)serverMsg.msgBody;
			ALDAREX.GameDataMgr.achievementData.NowLv = (int)resp.NowLv;
			ALDAREX.GameDataMgr.achievementData.NowExp = (int)resp.NowExp;
			ALDAREX.GameDataMgr.achievementData.Power = (int)resp.Power;

			// Uses NowLv after it was set above, so the bonus is the one for the new level.
			JSCAchievementBounsCfg cfg = CfgMgr.Instance.GetAchievementBounsCfg(ALDAREX.GameDataMgr.achievementData.NowLv);

			// The reward list is emptied before the three config rewards are added, so the rewards
			// screen shows only this level's items.
			ALDAREX.GameDataMgr.propData.ClearRewardsList();
			PropUnit reward1 = new PropUnit();
			reward1.id = (uint)cfg.reward1_id;
			reward1.num = (uint)cfg.reward1_nb;
			ALDAREX.GameDataMgr.propData.AddRewardsList(reward1);
			PropUnit reward2 = new PropUnit();
			reward2.id = (uint)cfg.reward2_id;
			reward2.num = (uint)cfg.reward2_nb;
			ALDAREX.GameDataMgr.propData.AddRewardsList(reward2);
			PropUnit reward3 = new PropUnit();
			reward3.id = (uint)cfg.reward3_id;
			reward3.num = (uint)cfg.reward3_nb;
			ALDAREX.GameDataMgr.propData.AddRewardsList(reward3);

			ALDAREX.FaceCenter.OpenRewardsFace();

			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_up,ALDAREX.GameDataMgr.achievementData.isUpLv());
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_Achievement_reward,ALDAREX.GameDataMgr.achievementData.isReward());
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ACHIEVEMENT_UPLV"));
		}
	}

	public void PushPower(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
			Push15706 resp = (Push15706)serverMsg.msgBody;
			// Only Power is stored; no event or notice is raised.
			ALDAREX.GameDataMgr.achievementData.Power = (int)resp.Power;
		}
	}
}
