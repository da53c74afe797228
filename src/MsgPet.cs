/*
 * A lazily created singleton that connects the pet protocol codes to handlers and sends the
 * matching pet requests. Init has to run once to register every handler with JsClient. Each Req
 * method fills a request object and sends it under its code string. The Res handler for that code
 * usually reads the same request back from serMessage.self to learn which pet was involved.
 * Handlers first update the shared stores in ALDAREX.GameDataMgr (petsData, boxRewardData,
 * recoveryData) and only then dispatch ZEvent names, so listeners read data that is already
 * updated. A response with a nonzero code is dropped with no event.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class MsgPet
{

    /// <summary>
    /// Backing field for Instance; stays null until the first access creates the object.
    /// </summary>
    protected static MsgPet _instance;

    /// <summary>
    /// Creates the singleton on first access, with no locking. It does not call Init, so the
    /// handlers are registered only when Init is called separately.
    /// </summary>
    public static MsgPet Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgPet();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Odd codes pair a Req method with its Res handler under the same string. The even codes 15602
    /// to 15610 are server pushes with no request behind them. 15631 is handled by
    /// ResTrainHundrend.
    /// </summary>
    public void Init()
    {
        /** 宠物穿戴*/ JsClient.instance.AddEventListener("15601", ResWear);
        /** 推送宠物信息*/ JsClient.instance.AddEventListener("15602", PushPetInfo);
        /** 宠物卸载*/ JsClient.instance.AddEventListener("15603", ResUnload);
        /** 推送宠物属性*/ JsClient.instance.AddEventListener("15604", PushPetAtt);
        /** 宠神分解*/ JsClient.instance.AddEventListener("15605", ResPetResolve);
        /** 推送宠物召唤信息*/ JsClient.instance.AddEventListener("15606", PushGainInfo);
        /** 宠物重生*/ JsClient.instance.AddEventListener("15607", ResPetBeReborn);
        /** 宠神召唤*/ JsClient.instance.AddEventListener("15609", ResGain);
        /** 宠神召唤奖励*/ JsClient.instance.AddEventListener("15611", ResPetGainBox);
        /** 宠物合成*/ JsClient.instance.AddEventListener("15613", ResComposePet);
        /***宠物升级*/ JsClient.instance.AddEventListener("15615", ResUpLevel);
        /***宠物升星*/ JsClient.instance.AddEventListener("15617", ResUpStar);
        /***宠物强化*/ JsClient.instance.AddEventListener("15619", ResUpTrain);
        /***宠物强化突破*/ JsClient.instance.AddEventListener("15621", ResTrainBreach);
        /***宠神召唤类型开启*/ JsClient.instance.AddEventListener("15623", ResOpenGianType);
        /***宠物觉醒*/ JsClient.instance.AddEventListener("15625", ResAwaken);
        /***宠物树脂化*/ JsClient.instance.AddEventListener("15627", ResTraining);
        /***宠物突破*/ JsClient.instance.AddEventListener("15629", ResBreakThrough);
        /***强化满100*/ JsClient.instance.AddEventListener("15631", ResTrainHundrend);

        /** 推送宠物数据列表*/ JsClient.instance.AddEventListener("15608", PushPetInfoList);
        /** 推送宠物属性列表*/ JsClient.instance.AddEventListener("15610", PushPetAttList);
    }
    /// <summary>
    /// 推送宠物信息
    /// </summary>
    public void PushPetInfo(ServerMessage serMessage)
    {
        // Only successful messages that carry a body are processed; any other message is ignored
        // and no event is raised.
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push15602 msg = (Push15602)serMessage.msgBody;
            PetUnit unit = null;
            // Upsert by petID. A known pet is refreshed in place, so references to the unit held
            // elsewhere see the new values. An unknown pet is built from petID and petItemID and
            // filled by Assin before AddPet, so it is already complete when stored.
            if (ALDAREX.GameDataMgr.petsData.IsHavePet(msg.petID))
            {
                unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(msg.petID);
                unit.Assin(msg);
            }
            else
            {
                unit = new PetUnit(msg.petID, msg.petItemID);
                unit.Assin(msg);
                ALDAREX.GameDataMgr.petsData.AddPet(unit);
            }
            // The payload is the unit's UiId, which lets listeners refresh just that pet.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }
    /// <summary>
    /// 推送宠物属性
    /// </summary>
    /// <param name="serMessage"></param>
    public void PushPetAtt(ServerMessage serMessage)
    {
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push15604 msg = (Push15604)serMessage.msgBody;
            // Unlike PushPetInfo, this never creates a pet. For an unknown petID the attributes
            // are discarded and no event is sent.
            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(msg.petID);
            if (unit != null)
            {
                unit.Assin(msg.att);
                ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
            }
        }
    }


    /// <summary>
    /// Batch form of PushPetInfo: each entry is upserted the same way, and one event is raised
    /// after the whole list.
    /// </summary>
    public void PushPetInfoList(ServerMessage serMessage)
    {
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push15608 msg = (Push15608)serMessage.msgBody;
            if (msg.petInfoList != null)
            {
                // Holds the petID of the last entry handled. For entries A, B, C the event carries
                // C's petID. This is the raw petID, not a UiId, and an empty list sends "".
                string updateID = "";

                for (int i = 0; i < msg.petInfoList.Length; i++)
                {
                    updateID = msg.petInfoList[i].petID;
                    PetUnit unit = null;
                    if (ALDAREX.GameDataMgr.petsData.IsHavePet(msg.petInfoList[i].petID))
                    {
                        unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(msg.petInfoList[i].petID);
                        unit.Assin(msg.petInfoList[i]);
                    }
                    else
                    {
                        unit = new PetUnit(msg.petInfoList[i].petID, msg.petInfoList[i].petItemID);
                        unit.Assin(msg.petInfoList[i]);
                        ALDAREX.GameDataMgr.petsData.AddPet(unit);
                    }
                }

                // Dispatched once after the loop so listeners refresh a single time. It is still
                // sent when the list is empty.
                ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", updateID));
            }


        }
    }

    /// <summary>
    /// Applies attribute updates to known pets only. updateID is assigned before the null check, so
    /// the event can name a last entry whose pet was not found.
    /// </summary>
    public void PushPetAttList(ServerMessage serMessage)
    {
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push15610 msg = (Push15610)serMessage.msgBody;
            string updateID = "";
            for (int i = 0; i < msg.petAttInfoList.Length; i++)
            {
                // After the loop, updateID holds the last entry's petID; an empty list leaves it
                // "".
                updateID = msg.petAttInfoList[i].petID;
                PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(msg.petAttInfoList[i].petID);
                if (unit != null)
                {
                    unit.Assin(msg.petAttInfoList[i].att);                    
                }
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", updateID));
        }
    }
    /// <summary>
    /// 推送宠物召唤信息
    /// </summary>
    /// <param name="serMessage"></param>
    public void PushGainInfo(ServerMessage serMessage)
    {
        // Marks each listed summon type as open and stores the per-type summon counts. It then
        // recomputes the state of the summon reward boxes from those counts.
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Push15606 msg = (Push15606)serMessage.msgBody;
            for (int i = 0; i < msg.openTypes.Length; i++)
            {
                ALDAREX.GameDataMgr.petsData.AssinGainType(msg.openTypes[i], true);
            }
            // Box states are recomputed only when gain counts arrive. If msg.gain is null, the
            // boxes keep their current states.
            if (msg.gain != null)
            {
                for (int i = 0; i < msg.gain.Length; i++)
                {
                    ALDAREX.GameDataMgr.petsData.AssinGainCount(msg.gain[i].gainType, msg.gain[i].gainTimes);
                }
                // A box becomes CAN_RECV when the count for its config's lock_term type reaches
                // par, and NOT_FINISHED otherwise. With par 10, a count of 12 gives CAN_RECV and a
                // count of 9 gives NOT_FINISHED. The existing state of each box is overwritten
                // either way.
                var cfgList = ALDAREX.GameDataMgr.petsData.GetPetGainBoxCfgList();
                for (int i = 0; i < cfgList.Count; i++)
                {
                    var rewardUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfgList[i].box_id);
                    bool isFinish = ALDAREX.GameDataMgr.petsData.GetGainCount((uint)cfgList[i].lock_term) >= cfgList[i].par;
                    rewardUnit.state = isFinish ? REWARD_BOX_STATE.CAN_RECV : REWARD_BOX_STATE.NOT_FINISHED;
                }
            }

        }

    }

    /// <summary>
    /// 请求合成
    /// </summary>
    /// <param name="itemId">要合成的物品ID</param>
    public void ReqComposePet(uint itemId)
    {
        // Sends the item ID to compose from; ResComposePet handles the reply.
        Request15613 req = new Request15613();
        req.petItemID = itemId;
        JsClient.instance.Request("15613", req);
    }
    public void ResComposePet(ServerMessage serMessage)
    {
        // The body is not read. Listeners only learn that the compose succeeded, and updated pet
        // data comes through the push handlers.
        if (serMessage.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_COMPOSE"));
        }
    }

    public void ReqUnload(string id)
    {
        // Sends only the pet ID; ResUnload raises EV_PET_UNLOAD on success.
        Request15603 req = new Request15603();
        req.petID = id;
        JsClient.instance.Request("15603", req);
    }

    /// <summary>
    /// 宠物卸载
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResUnload(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_UNLOAD"));
        }
    }
    public void ReqWear(string id, uint heroId)
    {
        // Sends the pet and the hero it should be equipped on.
        Request15601 req = new Request15601();
        req.heroID = heroId;
        req.petID = id;
        JsClient.instance.Request("15601", req);
    }
    public void ResWear(ServerMessage serMessage)
    {
        // Success only raises EV_PET_WEAR; no local pet or hero data is changed here.
        if (serMessage.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_WEAR"));
        }
    }
    /// <summary>
    /// 宠物加经验升级
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lv"></param>
    public void ReqUpLevel(string id, uint lv)
    {
        Request15615 req = new Request15615();
        req.petID = id;
        // lv goes out as upLvTimes, the number of level-ups requested.
        req.upLvTimes = lv;
        JsClient.instance.Request("15615", req);
    }
    /// <summary>
    /// 宠物加经验升级
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResUpLevel(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // The pet ID comes from the original request, which is echoed back in serMessage.self.
            // The looked-up unit is used without a null check, so the pet must still be in
            // petsData.
            Request15615 req = (Request15615)serMessage.self;
            Response15615 msg = (Response15615)serMessage.msgBody;

            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            unit.Assin(msg);
            // The specific event goes before the general EV_PET_INFO refresh.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_UP_LEVEL"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }
    /// <summary>
    /// 宠物升星
    /// </summary>
    /// <param name="id"></param>
    /// <param name="idList"></param>
    public void ReqUpStar(string id, List<string> idList)
    {
        Request15617 req = new Request15617();
        req.petID = id;
        // The IDs in idList are the pets consumed by the upgrade; ResUpStar later removes them
        // locally.
        req.usePetIDs = idList.ToArray();
        JsClient.instance.Request("15617", req);
    }

    /// <summary>
    /// 宠物升星
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResUpStar(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15617 req = (Request15617)serMessage.self;
            Response15617 msg = (Response15617)serMessage.msgBody;

            // Consumed pets are deleted from local data first; only then is the result applied to
            // the target pet named in the request.
            for (int i = 0; i < req.usePetIDs.Length; i++)
            {
                ALDAREX.GameDataMgr.petsData.RemovePet(req.usePetIDs[i]);
            }

            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            unit.Assin(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_UP_STAR"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }
    /// <summary>
    /// 宠物强化
    /// </summary>
    /// <param name="id"></param>
    public void ReqUpTrain(string id)
    {
        Request15619 req = new Request15619();
        req.petID = id;
        JsClient.instance.Request("15619", req);
    }

    /// <summary>
    /// 宠物强化
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResUpTrain(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // The pet unit is not updated here. The whole response goes to listeners as the event
            // payload.
            Response15619 msg = (Response15619)serMessage.msgBody;

            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_UP_TRAIN", msg));
        }
    }
    /// <summary>
    /// 宠物强化突破
    /// </summary>
    /// <param name="id"></param>
    public void ReqTrainBreach(string id)
    {
        Request15621 req = new Request15621();
        req.petID = id;
        JsClient.instance.Request("15621", req);
    }
    /// <summary>
    /// 宠物强化突破
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResTrainBreach(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Same pattern as ResUpLevel: the target comes from the echoed request, then Assin
            // applies the response, then the specific event fires, then EV_PET_INFO.
            Request15621 req = (Request15621)serMessage.self;
            Response15621 msg = (Response15621)serMessage.msgBody;

            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            unit.Assin(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_BREACH"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }
    /// <summary>
    /// 宠物召唤
    /// </summary>
    /// <param name="id">召唤类型</param>
    /// <param name="type">消耗类型</param>
    public void ReqGain(uint id, uint type)
    {
        Request15609 req = new Request15609();
        // id is the summon type and type is the cost type, following the parameter docs.
        req.gainType = id;
        req.costType = type;
        JsClient.instance.Request("15609", req);
    }
    /// <summary>
    /// 宠物召唤
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResGain(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15609 req = (Request15609)serMessage.self;
            // A non-default summon type is marked closed once it has been used. A nonzero
            // newGainType is then opened. Because closing happens first, if the server returns the
            // same type as newGainType, it ends up open.
            if (req.gainType != ALDAREX.GameDataMgr.petsData.DefaultOpenGainType)
            {
                ALDAREX.GameDataMgr.petsData.AssinGainType(req.gainType, false);
            }
            Response15609 msg = (Response15609)serMessage.msgBody;
            if (msg.newGainType != 0)
            {
                ALDAREX.GameDataMgr.petsData.AssinGainType(msg.newGainType, true);
            }
            if (msg.gain != null)
            {
                for (int i = 0; i < msg.gain.Length; i++)
                {
                    ALDAREX.GameDataMgr.petsData.AssinGainCount(msg.gain[i].gainType, msg.gain[i].gainTimes);
                }
                // Same box-state recomputation as PushGainInfo, and also limited to replies that
                // carry gain counts.
                var cfgList = ALDAREX.GameDataMgr.petsData.GetPetGainBoxCfgList();
                for (int i = 0; i < cfgList.Count; i++)
                {
                    var rewardUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfgList[i].box_id);
                    bool isFinish = ALDAREX.GameDataMgr.petsData.GetGainCount((uint)cfgList[i].lock_term) >= cfgList[i].par;
                    rewardUnit.state = isFinish ? REWARD_BOX_STATE.CAN_RECV : REWARD_BOX_STATE.NOT_FINISHED;
                }
            }
            // Raised after all state updates, with the full response as payload.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_GAIN", msg));
        }
    }

    /// <summary>
    /// 请求宠物召唤类型
    /// </summary>
    /// <param name="id"></param>
    public void ReqOpenGainType(uint id)
    {
        Request15623 req = new Request15623();
        req.gainType = id;
        JsClient.instance.Request("15623", req);
    }

    public void ResOpenGianType(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15623 req = (Request15623)serMessage.self;
            // The type marked open is petsData.GoodOpenGainType cast to uint; the request's
            // gainType is not used.
            ALDAREX.GameDataMgr.petsData.AssinGainType((uint)ALDAREX.GameDataMgr.petsData.GoodOpenGainType, true);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_OPEN_GAIN_TYPE"));
        }
    }

    /// <summary>
    ///  请求宠物召唤奖励
    /// </summary>
    /// <param name="id"></param>
    public void ReqPetGainBox(uint id)
    {
        Request15611 req = new Request15611();
        // id goes out as progressID, naming which summon progress box to claim.
        req.progressID = id;
        JsClient.instance.Request("15611", req);
    }

    public void ResPetGainBox(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Copies each returned item ID and count into a new ResRewardBoxData for the event
            // payload. Box states in boxRewardData are not changed here.
            Response15611 msg = (Response15611)serMessage.msgBody;
          
            var resRewardBoxData = new ResRewardBoxData();
            resRewardBoxData.itemList = new List<Items>();
            for (int i = 0; i < msg.items.Length; i++)
            {
                resRewardBoxData.itemList.Add(new Items(msg.items[i].itemID,msg.items[i].itemNum));
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_REWARD_BOX", resRewardBoxData));
        }

    }
    /// <summary>
    /// 宠神分解
    /// </summary>
    /// <param name="idArr"></param>
    public void ReqPetResolve(string[] idArr)
    {
        // Null or empty IDs are dropped before sending. ["a", "", null, "b"] sends ["a", "b"], and
        // an all-empty input sends an empty petIDs array.
        List<string> arr = new List<string>();
        for (int i = 0; i < idArr.Length; i++)
        {
            if (!string.IsNullOrEmpty(idArr[i]))
            {
                arr.Add(idArr[i]);
            }
        }
        Request15605 req = new Request15605();
        req.petIDs = arr.ToArray();
        JsClient.instance.Request("15605", req);
    }

    /// <summary>
    /// 宠神分解
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResPetResolve(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Each pet's cfg.pet_resolve is read before that pet is removed, because the lookup
            // needs the pet to still exist. Two pets with pet_resolve 5 and 8 give one reward of
            // 13 PET_RESOLVE_ITEM_ID.
            uint resolveCount = 0;
            Request15605 req = (Request15605)serMessage.self;
            for (int i = 0; i < req.petIDs.Length; i++)
            {
                resolveCount += (uint)ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petIDs[i]).cfg.pet_resolve;
                ALDAREX.GameDataMgr.petsData.RemovePet(req.petIDs[i]);
            }
            PropUnit reward = new PropUnit();
            reward.id = PetsData.PET_RESOLVE_ITEM_ID;
            reward.num = resolveCount;
            // RewardList is emptied and then holds this single entry. EV_PET_RESOLVE listeners
            // read the reward from there, not from the event.
            ALDAREX.GameDataMgr.recoveryData.RewardList.Clear();
            ALDAREX.GameDataMgr.recoveryData.RewardList.Add(reward);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_RESOLVE"));
        }
    }
    /// <summary>
    /// 宠神重生
    /// </summary>
    /// <param name="id"></param>
    public void ReqPetBeReborn(string id)
    {
        Request15607 req = new Request15607();
        req.petID = id;
        JsClient.instance.Request("15607", req);
    }

    /// <summary>
    /// 宠神重生
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResPetBeReborn(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response15607 msg = (Response15607)serMessage.msgBody;
            // RewardList is replaced with the returned items, one PropUnit per entry, before
            // EV_PET_BEREBORN fires.
            ALDAREX.GameDataMgr.recoveryData.RewardList.Clear();

            for (int i = 0; i < msg.items.Length; i++)
            {
                PropUnit reward = new PropUnit();
                reward.id = msg.items[i].itemID;
                reward.num = msg.items[i].num;
                ALDAREX.GameDataMgr.recoveryData.RewardList.Add(reward);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_BEREBORN"));
        }
    }

    /// <summary>
    /// 请求宠物觉醒
    /// </summary>
    /// <param name="id"></param> <param name="idList"></param>
    public void ReqAwaken(string id, List<string> idList)
    {
        Request15625 req = new Request15625();
        req.petID = id;
        // The pets in idList are used up by the awakening and removed locally on success.
        req.usePetIDs = idList.ToArray();
        JsClient.instance.Request("15625", req);
    }

    public void ResAwaken(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15625 req = (Request15625)serMessage.self;
            Response15625 msg = (Response15625)serMessage.msgBody;

            for (int i = 0; i < req.usePetIDs.Length; i++)
            {
                ALDAREX.GameDataMgr.petsData.RemovePet(req.usePetIDs[i]);
            }

            // The target is looked up after the consumed pets are removed and is updated by Assin.
            // The awaken window opens with that unit before any event is dispatched.
            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            unit.Assin(msg);
            ALDAREX.FaceCenter.OpenPetAwakeWindowFace(unit);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_AWAKENING"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }

    /// <summary>
    /// 请求宠物技能树脂化
    /// </summary>
    /// <param name="id"></param>
    /// <param name="idList"></param>
    public void ReqTraining(string id, List<string> idList)
    {
        Request15627 req = new Request15627();
        req.petID = id;
        req.usePetIDs = idList.ToArray();
        JsClient.instance.Request("15627", req);
    }

    public void ResTraining(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15627 req = (Request15627)serMessage.self;
            Response15627 msg = (Response15627)serMessage.msgBody;

            // The target is fetched before the consumed pets are removed. The four events then
            // fire in a fixed order, starting with EV_PET_AWAKENING, which ResBreakThrough also
            // raises.
            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            for (int i = 0; i < req.usePetIDs.Length; i++)
            {
                ALDAREX.GameDataMgr.petsData.RemovePet(req.usePetIDs[i]);
            }

            unit.Assin(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_AWAKENING"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_TRAINING"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_TRAININGUSERPETS"));
        }
    }
    /// <summary>
    /// 宠物突破
    /// </summary>
    /// <param name="id"></param>
    public void ReqBreakThrough(string id)
    {
        Request15629 req = new Request15629();
        req.petID = id;
        JsClient.instance.Request("15629", req);
    }
    /// <summary>
    /// 宠物突破
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResBreakThrough(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request15629 req = (Request15629)serMessage.self;
            Response15629 msg = (Response15629)serMessage.msgBody;

            PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(req.petID);
            unit.Assin(msg);
            // EV_PET_AWAKENING is shared with ResAwaken and ResTraining, so its listeners refresh
            // after any of the three.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_AWAKENING"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_BREAKTHROUGH"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_INFO", unit.UiId));
        }
    }
    /// <summary>
    /// 请求强化满100
    /// </summary>
    /// <param name="id"></param>
    public void ReqTrainHundrend(string id)
    {
        Request15631 req = new Request15631();
        // Sends only the pet ID; the reply comes back on 15631.
        req.petID = id;
        JsClient.instance.Request("15631", req);
    }

    /// <summary>
    /// 满100更换技能
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResTrainHundrend(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response15631 msg = (Response15631)serMessage.msgBody;

            // Reuses EV_PET_UP_TRAIN, so that event's payload may be either a Response15619 or a
            // Response15631.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PET_UP_TRAIN", msg));
        }
    }


}
