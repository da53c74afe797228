/*
 * Sends explore-land requests to the server and applies its replies and pushes to
 * ALDAREX.GameDataMgr.exploreLandData. Init binds codes 16851 to 16865 to their handlers. Response
 * handlers require a success code, and all handlers drop a body that does not cast to the expected
 * type. Each applied result is followed by PT_* events that refresh the map, the action value or
 * the panel. Entering certain event types also starts a checkpoint battle through levelData. The
 * leaderboard reply is copied field by field into topData.ExploreLandData.
 */
using UnityEngine;
using CEvent;


public class MsgExploreLand  
{
	//----------------------静态方法------------------------------------
	protected static MsgExploreLand _instance;
	/// <summary>
	/// The first access creates the instance and stores it; later accesses return that same object.
	/// </summary>
	public static MsgExploreLand Instance
	{
		get 
		{
			if (_instance == null)
			{
				_instance = new MsgExploreLand();
			}
			return _instance;
		}
	}
	/// <summary>
	/// 16852 and 16854 are pushes with no Req method; every other code pairs a Req with a Res of
	/// the same number.
	/// </summary>
	public void Init()
	{
		JsClient.instance.AddEventListener("16851", ResCurLayerInfo);
		JsClient.instance.AddEventListener("16852", PushLayerInfo);
		JsClient.instance.AddEventListener("16853", ResClickFog);
		JsClient.instance.AddEventListener("16854", PushReplyAction);
		JsClient.instance.AddEventListener("16855", ResEnterEvent);
		JsClient.instance.AddEventListener("16857", ResEndEvent);
		JsClient.instance.AddEventListener("16859", ResEventSweep);
		JsClient.instance.AddEventListener("16861", ResBuyAction);
		JsClient.instance.AddEventListener("16863", ResResetCurLayer);
		JsClient.instance.AddEventListener("16865", ResResetTopInfo);
	}
	
	//请求当前层
	public void ReqCurLayerInfo()
	{
		Request16851 request16851 = new Request16851();
		JsClient.instance.Request("16851", request16851);
	}
	//返回当前层
	public void ResCurLayerInfo(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
        {
			Response16851 response16851 = serverMsg.msgBody as Response16851;

			// A body of another type casts to null, and the handler then returns without
			// dispatching any event.
			if(response16851 == null)
			{
				return;
			}
			ALDAREX.GameDataMgr.exploreLandData.InitLayerInfo(response16851);
			ZEventCenter.DispatchEvent(new ZEvent("PT_UPDATE_LAYER_INFO"));
        }
	}
    
    //推送地图迷雾信息
	public void PushLayerInfo(ServerMessage serverMsg)
	{
		// Pushes carry no result-code check; only a null body stops them, and that case is logged.
		Push16852 push16852 = serverMsg.msgBody as Push16852;
		if (push16852 == null)
		{
			EDebug.Log("推送的探索秘境数据为空");
			return;
		}
		//更新迷雾
		ALDAREX.GameDataMgr.exploreLandData.UpdateFogData(push16852.map);
		ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_MAP_INFO"));
	}
    
    //发送请求点击迷雾
	public void ReqClickFog(uint id)
	{
		Request16853 request16853 = new Request16853();
		request16853.mapID = id;
		JsClient.instance.Request("16853", request16853);
	}
    
