/*
 * Sends the recommended-team requests 14201 and 14203 and turns their replies into client state.
 * Init registers the reply handlers with JsClient, and the Req methods send the requests. The
 * 14201 handler rebuilds recommendTeamData's claim record and the five notification flags. The
 * 14203 handler queues the reward items, then re-requests 14201 through the rewards-window
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
//推荐阵容
public class MsgRecommendTeam
{
	protected static MsgRecommendTeam _instance;
	public static MsgRecommendTeam Instance
	{
		get
		{
			// The instance is created on first access and shared by every caller after that.
			if (_instance == null)
			{
				_instance = new MsgRecommendTeam();
			}
			return _instance;
		}
	}
	/// <summary>
	/// Run this before any request, so that the replies reach these handlers.
	/// </summary>
	public void Init()
	{
		JsClient.instance.AddEventListener("14201", Res14201);
		JsClient.instance.AddEventListener("14203",Res14203);
	}
	/**请求推荐阵容数据*/
	public bool Req14201()
	{
		Request14201 sendData = new Request14201();

		JsClient.instance.Request("14201", sendData);
		return true;
	}
	//响应推荐阵容数据
	public void Res14201(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response14201 _retsult = (Response14201)serverMsg.msgBody;
			// Each successful reply replaces the record with a new list, so entries never carry
			// over between replies. A null or empty array leaves the record empty.
			ALDAREX.GameDataMgr.recommendTeamData.recommendHeroGetRecord = new List<uint>();
			if(_retsult.recommendHeroGetRecord != null && _retsult.recommendHeroGetRecord.Length > 0)
			{
				for (int i = 0;i < _retsult.recommendHeroGetRecord.Length ;i++ ) 
				{
					ALDAREX.GameDataMgr.recommendTeamData.recommendHeroGetRecord.Add(_retsult.recommendHeroGetRecord[i]);
				}
			}
			// The notifications come after the record is rebuilt, because IsNotify and
			// IsRecommendTeam are evaluated against it.
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam, ALDAREX.GameDataMgr.recommendTeamData.IsNotify());
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_LEVEL1, ALDAREX.GameDataMgr.recommendTeamData.IsRecommendTeam(RecommendTeamType.Level1));
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_LEVEL2, ALDAREX.GameDataMgr.recommendTeamData.IsRecommendTeam(RecommendTeamType.Level2));
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_LEVEL3, ALDAREX.GameDataMgr.recommendTeamData.IsRecommendTeam(RecommendTeamType.Level3));
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_LEVEL4, ALDAREX.GameDataMgr.recommendTeamData.IsRecommendTeam(RecommendTeamType.Level4));
			ZEventCenter.DispatchEvent( new ZEvent(PanelEventID.RECOMMENDTEAM_12081));
		}
	}

	/**请求领取推荐阵容奖励*/
	public void Req14203(uint id)
	{
		Request14203 sendData = new Request14203();
		sendData.giftID = id;
		JsClient.instance.Request("14203", sendData);
	}
	//响应领取推荐阵容奖励
	public void Res14203(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response14203 _retsult = (Response14203)serverMsg.msgBody;
			// Items are appended to propData's rewards list without clearing it first.
			for(int i = 0;i < _retsult.itemList.Length;i++)
			{
				PropUnit _tmpProp = new PropUnit();
				_tmpProp.id = _retsult.itemList[i].itemID;
				_tmpProp.num = _retsult.itemList[i].itemNum;
				ALDAREX.GameDataMgr.propData.AddRewardsList(_tmpProp);
			}
			// The callback sends 14201 again, so the record reflects the gift just claimed.
			Action callback = () => {
				//更新推荐阵容数据
				Req14201();
			}; 
			ALDAREX.FaceCenter.OpenRewardsFace(null,callback);
		}
	}
}
