/*
 * Sends the first-recharge info request (17041) and the claim request (17043), and applies both
 * replies to the NewFirstRechargeData cached by Init. Each reply overwrites the totals and updates
 * the state of every reward unit it names. It then sets the NF_FirstRecharge notify according to
 * whether any named unit has state 1, and dispatches ACTIVITY_NEWFIRSTRECHARGE. The claim reply
 * also queues the granted items and opens the rewards face.
 */
using CEvent;
using UnityEngine;

public class MsgNewFirstRecharge {
    private NewFirstRechargeData data;
    protected static MsgNewFirstRecharge _instance;
    public static MsgNewFirstRecharge Instance {
        get {
            if (_instance == null) {
                _instance = new MsgNewFirstRecharge();
            }
            return _instance;
        }
    }

    public void Init() {
        // Caches the shared data object; both reply handlers write through this reference, so Init
        // must run before either of them.
        data = ALDAREX.GameDataMgr.newFirstRechargeData;
        JsClient.instance.AddEventListener("17041", ResFirstRechargeInfo);
        JsClient.instance.AddEventListener("17043", ResFirstReceive);
    }

    public void ReqFirstRechargeInfo(uint activityID) {
        Request17041 req = new Request17041();
        req.activityID = activityID;
        JsClient.instance.Request("17041", req);
    }

    public void ResFirstRechargeInfo(ServerMessage serMessage) {
        // Replies with a nonzero code or without a body change nothing and fire no event.
        if (serMessage.code == 0 && serMessage.hasMsgbody) {
            NewFirstRechargeUnit cache;
            bool state = false;
            Request17041 self = (Request17041)serMessage.self;
            Response17041 msg = (Response17041)serMessage.msgBody;

            data.totalRecharge = msg.totalRecharge;  //累计充值
            data.isFinished = msg.isFinished;          // 是否已经全部领取了

            // 如果收到领取礼包信息，则设置相应状态
            if (msg.rewardList != null) {
                for (int i = 0; i < msg.rewardList.Length; i++) {
                    if (msg.rewardList[i].dayList != null) {
                        // Units are looked up by goldNum and day; pairs with no local unit are
                        // skipped, and the lookup runs twice for those that match.
                        for (int k = 0; k < msg.rewardList[i].dayList.Length; k++) {
                            // 通过档位和天数获取到相应的数据单元
                            if (data.ReturnFirstRechargeUnit(msg.rewardList[i].goldNum, msg.rewardList[i].dayList[k].day) != null) {
                                cache = data.ReturnFirstRechargeUnit(msg.rewardList[i].goldNum, msg.rewardList[i].dayList[k].day);
                                cache.state = (int)msg.rewardList[i].dayList[k].state;

                                // state latches true at the first matched unit whose new state is
                                // 1 and stays true for the rest; for example day states 2, 1, 0
                                // give true. Units not named in the reply do not count even if
                                // they already held state 1, and a false result is still passed to
                                // the notify below.
                                if (!state) {
                                    state = cache.state == 1;
                                }
                            }
                        }
                    }
                }
            }

            // 主界面红点
            ALDAREX.NotifyMgr.Notify(NotifyType.NF_FirstRecharge, state);

            // 通知活动界面底板刷新
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("ACTIVITY_NEWFIRSTRECHARGE"));
        }
    }

    public void ReqFirstReceive(uint activityID, int goldNum, uint day) {
        Request17043 req = new Request17043();        
        req.activityID = activityID;
        req.goldNum = goldNum;
        req.day = day;
        
        JsClient.instance.Request("17043", req);
    }

    public void ResFirstReceive(ServerMessage serMessage) {
        if (serMessage.code == 0 && serMessage.hasMsgbody) {
            NewFirstRechargeUnit cache;
            bool state = false;
            Request17043 self = (Request17043)serMessage.self;
            Response17043 msg = (Response17043)serMessage.msgBody;

            data.totalRecharge = msg.totalRecharge; //累计充值
            data.isFinished = msg.isFinished;         // 是否已经全部领取了

            // 如果收到领取礼包信息，则设置相应状态
            if (msg.rewardList != null) {
                for (int i = 0; i < msg.rewardList.Length; i++) {
                    if (msg.rewardList[i].dayList != null) {
                        for (int k = 0; k < msg.rewardList[i].dayList.Length; k++) {
                            // 通过档位和天数获取到相应的数据单元
                            if (data.ReturnFirstRechargeUnit(msg.rewardList[i].goldNum, msg.rewardList[i].dayList[k].day) != null) {
                                cache = data.ReturnFirstRechargeUnit(msg.rewardList[i].goldNum, msg.rewardList[i].dayList[k].day);
                                cache.state = (int)msg.rewardList[i].dayList[k].state;

                                if (!state) {
                                    state = cache.state == 1;
                                }
                            }
                        }
                    }
                }
            }

            // msg.items is read without a null check, so a successful claim reply is expected to
            // carry an items array; each item is queued in propData before OpenRewardsFace so the
            // opened face can list them.
            for (int j = 0; j < msg.items.Length; j++) {
                PropUnit rewards = new PropUnit();
                rewards.id = msg.items[j].itemID;
                rewards.num = msg.items[j].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(rewards);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
         
            
            // 主界面红点
            ALDAREX.NotifyMgr.Notify(NotifyType.NF_FirstRecharge, state);

            // 通知活动界面底板刷新
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("ACTIVITY_NEWFIRSTRECHARGE"));
        }
    }
}
