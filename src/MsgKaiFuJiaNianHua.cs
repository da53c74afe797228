/*
 * Wires six messages of the KaiFuJiaNianHua activity to kaiFuJiaNianHuaData and the shared rewards
 * list. 12701 replies and 12702 pushes both update per-event states and raise EV_KFJNH_UPDATA;
 * 12703 replies and 12704 pushes both copy the same five activity fields and raise
 * EV_KFJNH_XINXI_UPDATA. 12705 stores the reward of a goal claim and 12707 records a shop
 * purchase. Handlers are attached in Init and ignore any reply whose code is not zero.
 */
using UnityEngine;
using CEvent;

public class MsgKaiFuJiaNianHua
{
    protected static MsgKaiFuJiaNianHua _instance;
    public static MsgKaiFuJiaNianHua Instance {
        get {
            if (_instance == null) {
                _instance = new MsgKaiFuJiaNianHua();
            }
            return _instance;
        }
    }

    public void Init()
    {
        // Only 12701, 12703, 12705 and 12707 have request methods below; 12702 and 12704 are
        // pushes, handled with the same logic as their paired replies.
        JsClient.instance.AddEventListener("12701", huoQuShiJian);
        JsClient.instance.AddEventListener("12702", tuiSongShiJian);
        JsClient.instance.AddEventListener("12703", huoQuShuJu);
        JsClient.instance.AddEventListener("12704", tuiSongShuJu);
        JsClient.instance.AddEventListener("12705", lingJiang);
        JsClient.instance.AddEventListener("12707", ResBuyGoods);
        
    }

    public void huoQuShiJian(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12701 response = serverMsg.msgBody as Response12701;
            // setYeQianShuJu is applied once per event entry, and paiXu runs only after the whole
            // list is stored, so ordering is computed once on complete data.
            for (int i = 0; i < response.eventList.Length; i++)
            {
                ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.setYeQianShuJu(response.eventList[i].eventID, response.eventList[i].state);
            }
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.paiXu();
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_UPDATA"));
        }
    }

    /// <summary>
    /// The eventID is sent as given; the reply may report several events, each stored under its own
    /// eventID.
    /// </summary>
    public void ReqHuoQuShiJian(uint eventID)
    {
        Request12701 req = new Request12701();
        req.eventID = eventID;
        JsClient.instance.Request("12701", req);
    }
    public void tuiSongShiJian(ServerMessage serverMsg)
    {
        // This push handler alone also requires hasMsgbody, so an empty successful push changes
        // nothing.
        if (serverMsg.code == 0&&serverMsg.hasMsgbody)
        {
            Push12702 response = serverMsg.msgBody as Push12702;
            for (int i = 0; i < response.eventList.Length; i++)
            {
                ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.setYeQianShuJu(response.eventList[i].eventID, response.eventList[i].state);
            }
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.paiXu();
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_UPDATA"));
        }
    }
    public void huoQuShuJu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12703 response = serverMsg.msgBody as Response12703;
            // Field for field the same as tuiSongShuJu; a field added to one should be added to
            // the other so replies and pushes leave the same state.
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime = response.startTime;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.days = response.days;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint = response.goalPoint;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime = response.rewardTime;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.canReward = response.canReward;
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_XINXI_UPDATA"));
        }
    }
    public void ReqHuoQuShuJu()
    {
        Request12703 req = new Request12703();
        JsClient.instance.Request("12703", req);
    }

    public void tuiSongShuJu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push12704 response = serverMsg.msgBody as Push12704;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime = response.startTime;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.days = response.days;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint = response.goalPoint;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime = response.rewardTime;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.canReward = response.canReward;
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_XINXI_UPDATA"));
        }
    }

    public void lingJiang(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12705 response = serverMsg.msgBody as Response12705;
            // Only the latest claim is kept: itemID and itemNum are overwritten, not accumulated.
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.itemID = response.itemID;
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.itemNum = response.itemNum;
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_QUANMUBIAOJIANGLI"));
        }
    }

    public void ReqLingJiang()
    {
        Request12705 req = new Request12705();
        JsClient.instance.Request("12705", req);
    }

	public void ReqBuyGoods(uint itemID)
	{
		Request12707 req = new Request12707();
		req.id = itemID;
		JsClient.instance.Request("12707", req);
	}
	public void ResBuyGoods(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response12707 response = serverMsg.msgBody as Response12707;
            // The rewards list is cleared first, so after a purchase it holds just the bought item
            // for the EV_KFJNH_SHOPBUY listeners.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();

            PropUnit temp = new PropUnit();
            temp.id = response.itemID;
            temp.num = response.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(temp);
            
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_SHOPBUY"));
		}
	}
}   