    //请求点击迷雾
	public void ResClickFog(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16853 response16853 = serverMsg.msgBody as Response16853;

			if (response16853 == null)
			{
				return;
			}

			// Applies the change to the one clicked fog cell, then refreshes both the map and the
			// action display.
			ALDAREX.GameDataMgr.exploreLandData.UpdateOneFogData(response16853);

			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_MAP_INFO"));
			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION"));
		}
	}
    
    //推送回应操作值
	public void PushReplyAction(ServerMessage serverMsg)
	{
		Push16854 push16854 = serverMsg.msgBody as Push16854;
		if (push16854 == null)
		{
			EDebug.Log("推送的探索秘境数据为空");
			return;
		}
		// The pushed action value is applied before PT_EA_UPDATE_ACTION so listeners read the new
		// value.
		ALDAREX.GameDataMgr.exploreLandData.ActionReply(push16854);
		ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION"));
	}
    
    //发送请求进入事件
	public void ReqEnterEvent(uint id, uint type)
	{
		Request16855 request16855 = new Request16855();
		request16855.mapID = id;
		request16855.type = type;
		// Type 999 always sends mapID 0, whatever id was given; for example, ReqEnterEvent(37,
		// 999) sends mapID 0.
		if (request16855.type == 999)
		{
			request16855.mapID = 0;
		}

		JsClient.instance.Request("16855", request16855);
	}

	//请求进入事件推送事件数值
	public void ResEnterEvent(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16855 response16855 = serverMsg.msgBody as Response16855;
			if (response16855 == null)
			{
				return;
			}

			///赋值
			ALDAREX.GameDataMgr.exploreLandData.EnterEventValue(response16855);

			// A battle starts only for types 1 to 12, 15 and 999. Other types, such as 13, only
			// have their values stored by EnterEventValue.
			if ((response16855.type >= 1 && response16855.type <= 12) || response16855.type == 15 || response16855.type == 999)
			{
				if (response16855.type == 9)
				{
					// Type 9 also refreshes the other player's attributes before the battle
					// starts.
					ALDAREX.GameDataMgr.exploreLandData.UpdateOtherPlayerAttr();
				}

				// ExitToPanelID is set before EnterCheckPoint, so leaving the battle returns to
				// the explore-land panel. The checkpoint is looked up from the reply's mapID.
				ALDAREX.GameDataMgr.levelData.ExitToPanelID= PanelID.ExploreLandFace;
				ALDAREX.GameDataMgr.levelData.EnterCheckPoint(ALDAREX.GameDataMgr.exploreLandData.GetCheckPointID( (int)response16855.mapID), FunctionFightType.FFT_ExploreLand);
			}
		}
	}

	//发送请求结束事件
	public void ReqEndEvent(uint id, uint type, uint options = 0)
	{
		Request16857 request16857 = new Request16857();
		request16857.mapID = id;
		request16857.type = type;
		// As in ReqEnterEvent, type 999 always sends mapID 0.
		if (request16857.type == 999)
		{
			request16857.mapID = 0;
		}
		// options is set only when it is above 0; otherwise the request keeps its default.
		if (options > 0)
		{
			request16857.options = options;
		}

		JsClient.instance.Request("16857", request16857);
	}
	//请求结束事件请求探索秘境信息
	public void ResEndEvent(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16857 response16857 = serverMsg.msgBody as Response16857;
			if (response16857 == null)
			{
				return;
			}
			///赋值
			ALDAREX.GameDataMgr.exploreLandData.ResEventFinish(response16857);
		}

		// These three events are dispatched outside the success check. The map and action refresh
		// and the panel closes even when the server reports an error.
		ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_MAP_INFO"));
		ZEventCenter.DispatchEvent(new ZEvent("PT_EA_CLOSE_FACE"));
		ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION")); 
	}
    
	//发送请求扫荡单层
	public void ReqEventSweep(uint id, uint type,  uint options = 0)
	{
		Request16859 request16859 = new Request16859();
		request16859.mapID = id;
		request16859.type = type;
		// Unlike ReqEndEvent, options is always set here and type 999 does not reset mapID.
		request16859.options = options;
		JsClient.instance.Request("16859", request16859);
	}
    //请求扫荡单层返回数值
    public void ResEventSweep(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16859 response16859 = serverMsg.msgBody as Response16859;
			if (response16859 == null)
			{
				return;
			}

			///赋值
			ALDAREX.GameDataMgr.exploreLandData.ResEventSweep(response16859);
			// Sweep events fire only on success, unlike ResEndEvent.
			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_MAP_INFO"));
			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION")); 
			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_CLOSE_FACE"));
		}
    }
    
	//发送请求购买行动力
	public void ReqBuyAction()
	{
		Request16861 request16861 = new Request16861();
		JsClient.instance.Request("16861", request16861);
	}
    
	//收到请求购买行动力返回行动力
    public void ResBuyAction(ServerMessage serverMsg)
    {	
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16861 response16861 = serverMsg.msgBody as Response16861;
			if (response16861 == null)
			{
				return;
			}
			// The bought action value is applied before the action event fires.
			ALDAREX.GameDataMgr.exploreLandData.ResBuyAction(response16861);
			ZEventCenter.DispatchEvent(new ZEvent("PT_EA_UPDATE_ACTION"));
		}
    }
	//发送重置当前层
	public void ReqResetCurLayer()
	{
		Request16863 request16863 = new Request16863();
		JsClient.instance.Request("16863", request16863);
	}

	//返回重置当前层
	public void ResResetCurLayer(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response16863 response16863 = serverMsg.msgBody as Response16863;
			if (response16863 == null)
			{
				return;
			}
			ALDAREX.GameDataMgr.exploreLandData.ResResetCurLayer(response16863);
			// A layer reset raises the same PT_UPDATE_LAYER_INFO event as ResCurLayerInfo, so the
			// same listeners redraw the layer.
			ZEventCenter.DispatchEvent(new ZEvent("PT_UPDATE_LAYER_INFO"));
		}
	}
	//请求排行榜
	public void ReqResetTopInfo()
	{ 
		Request16865 request16865 = new Request16865();
		JsClient.instance.Request("16865", request16865);
	}
   
    
    //收到排行榜数据
    public void ResResetTopInfo(ServerMessage serverMsg)
    {
		// A failed leaderboard request raises TOP_INFO_ERROR and skips TOP_INFO.
		if (serverMsg.code != (uint)ErrorCode.success)
        {
			ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
			return;
		}

		Response16865 response16865 = serverMsg.msgBody as Response16865;
        if (response16865 != null)
        {
			// Each reply replaces the whole record, so earlier rank lists do not remain. The floor
			// count myFloorNum is stored in the power field.
			ALDAREX.GameDataMgr.topData.ExploreLandData = new TopData.FightingPower();
			ALDAREX.GameDataMgr.topData.ExploreLandData.power = response16865.myFloorNum;
			ALDAREX.GameDataMgr.topData.ExploreLandData.rank = response16865.mayRank;
            // rankList stays null when the reply has no role list.
            if (response16865.roleInfoList != null)
            {
                ALDAREX.GameDataMgr.topData.ExploreLandData.rankList = new TopData.FightingPower.RankInfo[response16865.roleInfoList.Length];
                for (int i = 0; i < response16865.roleInfoList.Length; i++)
                {
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i] = new TopData.FightingPower.RankInfo();
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].lv = response16865.roleInfoList[i].roleLv;
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].name = response16865.roleInfoList[i].roleName;
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].power = response16865.roleInfoList[i].floorNum;
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].rank = response16865.roleInfoList[i].rank;
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].roleID = response16865.roleInfoList[i].roleID;
					ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].vipLv = response16865.roleInfoList[i].vipLv;

					// A player's fighting list is copied only when present; the reply's awakeLv
					// goes into heroAwakenLv.
					if (response16865.roleInfoList[i].fightingList != null)
					{
						ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList = new TopData.FightingPower.Fighting[response16865.roleInfoList[i].fightingList.Length];
						for (int n = 0; n < response16865.roleInfoList[i].fightingList.Length; n ++)
						{
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n] = new TopData.FightingPower.Fighting();
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n].evolveLevel = response16865.roleInfoList[i].fightingList[n].evolveLevel;
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n].heroID = response16865.roleInfoList[i].fightingList[n].heroID;
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n].location = response16865.roleInfoList[i].fightingList[n].location;
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n].star = response16865.roleInfoList[i].fightingList[n].star;
							ALDAREX.GameDataMgr.topData.ExploreLandData.rankList[i].fightingList[n].heroAwakenLv = response16865.roleInfoList[i].fightingList[n].awakeLv;
						}
					}
                }
            }
        }
		// TOP_INFO is dispatched after any successful reply, even if the body did not cast and
		// nothing was stored.
		ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "ExploreLandData"));
    }
	
}
