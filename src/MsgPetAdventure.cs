/*
 * A lazily created singleton for the pet adventure protocols: loading adventure info, sending a
 * pet to a scene, and collecting its rewards. ReqPetAdvInfo stamps the request time before
 * sending. ResPetAdvInfo marks that a reply arrived even on failure, and on success stores a clock
 * offset and the scene list in petAdventureData. Reward collection adds the items to the shared
 * reward list, sets up a three-button reward popup, and removes the adventure for the scene
 * currently open.
 */
using UnityEngine;
using CEvent;
using ZMG;

public class MsgPetAdventure
{
    /// <summary>
    /// Null until the first Instance access; Init must be called separately to register handlers.
    /// </summary>
    protected static MsgPetAdventure _instance;

    public static MsgPetAdventure Instance
    {
        get
        {

            if (_instance == null)
            {
                _instance = new MsgPetAdventure();
            }
            return _instance;
        }
    }

    public void Init()
    {
        // 16112 is registered to a handler with an empty body, so that push is received and
        // ignored.
        JsClient.instance.AddEventListener("16112", PushPetAdvHaveRedPoint);
        JsClient.instance.AddEventListener("16111", ResPetAdvInfo);
        JsClient.instance.AddEventListener("16113", ResAddAdvPet);
        JsClient.instance.AddEventListener("16115", ResAdvPetGetReward);
    }

    public void PushPetAdvHaveRedPoint(ServerMessage serverMsg)
    {

    }

    public void ReqPetAdvInfo()
    {
        // Stored before sending, so it records when the latest info request went out.
        ALDAREX.GameDataMgr.petAdventureData.lastReqTime = TimeMgr.serverTime;
        Request16111 req = new Request16111();
        JsClient.instance.Request("16111", req);
    }

    public void ResPetAdvInfo(ServerMessage serverMsg)
    {
        // Set before the code check, so it becomes true whether the request succeeded or failed.
        ALDAREX.GameDataMgr.petAdventureData.isMsgBack = true;
        if (serverMsg.code == 0)
        {
            Response16111 msg = (Response16111)serverMsg.msgBody;

            // Offset between local server time and the server's nowTime, cast to int. Local 1000
            // against nowTime 995 gives 5.
            ALDAREX.GameDataMgr.petAdventureData.subTime = (int)(TimeMgr.serverTime - msg.nowTime);
            ALDAREX.GameDataMgr.petAdventureData.Res_PetAdvInfo(msg.sceneList);

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_PETADVINFOOK"));
        }
    }

    public void ReqAddAdvPet(uint mapId, string petUid, uint TimeType)
    {
        Request16113 req = new Request16113();
        req.sceneID = mapId;
        req.petID = petUid;
        req.timeType = TimeType;
        JsClient.instance.Request("16113", req);
    }

    public void ResAddAdvPet(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16113 msg = (Response16113)serverMsg.msgBody;
            ALDAREX.GameDataMgr.petAdventureData.Res_AddAdvPet(msg);

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ADDADVPETOK"));
            // The quick-sweep face is refreshed after the adventure event.
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }

    public void ReqAdvPetGetReward(uint mapId, string petUid)
    {
        Request16115 req = new Request16115();
        req.sceneID = mapId;
        req.petID = petUid;
        JsClient.instance.Request("16115", req);
    }

    public void ResAdvPetGetReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16115 msg = (Response16115)serverMsg.msgBody;
            if (msg.itemList != null)
            {
                for (int i = 0; i < msg.itemList.Length; i++)
                {
                    // Entries with a zero item ID or a zero count are skipped; the rest are added
                    // to the shared reward list.
                    if (msg.itemList[i].itemID != 0 && msg.itemList[i].itemNum != 0)
                    {
                        PropUnit prop = new PropUnit();
                        prop.id = msg.itemList[i].itemID;
                        prop.num = msg.itemList[i].itemNum;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                    }
                }
                // Configures the shared three-button unit before OpenRewardsDrawFace opens the
                // popup. Buttons one to three each dispatch EV_RESETSELECEPETTIME with 1, 2 or 3.
                RewardsBaoXiangBtnUnit btnunit = ALDAREX.GameDataMgr.commonData.rewardsBaoXiangBtnUnit;
                btnunit.btnNum = 3;
                btnunit.btn01Str = JSUtil.FormatUIString(200099);
                btnunit.btn02Str = JSUtil.FormatUIString(200100);
                btnunit.btn03Str = JSUtil.FormatUIString(200101);
                btnunit.btn01Click = delegate() {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RESETSELECEPETTIME", 1));
                };
                btnunit.btn02Click = delegate() {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RESETSELECEPETTIME", 2));
                };
                btnunit.btn03Click = delegate() {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RESETSELECEPETTIME", 3));
                };
                ALDAREX.FaceCenter.OpenRewardsDrawFace();
            }

            // Removes the adventure for petAdventureData.OpeningSceneID, not the scene ID sent in
            // the request. This runs even when the reply has no items.
            ALDAREX.GameDataMgr.petAdventureData.RemoveAdvPet(ALDAREX.GameDataMgr.petAdventureData.OpeningSceneID);

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ADVPETGETREWARD"));
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }
}
