/*
 * Drives a dig-treasure activity. Requests for full info, digging and claiming point boxes go out
 * over messages 16701, 16703 and 16705. Their responses and the 16702 free-times push write into
 * the DigTreasureData held in the data field. Init must run before any handler, since it caches
 * that data object and registers the listeners. Successful updates write points and free times
 * through AnalysisServerData, update box states through AnalysisBox, recompute the NF_DigMain red
 * dot from data.IsHaveNf and raise an event for the views. EV_DIGLIMITBTN locks the dig button
 * when a dig is sent, and this class unlocks it only when the server rejects the dig.
 */
using System.Collections.Generic;
using CEvent;
using ZMG;

public class MsgDigTreasure {
    protected static MsgDigTreasure _instance = null;
    public static MsgDigTreasure Instance {
        get {
            if(_instance == null) {
                _instance = new MsgDigTreasure();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Server time of the last 16701 request, used to throttle ReqAllInfo; starting at 0 lets the
    /// first call through.
    /// </summary>
    private double lastReq16701Time = 0;
    private DigTreasureData data;
    public void Init() {
        data = ALDAREX.GameDataMgr.digTreasureData;
        JsClient.instance.AddEventListener("16701", ResAllInfo);
        JsClient.instance.AddEventListener("16702", PushFreeTimes);
        JsClient.instance.AddEventListener("16703", ResGetReward);
        JsClient.instance.AddEventListener("16705", ResGetBox);
    }

    public void ReqAllInfo(uint activityID) {
        // activityID is unsigned, so this only rejects 0.
        if (activityID <= 0) return;
        // Requests closer than 3 units of server time are dropped silently: with the last request
        // at 100, a call at 102 sends nothing, while a call at 103 sends and stores 103.
        if (TimeMgr.serverTime - lastReq16701Time >= 3) {
            lastReq16701Time = TimeMgr.serverTime;
            Request16701 mssage = new Request16701();
            mssage.activityID = activityID;
            JsClient.instance.Request("16701", mssage);
        }
    }
    public void ResAllInfo(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response16701 _msgBody = (Response16701)serverMsg.msgBody;
            if (_msgBody != null) {
                AnalysisServerData(_msgBody.currentIntegral, _msgBody.freeTimes);

                if (_msgBody.gotIntegralBoxes != null) {
                    for (int i = 0; i < _msgBody.gotIntegralBoxes.Length; i++) {
                        AnalysisBox(_msgBody.gotIntegralBoxes[i].rewardID, _msgBody.gotIntegralBoxes[i].state);
                    }
                }

                ALDAREX.NotifyMgr.Notify(NotifyType.NF_DigMain, data.IsHaveNf());
            }

            // Raised even when the body is null, so open views refresh after any successful reply.
            ZEventCenter.DispatchEvent(new ZEvent("EV_DIGREFALLINFO"));
        }
    }

    /// <summary>
    /// No result code is checked for this push; only a null body is skipped.
    /// </summary>
    public void PushFreeTimes(ServerMessage serverMsg) {
        Push16702 _msgBody = (Push16702)serverMsg.msgBody;
        if (_msgBody != null) {
            data.freeTimes = _msgBody.freeTimes;
            ALDAREX.NotifyMgr.Notify(NotifyType.NF_DigMain, data.IsHaveNf());

            ZEventCenter.DispatchEvent(new ZEvent("EV_DIGREFALLINFO"));
        }
    }

    public void ReqGetReward(uint activityID, uint count) {
        if (activityID <= 0) return;
        if (count <= 0) return;
        Request16703 mssage = new Request16703();
        mssage.activityID = activityID;
        mssage.count = count;

        JsClient.instance.Request("16703", mssage);

        // Locks the dig button as soon as the request leaves, so repeated taps cannot send a
        // second dig before the answer arrives.
        ZEventCenter.DispatchEvent(new ZEvent("EV_DIGLIMITBTN", true));
    }

    public void ResGetReward(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response16703 _msgBody = (Response16703)serverMsg.msgBody;
            if (_msgBody != null) {
                // The cached list holds only the latest dig's items, for whoever handles
                // EV_DIGDEAW.
                data.cacheRewardList.Clear();
                if (_msgBody.items != null) {
                    for (int i = 0; i < _msgBody.items.Length; i++) {
                        PropUnit item = new PropUnit();
                        item.id = _msgBody.items[i].itemID;
                        item.num = _msgBody.items[i].itemNum;
                        data.cacheRewardList.Add(item);
                    }
                }
                // endGridID is stored here and also passed with EV_DIGDEAW below.
                data.endGridID = (int)_msgBody.endGridID;

                AnalysisServerData(_msgBody.currentIntegral, _msgBody.freeTimes);

                ALDAREX.NotifyMgr.Notify(NotifyType.NF_DigMain, data.IsHaveNf());

                ZEventCenter.DispatchEvent(new ZEvent("EV_DIGDEAW", _msgBody.endGridID));
            }

        }
        else {
            // On failure the lock set in ReqGetReward is lifted after a 0.1 delay; on success this
            // class sends no unlock.
            BehaviourUtil.DelayCall(0.1f, () => {
                ZEventCenter.DispatchEvent(new ZEvent("EV_DIGLIMITBTN", false));
            });
        }
    }

    public void ReqGetBox(uint activityID, uint boxID) {
        if (activityID <= 0) return;
        Request16705 mssage = new Request16705();
        mssage.activityID = activityID;
        mssage.rewardID = boxID;

        JsClient.instance.Request("16705", mssage);
    }

    public void ResGetBox(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response16705 _msgBody = (Response16705)serverMsg.msgBody;
            if (_msgBody != null) {
                AnalysisServerData(_msgBody.currentIntegral, _msgBody.freeTimes);

                if (_msgBody.gotIntegralBoxes != null) {
                    for (int i = 0; i < _msgBody.gotIntegralBoxes.Length; i++) {
                        AnalysisBox(_msgBody.gotIntegralBoxes[i].rewardID, _msgBody.gotIntegralBoxes[i].state);
                    }
                }

                ALDAREX.NotifyMgr.Notify(NotifyType.NF_DigMain, data.IsHaveNf());

                ZEventCenter.DispatchEvent(new ZEvent("EV_DIGGETBOX"));

                // Items are appended to the shared reward list without clearing it first, unlike
                // the dig path, which uses cacheRewardList.
                if (_msgBody.items != null) {
                    List<PropUnit> rewards = new List<PropUnit>();
                    for (int i = 0; i < _msgBody.items.Length; i++) {
                        PropUnit item = new PropUnit();
                        item.id = _msgBody.items[i].itemID;
                        item.num = _msgBody.items[i].itemNum;
                        rewards.Add(item);
                    }
                    ALDAREX.GameDataMgr.propData.AddRewardsList(rewards);
                    ALDAREX.FaceCenter.OpenRewardsFace();
                }
            }
        }
    }
    private void AnalysisServerData(uint currentIntegral, uint freeTimes) {
        data.curIntger = currentIntegral;
        data.freeTimes = freeTimes;
    }
    private void AnalysisBox(uint boxID, uint state) {
        // Box IDs not already in boxDic are ignored, so the dictionary must be filled beforehand;
        // state is cast straight to DigBoxState.
        if (data.boxDic.ContainsKey(boxID)) {
            data.boxDic[boxID].boxState = (DigBoxState)state;
        }
    }
}
