/*
 * Tracks the server's automatic map-progress run. The 16291 and 16293 replies and the unsolicited
 * 16292 push each write the run's finished flag and finish time into levelData and raise
 * EV_PUSHMAP_ENTER. The 16295 reply turns each claimed breakpoint into a reward record. Init must
 * run first so that these handlers receive messages.
 */
using CEvent;
using System.Collections.Generic;

    public class MsgPushMap
    {
        protected static MsgPushMap _instance;
        public static MsgPushMap Instance
        {
            get { if (_instance == null) { _instance = new MsgPushMap(); } return _instance; }
        }

        public void Init()
        {
            JsClient.instance.AddEventListener("16291",   ResGetPushMapInfo);
            JsClient.instance.AddEventListener("16292",ResServerPush);
            JsClient.instance.AddEventListener("16293",      ResEnterPushMap);
            JsClient.instance.AddEventListener("16295",  ResGetPushMapAward);
        }

        /// <summary>
        /// 请求自动推图
        /// </summary>
        public void ReqGetPushMapInfo()
        {
            var msg = new Request16291();
            JsClient.instance.Request("16291", msg);
        }

        /// <summary>
        /// 返回自动推图数据
        /// </summary>
        /// <param name="serverMsg"></param>
        public void ResGetPushMapInfo(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response16291)serverMsg.msgBody;
                var isFinished =                        res.isFinished;
                // isFinished and finishTime are cast to int before they are stored in levelData;
                // the same two writes appear in all three state handlers.
                ALDAREX.GameDataMgr.levelData.curPushMapState = (int)isFinished;
                var finishTime =                        res.finishTime;
                ALDAREX.GameDataMgr.levelData.EndTimePushMap =  (int)finishTime;

                ZEventCenter.DispatchEvent(new ZEvent("EV_PUSHMAP_ENTER"));
            }
        }

        /// <summary>
        /// 服务器下发推镜数据
        /// </summary>
        /// <param name="serverMsg"></param>
        public void ResServerPush(ServerMessage serverMsg)
        {
            // A push carries no result code to check; only a null body is rejected. The state sits
            // under msgBody.data rather than on the body itself.
            var msgBody = (Push16292)serverMsg.msgBody;
            if (msgBody == null)
            {
                EDebug.Log("推送的信息为空", false);
                return;
            }
            var isFinished =                                msgBody.data.isFinished;
            ALDAREX.GameDataMgr.levelData.curPushMapState =         (int)isFinished;
            var finishTime=                                 msgBody.data.finishTime;
            ALDAREX.GameDataMgr.levelData.EndTimePushMap =          (int)finishTime;

            ZEventCenter.DispatchEvent(new ZEvent("EV_PUSHMAP_ENTER"));
        }

        public void ReqEnterPushMap(List<uint> list)
        {
            var msg = new Request16293();
            // The ids are copied into an object array because customArray is typed object[], which
            // boxes each uint.
            var temp = new object[list.Count];
            for(int i = 0; i < list.Count; i++)
            {
                temp[i] = list[i];
            }
            msg.customArray = temp;
            JsClient.instance.Request("16293", msg);
        }

        public void ResEnterPushMap(ServerMessage serverMsg)
        {
            if (serverMsg.code == 0)
            {
                var res = (Response16293)serverMsg.msgBody;
                var isFinished =                        res.isFinished;
                ALDAREX.GameDataMgr.levelData.curPushMapState = (int)isFinished;
                var finishTime =                        res.finishTime;
                ALDAREX.GameDataMgr.levelData.EndTimePushMap =  (int)finishTime;

                ZEventCenter.DispatchEvent(new ZEvent("EV_PUSHMAP_ENTER"));
            }
        }

        /// <summary>
        /// 请求领取推图奖励
        /// </summary>
        public void ReqGetAward()
        {
            var msg = new Request16295();
            JsClient.instance.Request("16295", msg);
        }

        public void ResGetPushMapAward(ServerMessage serverMsg)
        {
            if (serverMsg.code != 0)
            {
                return;
            }
            List<ResChapterFinishData> list = new List<ResChapterFinishData>();
            var finalList = ((Response16295)serverMsg.msgBody).finalList;
            // With no finalList, nothing is recorded and neither award event is raised.
            if(finalList == null)
            {
                return;
            }

            // Each claimed entry's customID is appended to listAwardPushMap, which this class
            // never clears. The entry also becomes one reward record with its exp, copper and
            // items; a null itemList gives an empty item list.
            foreach(var v in finalList) {
                //临时存储本次领取的断点ID
                ALDAREX.GameDataMgr.levelData.listAwardPushMap.Add(v.customID);

                var item = new ResChapterFinishData();
                item.roleExp = v.roleExp;
                item.addCopper = v.addCopper;
                item.itemList = new List<Items>();
                if(v.itemList != null)
                {
                    foreach (var v1 in v.itemList)
                    {
                        var itemRecord = new Items();
                        itemRecord.id = v1.itemID;
                        itemRecord.num = v1.itemNum;
                        item.itemList.Add(itemRecord);
                    }
                }
                list.Add(item);
            }

            // The reward list is sent first, then EV_PUSHMAP_AWARD_FINISH with no payload, in that
            // order.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PUSHMAP_AWARD", list));

            ZEventCenter.DispatchEvent(new ZEvent("EV_PUSHMAP_AWARD_FINISH"));
        }
    }


