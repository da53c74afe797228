/*
 * Keeps the cross-server ranking state in GameDataMgr.crossRankData in step with the server over
 * messages 10865, 10869 and 10871. Init must run first so the three response handlers are
 * registered with JsClient. ReqCrossRankInfo fills the rank, the worship count, the reward flag
 * and the rank list. The worship and reward responses both put their items into the shared reward
 * list, open the rewards panel, then call ReqCrossRankInfo again so the stored ranking and red-dot
 * state are refreshed.
 */
using CEvent;

public class MsgCrossRank
{
    protected static MsgCrossRank _instance = null;
    public static MsgCrossRank Instance
	{
		get
		{
            if (_instance == null)
            {
				_instance = new MsgCrossRank();
            }
            return _instance;
		}
	}

	public void Init()
	{
		JsClient.instance.AddEventListener("10865", ResCrossRankInfo);
		JsClient.instance.AddEventListener("10869", ResCrossRankWorship);
		JsClient.instance.AddEventListener("10871", ResCrossRankReward);

	}

	public void ReqCrossRankInfo()
	{
		Request10865 mssage = new Request10865();

		JsClient.instance.Request("10865", mssage);
	}
	public void ResCrossRankInfo(ServerMessage serverMsg)
	{

		// Non-zero codes leave crossRankData untouched and raise no event.
		if (serverMsg.code == 0)
		{
            Response10865 _msgBody = (Response10865)serverMsg.msgBody;
            ALDAREX.GameDataMgr.crossRankData.myRank = (int)_msgBody.rank;
            // Only the value 1 counts as claimable, so 0 or 2 both give false.
            ALDAREX.GameDataMgr.crossRankData.isCanReward = _msgBody.worshipReward == 1;
            ALDAREX.GameDataMgr.crossRankData.worshipTimes = _msgBody.worshipTimes;
			if (_msgBody.rankList != null) {
				ALDAREX.GameDataMgr.crossRankData.rankArr = _msgBody.rankList;
			} else {
				ALDAREX.GameDataMgr.crossRankData.rankArr = new Response10865.RankInfo[0];
			}
			ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSRANK_UPDATE"));
			// The red dot for this feature follows the claimable flag computed above.
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_CrossRank, ALDAREX.GameDataMgr.crossRankData.isCanReward);
		}
	}
    public void ReqCorssRankWorship(uint roleID){
		Request10869 mssage = new Request10869();
        mssage.roleID = roleID;
		JsClient.instance.Request("10869", mssage);
}
	public void ResCrossRankWorship(ServerMessage serverMsg)
	{

        if (serverMsg.code == 0)
		{
            Response10869 _msgBody = (Response10869)serverMsg.msgBody;
            
            // The shared reward list is cleared first so the rewards panel shows only this
            // worship's items.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; _msgBody.itemList != null && i < _msgBody.itemList.Length; i++)
            {
                PropUnit _prop = new PropUnit();
                _prop.id = _msgBody.itemList[i].itemID;
                _prop.num = _msgBody.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(_prop);
            }
           
            ALDAREX.FaceCenter.OpenRewardsFace();
			// The info is fetched again so the worship count and reward flag come from the server
			// after the worship.
			ReqCrossRankInfo();
		
		}
	}

    public void ReqCorssRankReward()
    {
        Request10871 mssage = new Request10871();
        mssage.roleID = ALDAREX.GameDataMgr.playerData.ID;

        JsClient.instance.Request("10871", mssage);
    }
    public void ResCrossRankReward(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            Response10871 _msgBody = (Response10871)serverMsg.msgBody;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; _msgBody != null && _msgBody.itemList != null && i < _msgBody.itemList.Length; i++)
            {
                PropUnit _prop = new PropUnit();
                _prop.id = _msgBody.itemList[i].itemID;
                _prop.num = _msgBody.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(_prop);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();
            ReqCrossRankInfo();

        }
    }

}
