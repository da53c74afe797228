/*
 * Syncs a dynamic activity's events, its help state and its reward and shop claims with the server
 * over messages 12701 to 12707. Event lists from the 12701 response and the 12702 push are merged
 * one by one into dynamicActivitiesData with AddOrUpdateEvent. Help state from the 12703 response
 * and the 12704 push replaces daHelpData with a new object. Positive time offsets from the server
 * become absolute server times when they arrive. The two claim requests, Re12705 and Req12707,
 * call heroData.CacheBeforHeroList before sending. Their responses add the granted item to the
 * shared reward list and open the rewards panel.
 */
using CEvent;
using ZMG;

public class MsgDynamicActivities
{
    protected static MsgDynamicActivities _instance = null;
    public static MsgDynamicActivities Instance
	{
		get
		{
            if (_instance == null)
            {
				_instance = new MsgDynamicActivities();
            }
            return _instance;
		}
	}

    public void Init()
    {
        JsClient.instance.AddEventListener("12701", Res12701);

        JsClient.instance.AddEventListener("12702", PushEvent12702);

        JsClient.instance.AddEventListener("12703", Res12703);

        JsClient.instance.AddEventListener("12704", PushEvent12704);

        JsClient.instance.AddEventListener("12705", Res12705);

        JsClient.instance.AddEventListener("12707", Res12707);
    }

    public void Req12701(uint eventID, uint aId)
    {
        Request12701 mssage = new Request12701();
        mssage.eventID = eventID;
        mssage.aID = aId;

        JsClient.instance.Request("12701", mssage);
    }

    public void Res12701(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response12701 _msgBody = (Response12701)serverMsg.msgBody;
            if (_msgBody != null && _msgBody.eventList != null)
            {
                // Each entry is added or updated in place; events absent from the list stay as
                // they were.
                for (int i = 0, iLen = _msgBody.eventList.Length; i < iLen; i++)
                {
                    DynamicActivitiesEvent a = new DynamicActivitiesEvent();
                    a.eventID = _msgBody.eventList[i].eventID;
                    a.missionID = _msgBody.eventList[i].missionID;
                    a.state = _msgBody.eventList[i].state;
                    ALDAREX.GameDataMgr.dynamicActivitiesData.AddOrUpdateEvent(a);
                }
            }
            // Runs for every successful reply, even with no list, so red dots are recomputed.
            ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();
            // The bool argument is true for this requested reply and false for the 12702 push, so
            // views can tell them apart.
            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_UPDATA",true));
        }
    }

    public void PushEvent12702(ServerMessage serverMsg)
    {
        // Unlike the response handler, the push also requires hasMsgbody before reading the body.
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Push12702 _msgBody = (Push12702)serverMsg.msgBody;
            if (_msgBody.eventList != null)
            {
                for (int i = 0, iLen = _msgBody.eventList.Length; i < iLen; i++)
                {
                    DynamicActivitiesEvent a = new DynamicActivitiesEvent();
                    a.eventID = _msgBody.eventList[i].eventID;
                    a.missionID = _msgBody.eventList[i].missionID;
                    a.state = _msgBody.eventList[i].state;
                    ALDAREX.GameDataMgr.dynamicActivitiesData.AddOrUpdateEvent(a);
                }
            }
            ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();
            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_UPDATA",false));
        }
    }

    public void Req12703(uint aId)
    {
        Request12703 mssage = new Request12703();
        mssage.aID = aId;

        JsClient.instance.Request("12703", mssage);
    }

    public void Res12703(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12703 _msgBody = (Response12703)serverMsg.msgBody;
            // A fresh object replaces the old one, so any field not set here goes back to its
            // default.
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData = new DynamicActivitiesHelpData();
            // A positive startTime is taken as an offset from now. With startTime 3600 and
            // TimeMgr.serverTime 1000000 the stored value is 1003600, while 0 stays 0. rewardTime
            // below follows the same rule.
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.startTime = _msgBody.startTime > 0 ? (int)_msgBody.startTime + (int)TimeMgr.serverTime : 0;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days = _msgBody.days;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint = _msgBody.goalPoint;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime = _msgBody.rewardTime > 0 ? (int)_msgBody.rewardTime + (int)TimeMgr.serverTime : 0;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward = _msgBody.canReward;

            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_XINXI_UPDATA"));
        }
    }

    public void PushEvent12704(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push12704 _msgBody = (Push12704)serverMsg.msgBody;
            // Same conversion as Res12703, but the result code is the only check before the body
            // is read.
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData = new DynamicActivitiesHelpData();
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.startTime = _msgBody.startTime > 0 ? (int)_msgBody.startTime + (int)TimeMgr.serverTime : 0;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days = _msgBody.days;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint = _msgBody.goalPoint;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime = _msgBody.rewardTime > 0 ? (int)_msgBody.rewardTime + (int)TimeMgr.serverTime : 0;
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward = _msgBody.canReward;

            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_XINXI_UPDATA"));
        }
    }

    public void Re12705(uint aId)
    {
		// Called before sending, so whatever it caches is taken before any reward from 12705
		// arrives.
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
		Request12705 mssage = new Request12705();
        mssage.aID = aId;

        JsClient.instance.Request("12705", mssage);
    }

    public void Res12705(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response12705 _msgBody = (Response12705)serverMsg.msgBody;

            PropUnit reward = new PropUnit();
            reward.id = _msgBody.itemID;
            reward.num = _msgBody.itemNum;
            // canReward is set to 1 locally after a successful claim, without waiting for another
            // 12703 or 12704.
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward = 1;
            // Unlike Res12707, the shared reward list is not cleared here, so items already in it
            // are shown together with this one.
            ALDAREX.GameDataMgr.propData.AddRewardsList(reward);
            ALDAREX.FaceCenter.OpenRewardsFace();


            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_QUANMUBIAOJIANGLI"));

        }
    }

    public void Req12707(uint id,uint aId,uint eventID)
    {
		// Same pre-request call as Re12705, taken before the purchase result arrives.
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
		Request12707 mssage = new Request12707();
        mssage.id = id;
        mssage.aID = aId;
        mssage.eventID = eventID;

        JsClient.instance.Request("12707", mssage);
    }

    public void Res12707(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12707 _msgBody = (Response12707)serverMsg.msgBody;

            // The shared list is cleared so the rewards panel shows only this purchase's single
            // item.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit reward = new PropUnit();
            reward.id = _msgBody.itemID;
            reward.num = _msgBody.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(reward);
            ALDAREX.FaceCenter.OpenRewardsFace();

            // Event red dots are recomputed after the purchase.
            ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();

            ZEventCenter.DispatchEvent(new ZEvent("EV_KFJNH_SHOPBUY"));

        }
    }

}
