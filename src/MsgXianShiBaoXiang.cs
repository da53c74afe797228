/*
 * Wraps four request/reply exchanges with the server for one activity, each keyed by a message id
 * string; Init must be called so JsClient routes the replies to the Res handlers. Each Req method
 * fills a request object and sends it. Each handler turns the reply into client data and
 * broadcasts it through ZEventCenter. The handlers for 12857 and 12859 read the activity id back
 * from the original request and send 12855 again, so the activity info is refreshed after every
 * successful draw or exchange.
 */
using System.Collections.Generic ;
using UnityEngine ;
using CEvent ;

public class  MsgXianShiBaoXiang
{
	protected static  MsgXianShiBaoXiang _instance ;
	public  static  MsgXianShiBaoXiang  Instance {
		get {
			if (_instance == null) {
				_instance = new  MsgXianShiBaoXiang ();

			}
			return _instance;
		}
	}
	

	public void Init ()
	{
		JsClient.instance.AddEventListener ("12855", Res12855);
		JsClient.instance.AddEventListener ("12857", Res12857);
		JsClient.instance.AddEventListener ("12859", Res12859);
		JsClient.instance.AddEventListener ("12861", Res12861);
	}



 // 活动界面信息

	public void Req12855 (uint activityID, uint isNeedRank)
	{
		Request12855 version = new  Request12855 ();

		version.activityID = activityID;
		version.isNeedRank = isNeedRank;
		JsClient.instance.Request ("12855", version);
	}

	public void Res12855 (ServerMessage serverMsg)
	{

		// A reply with a non-zero code or no body raises no event, so listeners of EV_XSBX_12855
		// keep their last data.
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {

			Response12855 msg = (Response12855)serverMsg.msgBody;

			XianShiBaoXiangData data = new  XianShiBaoXiangData ();
			data.freeTimes = msg.freeTimes;
			data.integral = msg.integral;
			data.myRank = msg.myRank;
			// When the reply has no ranking entries, data.rankList is left unassigned rather than
			// set to an empty array.
			if (msg.rankList != null && msg.rankList.Length > 0) {
				data.rankList = new  XianShiBaoXiangData.RankInfo [msg.rankList.Length];
				for (int i = 0; i < msg.rankList.Length; i++) {
					data.rankList [i] = new  XianShiBaoXiangData.RankInfo ();

					data.rankList [i].integral = msg.rankList [i].integral;
					data.rankList [i].rank = msg.rankList [i].rank;
					data.rankList [i].roleName = msg.rankList [i].roleName;
				}

			}
			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_12855", data));
		}
	}

	// 活动内的抽奖

	public void Req12857 (uint activityID, int type)
	{
		Request12857 version = new  Request12857 ();

		version.activityID = activityID;
		// A negative type wraps in the uint cast; for example, -1 is sent as 4294967295.
		version.type = (uint)type;
		JsClient.instance.Request ("12857", version);
	}

	public void Res12857 (ServerMessage serverMsg)
	{

		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {

			Response12857 msg = (Response12857)serverMsg.msgBody;
			// serverMsg.self holds the request that produced this reply, and that is how the
			// activity id is recovered for the refresh.
			Request12857 req = (Request12857)serverMsg.self;
			Req12855 (req.activityID, 0);

			List<XianShiBaoXiangData.Item> reward = new List<XianShiBaoXiangData.Item> ();
			for (int i = 0; i < msg.itemList.Length; i++) {
				XianShiBaoXiangData.Item item = new XianShiBaoXiangData.Item ();
				item.itemID = msg.itemList [i].itemID;
				item.itemNum = msg.itemList [i].itemNum;
				reward.Add (item);

			}

			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_12857", reward));
		} else {
			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_ERROR"));

		}

	}

	// 积分兑换奖励
	public void Req12859 (uint activityID)
	{
		Request12859 version = new  Request12859 ();

		version.activityID = activityID;
		JsClient.instance.Request ("12859", version);
	}

	public void Res12859 (ServerMessage serverMsg)
	{

		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {

			Response12859 msg = (Response12859)serverMsg.msgBody;
			Request12859 req = (Request12859)serverMsg.self;
			Req12855 (req.activityID, 0);

			List<XianShiBaoXiangData.Item> item = new List<XianShiBaoXiangData.Item> ();
			for (int i = 0; i < msg.itemList.Length; i++) {
				XianShiBaoXiangData.Item d = new XianShiBaoXiangData.Item ();
				d.itemID = msg.itemList [i].itemID;
				d.itemNum = msg.itemList [i].itemNum;
				item.Add (d);

			}

			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_12859", item));
		} else {
			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_ERROR"));

		}

	}


	// 水晶宝箱点击

	public void Req12861 (uint activityID,uint boxId)
	{
		// The hero list is cached before sending, so the cache holds the list as it stood before
		// this request's reply is handled.
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
		Request12861 version = new  Request12861 ();


		version.activityID = activityID;
		version.boxID = boxId;
		JsClient.instance.Request ("12861", version);
	}

	public void Res12861 (ServerMessage serverMsg)
	{

		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {

			Response12861 msg = (Response12861)serverMsg.msgBody;

			// Items are added one at a time to the shared reward list, and the reward face opens
			// once after the loop. Unlike the 12857 and 12859 replies, a failure raises no event
			// here and no 12855 refresh is sent.
			for (int i = 0; i < msg.itemList.Length; i++) {
				PropUnit item = new PropUnit ();
				item.id = msg.itemList [i].itemID;
				item.num = msg.itemList [i].itemNum;
				ALDAREX.GameDataMgr.propData.AddRewardsList (item);

			}

			ALDAREX.FaceCenter.OpenRewardsFace ();
			Request12861 send = (Request12861)serverMsg.self;
			ZEventCenter.DispatchEvent (new ZEvent ("EV_XSBX_12861", send.boxID));
		}

	}
   
}
