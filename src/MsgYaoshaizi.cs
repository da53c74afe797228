/*
 * Handles four request/reply exchanges with the server under message ids 12217, 12219, 12221 and
 * 12223, which Init registers on the shared JsClient. Each Req method sends a request that is
 * empty or has one field. Each handler checks the reply code and republishes the result through
 * ZEventCenter for the UI. The info handler also writes the roll count into shared game data and
 * refreshes a notification from it.
 */
using System.Collections.Generic;
using UnityEngine;
 
using CEvent;
 public class MsgYaoshaizi //摇色子
{
 private static MsgYaoshaizi _instance;

 public static MsgYaoshaizi Instance
 {
 get
 {
 if (_instance == null)
 {
 _instance = new MsgYaoshaizi();
 }
 return _instance;
 }
 }

 /// <summary>
 /// Plain holders filled field by field from the 12217 reply and passed as the two payloads of
 /// EV_YAOSHAIZI_INFO.
 /// </summary>
 public class UnionBestData
 {
	    public string bestName;
        public uint bestWinNum;
        public uint bestWinTimes;

 }

 public class RoleRollData
 {
	    public uint rollnum;
        public uint freeChangeNum;
        public uint costChangeNum;
        public uint bestWinNum;
        public uint bestWinTimes;
        public int rollResult;
 }

 public void Init()
 {
 JsClient.instance.AddEventListener("12217", ResYaoshaiziInfo);
 JsClient.instance.AddEventListener("12219", ResYaoshaizi);
 JsClient.instance.AddEventListener("12221", ResZhuanyun);
 JsClient.instance.AddEventListener("12223", ResRewards);
 }
//获取摇色子界面数据12217
 public void ReqYaoshaiziInfo()
 {
 Request12217 req = new Request12217();
 
 JsClient.instance.Request("12217", req);
 }
 public void ResYaoshaiziInfo(ServerMessage serMessage)
 {
 
 Response12217 body = (Response12217)serMessage.msgBody;
 if (serMessage.code == 0)
 {

	UnionBestData unionBestData = new UnionBestData();
        unionBestData.bestName = body.unionBestData.bestName;
        unionBestData.bestWinNum= body.unionBestData.bestWinNum;
        unionBestData.bestWinTimes = body.unionBestData.bestWinTimes;

	RoleRollData roleRollData= new RoleRollData();
	// rollNum is stored in shiLiData before the Notify call below, so GetRoleRollHint runs after
	// the new count is in place.
	ALDAREX.GameDataMgr.shiLiData.rollnum = body.roleRollData.rollNum;
	roleRollData.rollnum = body.roleRollData.rollNum;
        roleRollData.freeChangeNum = body.roleRollData.freeChangeNum;
        roleRollData.costChangeNum = body.roleRollData.costChangeNum;
        roleRollData.bestWinNum = body.roleRollData.bestWinNum;
        roleRollData.bestWinTimes = body.roleRollData.bestWinTimes;
        roleRollData.rollResult = body.roleRollData.rollResult;
        ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_INFO",unionBestData,roleRollData));

	ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_YAOSHAIZI, ALDAREX.GameDataMgr.shiLiData.GetRoleRollHint(), 0);

 }
 }
    //开始摇色子，得到结果12219
 public void ReqYaoshaizi()
 {
 Request12219 req = new Request12219();
 
 JsClient.instance.Request("12219", req);
 }
 public void ResYaoshaizi(ServerMessage serMessage)
 {
 
 Response12219 body = (Response12219)serMessage.msgBody;
 if (serMessage.code == 0)
 {

	 // Both branches raise EV_YAOSHAIZI_START with the reply code as the second argument. On
	 // failure the result is 0, so listeners should check the code before using the result.
	 ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_START",body.rollResult,serMessage.code));
 }
 else
 {
     ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_START",0,serMessage.code));
 }
 }
    //重新摇色子12221
 public void Reqzhuanyun(uint rollNum)
 {
 Request12221 req = new Request12221();
 req.reRollNum = rollNum;
 
 JsClient.instance.Request("12221", req);
 }
 public void ResZhuanyun(ServerMessage serMessage)
 {
 
 Response12221 body = (Response12221)serMessage.msgBody;
 if (serMessage.code == 0)
 {
 
	 // Same pattern as the start handler: changeResult on success, otherwise 0 together with the
	 // error code.
	 ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_ZHUANYUN",body.changeResult,serMessage.code));
 }
 else
 {
     ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_ZHUANYUN",0,serMessage.code));
 }
 }
    //领取奖励12223
 public void ReqRewards()
 {
 Request12223 req = new Request12223();
 
 JsClient.instance.Request("12223", req);
 }
 public void ResRewards(ServerMessage serMessage)
 {
 
 Response12223 body = (Response12223)serMessage.msgBody;
 // Only a successful reply raises an event. Each item entry becomes an Items with its id and
 // count, in server order; a failed reward claim is silent here.
 if (serMessage.code == 0)
 {
	List<Items> itmes = new List<Items> ();

	for (int i = 0; i < body.itemList.Length; i++) {
		Items item = new Items ();
		item.id = body.itemList [i].itemID;
		item.num = body.itemList [i].itemNum;
		itmes.Add (item);

	}
	

	 ZEventCenter.DispatchEvent(new ZEvent("EV_YAOSHAIZI_REWARDS",itmes));
 }
 }
}
