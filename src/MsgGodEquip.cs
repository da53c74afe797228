/*
 * Sends per-hero equipment upgrade requests (strengthen, awaken, refine, star, advance, gem slots)
 * and applies the replies to the hero's GodEquipUnit in ALDAREX.GameDataMgr.godEquipData. Each
 * handler that stores data reads the hero id from serverMsg.self, the request object its Req
 * method sent, and looks the unit up with GetGodEquipUnitByHeroID. Refining takes three calls in
 * order. ReqRefineInfo loads the current values. ReqRefine stores a preview in refineAddValue and
 * sets isRefine. ReqRefineSure writes the returned values into refineAttValue and clears isRefine.
 * Init must run first so replies reach these handlers.
 */
using System.Collections.Generic;
using System.Linq;
using CEvent;

/// <summary>
/// 神装通讯消息处理
/// </summary>
public class MsgGodEquip
{
    protected static MsgGodEquip _instance;
    /// <summary>
    /// Created lazily on first access and shared by all callers.
    /// </summary>
    public static MsgGodEquip Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGodEquip();
            }
            return _instance;
        }
    }
    /// <summary>
    /// 消息监听注册
    /// </summary>
    public void Init()
    {
        // Ten reply handlers are registered; only odd message numbers are used, each matching a
        // Req method below.
        JsClient.instance.AddEventListener("10401", ResStreng);
        JsClient.instance.AddEventListener("10403", ResAwaken);
        JsClient.instance.AddEventListener("10405", ResRefineInfo);
        JsClient.instance.AddEventListener("10407", ResRefine);
        JsClient.instance.AddEventListener("10409", ResRefineSure);
        JsClient.instance.AddEventListener("10413", ResUpStar);
        JsClient.instance.AddEventListener("10415", ResAdvance);
        JsClient.instance.AddEventListener("10417", ResGemEquip);
        JsClient.instance.AddEventListener("10419", ResGemUninstall);
        JsClient.instance.AddEventListener("10421", ResOneGemEquip);
    }

    /// <summary>
    /// 请求强化
    /// <param name="heroid">英雄ID</param>
    /// </summary>
    public void ReqStreng(uint heroid, uint lv)
    {
        Request10401 reqMsg = new Request10401();
        reqMsg.heroID = heroid;
        // upLv carries the lv argument unchanged; the stored level comes from the reply's curLv,
        // not from this value.
        reqMsg.upLv = lv;
        JsClient.instance.Request("10401", reqMsg);
    }

    /// <summary>
    /// 响应强化
    /// </summary>
    /// <param name="serverMsg"></param>
	public void ResStreng(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10401 reqMsg = (Request10401)serverMsg.self;
            Response10401 resMsg = (Response10401)serverMsg.msgBody;
            // The unit is used without a null check, so a unit for this hero must already exist in
            // godEquipData.
            GodEquipUnit eUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(reqMsg.heroID);
            eUnit.strengthLv = (int)resMsg.curLv;
            eUnit.curStrengExp = resMsg.curExp;
            // UpdateData runs after the new level and experience are stored.
            eUnit.UpdateData();
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODEQUIP_STRENG"));
        }
    }

    /// <summary>
    /// 请求觉醒
    /// <param name="heroid">英雄ID</param>
    /// </summary>
    public void ReqAwaken(uint heroid)
    {
        Request10403 reqMsg = new Request10403();
        reqMsg.heroID = heroid;
        JsClient.instance.Request("10403", reqMsg);
    }

    /// <summary>
    /// 响应觉醒
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResAwaken(ServerMessage serverMsg)
    {
        // Awakening stores nothing here; only the event is raised, and only on success.
        if (serverMsg.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODEQUIP_AWAKEN"));
        }
    }

    /// <summary>
    /// 请求精炼信息
    /// <param name="heroid">英雄ID</param>
    /// </summary>
    public void ReqRefineInfo(uint heroid)
    {
        Request10405 reqMsg = new Request10405();
        reqMsg.heroID = heroid;
        JsClient.instance.Request("10405", reqMsg);
    }

    /// <summary>
    /// 响应精炼信息
    /// </summary>
    /// <param name="serverMsg"></param>
	public void ResRefineInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10405 reqMsg = (Request10405)serverMsg.self;
            Response10405 resMsg = (Response10405)serverMsg.msgBody;
            GodEquipUnit eUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(reqMsg.heroID);
            // Marks that refine values have been loaded for this unit.
            eUnit.isRrfineInfoOk = true;
            // The writes below address refineAttList by index in a fixed order: attack, hp,
            // phy_def, mag_def, crit, anticrit, hitrate, dodge, block, destory, damage_bonus,
            // damage_reduce. ResetRefineAttListSort is called first each time, and ResRefine and
            // ResRefineSure use the same order.
            eUnit.ResetRefineAttListSort();
            // The reply's values are cast to int as they are stored.
            eUnit.refineAttList[0].refineAttValue = (int)resMsg.attack;
            eUnit.refineAttList[1].refineAttValue = (int)resMsg.hp;
            eUnit.refineAttList[2].refineAttValue = (int)resMsg.phy_def;
            eUnit.refineAttList[3].refineAttValue = (int)resMsg.mag_def;
            eUnit.refineAttList[4].refineAttValue = (int)resMsg.crit;
            eUnit.refineAttList[5].refineAttValue = (int)resMsg.anticrit;
            eUnit.refineAttList[6].refineAttValue = (int)resMsg.hitrate;
            eUnit.refineAttList[7].refineAttValue = (int)resMsg.dodge;
            eUnit.refineAttList[8].refineAttValue = (int)resMsg.block;
            eUnit.refineAttList[9].refineAttValue = (int)resMsg.destory;
            eUnit.refineAttList[10].refineAttValue = (int)resMsg.damage_bonus;
            eUnit.refineAttList[11].refineAttValue = (int)resMsg.damage_reduce;
            eUnit.UpdateData();
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODEQUIP_REFINEINFO"));
        }
    }

    /// <summary>
    /// 请求精炼
    /// </summary>
    /// <param name="type"></param>
    /// <param name="heroid"></param>
    /// <param name="time"></param>
    public void ReqRefine(uint type, uint heroid, uint time)
    {
        Request10407 reqMsg = new Request10407();
        reqMsg.heroID = heroid;
        reqMsg.type = type;
        reqMsg.times = time;
        JsClient.instance.Request("10407", reqMsg);
    }

    /// <summary>
    /// 响应精炼
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResRefine(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10407 reqMsg = (Request10407)serverMsg.self;
            Response10407 resMsg = (Response10407)serverMsg.msgBody;
            GodEquipUnit eUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(reqMsg.heroID);
            eUnit.ResetRefineAttListSort();
            // Only refineAddValue is written here. refineAttValue keeps the old values until
            // ResRefineSure, and these add values are assigned without a cast.
            eUnit.refineAttList[0].refineAddValue = resMsg.attack_add;
            eUnit.refineAttList[1].refineAddValue = resMsg.hp_add;
            eUnit.refineAttList[2].refineAddValue = resMsg.phy_def_add;
            eUnit.refineAttList[3].refineAddValue = resMsg.mag_def_add;
            eUnit.refineAttList[4].refineAddValue = resMsg.crit_add;
            eUnit.refineAttList[5].refineAddValue = resMsg.anticrit_add;
            eUnit.refineAttList[6].refineAddValue = resMsg.hitrate_add;
            eUnit.refineAttList[7].refineAddValue = resMsg.dodge_add;
            eUnit.refineAttList[8].refineAddValue = resMsg.block_add;
            eUnit.refineAttList[9].refineAddValue = resMsg.destory_add;
            eUnit.refineAttList[10].refineAddValue = resMsg.damage_bonus_add;
            eUnit.refineAttList[11].refineAddValue = resMsg.damage_reduce_add;
            // Stays true until a successful ResRefineSure reply clears it.
            eUnit.isRefine = true;
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODEQUIP_REFINE"));
        }
    }

    /// <summary>
    /// 请求精炼确认
    /// </summary>
    /// <param name="heroid"></param>
    public void ReqRefineSure(uint heroid)
    {
        Request10409 reqMsg = new Request10409();
        reqMsg.heroID = heroid;
        JsClient.instance.Request("10409", reqMsg);
    }

    /// <summary>
    /// 响应精炼确认
    /// </summary>
    /// <param name="serverMsg"></param>
	public void ResRefineSure(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10409 reqMsg = (Request10409)serverMsg.self;
            Response10409 resMsg = (Response10409)serverMsg.msgBody;
            GodEquipUnit eUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(reqMsg.heroID);
            // Same index order as ResRefineInfo, now filled from the confirmation reply.
            eUnit.ResetRefineAttListSort();
            eUnit.refineAttList[0].refineAttValue = (int)resMsg.attack;
            eUnit.refineAttList[1].refineAttValue = (int)resMsg.hp;
            eUnit.refineAttList[2].refineAttValue = (int)resMsg.phy_def;
            eUnit.refineAttList[3].refineAttValue = (int)resMsg.mag_def;
            eUnit.refineAttList[4].refineAttValue = (int)resMsg.crit;
            eUnit.refineAttList[5].refineAttValue = (int)resMsg.anticrit;
            eUnit.refineAttList[6].refineAttValue = (int)resMsg.hitrate;
            eUnit.refineAttList[7].refineAttValue = (int)resMsg.dodge;
            eUnit.refineAttList[8].refineAttValue = (int)resMsg.block;
            eUnit.refineAttList[9].refineAttValue = (int)resMsg.destory;
            eUnit.refineAttList[10].refineAttValue = (int)resMsg.damage_bonus;
            eUnit.refineAttList[11].refineAttValue = (int)resMsg.damage_reduce;
            // Clears the flag set by ResRefine; the refineAddValue entries are left as they were.
            eUnit.isRefine = false;
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODEQUIP_REFINESURE"));
        }
    }

    /// <summary>
    /// 请求升级天星等级
    /// <param name="heroID">英雄ID</param>
    /// </summary>
    public void ReqUpStar(uint heroID)
    {
        Request10413 reqMsg = new Request10413();
        reqMsg.heroID = heroID;
        JsClient.instance.Request("10413", reqMsg);
    }

    /// <summary>
	/// 响应升级天星等级
	/// </summary>
	/// <param name="serverMsg"></param>
	public void ResUpStar(ServerMessage serverMsg)
    {
        // The stored star level changes only when the reply succeeds and has a body.
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10413 _request = (Request10413)serverMsg.self;
            Response10413 msgBody = (Response10413)serverMsg.msgBody;
            GodEquipUnit data = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(_request.heroID);
            data.starLv = (int)msgBody.heavenStars;
            data.UpdateData();
            ZEventCenter.DispatchEvent(new ZEvent("GOD_UPSTAR_OPERATING"));
        }
        // Sent for every reply with the success flag and hasMsgbody, so the window also learns of
        // failures.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_UPSTAR_OPENWINDOW", serverMsg.code == 0, serverMsg.hasMsgbody));

    }

    /// <summary>
    /// 请求进阶等级
    /// <param name="heroID">英雄ID</param>
    /// <param name="advanceMode">进阶模式:0单次，1一键一直到背包材料用完;</param>
    /// </summary>
    public void ReqAdvance(uint heroID , uint advanceMode)
    {
        Request10415 reqMsg = new Request10415();
        reqMsg.heroID = heroID;
        // ResAdvance reads oneKey back from serverMsg.self to decide how to store the cost
        // figures.
        reqMsg.oneKey = advanceMode;
        JsClient.instance.Request("10415", reqMsg);
    }

    /// <summary>
	/// 响应进阶
	/// </summary>
	/// <param name="serverMsg"></param>
	public void ResAdvance(ServerMessage serverMsg)
    {
        // The defaults keep both events meaningful when there is no usable body. With code 0 but
        // no body, GOD_ADVANCE_UPGRADE gets (true, 0), and because advanceExp stays 1,
        // GOD_ADVANCE_OPENWINDOW gets false.
        uint addExp = 0, advanceExp = 1;
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10415 _request = (Request10415)serverMsg.self;
            Response10415 msgBody = (Response10415)serverMsg.msgBody;
            GodEquipUnit data = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(_request.heroID);
            data.advanceLv = (int)msgBody.advanceLv;
            // nowLuckyNum takes the reply's advanceExp value.
            data.nowLuckyNum = (int)msgBody.advanceExp;
            data.UpdateData();
            addExp = msgBody.addExp;
            advanceExp = msgBody.advanceExp;
            // For a one-key advance the cost list is split by item id. The entry with id 4000002
            // goes to actualGoldNum, any other entry to actualMaterialNum, and a later entry of
            // either kind overwrites an earlier one. A single advance resets both to 0.
            if (_request.oneKey == 1)
            {
                for (int i = 0; i < msgBody.advanceItemCost.Length; i++)
                {
                    if (msgBody.advanceItemCost[i].itemID == 4000002)
                    {
                        data.actualGoldNum = (int)msgBody.advanceItemCost[i].itemNum;
                    }
                    else
                    {
                        data.actualMaterialNum = (int)msgBody.advanceItemCost[i].itemNum;
                    }

                }
            }
            else
            {
                data.actualGoldNum = 0;
                data.actualMaterialNum = 0;
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("GOD_ADVANCE_UPGRADE", serverMsg.code == 0, addExp));
        // True only on success with a returned advanceExp of 0. With code 0 and advanceExp 5, it
        // is false.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_ADVANCE_OPENWINDOW", serverMsg.code == 0 && advanceExp == 0));
        // The red-point refresh is raised after every reply, successful or not.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_ADVANCE_UPDATEREDPOINT"));
    }
    
    /// <summary>
    /// 装备宝石
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="posList"></param>
    public void ReqGemEquip(uint heroID,List<int> posList)
    {
        Request10417 request = new Request10417();
        // Positions are boxed into an object array because gemPoses is filled that way; the order
        // of posList is kept.
        List<object> list = new List<object>();
        request.heroID = heroID;
        for(int i=0;i<posList.Count;i++)
        {
            list.Add(posList[i]);
        }
        request.gemPoses = list.ToArray();
        JsClient.instance.Request("10417", request);
    }
    public void ResGemEquip(ServerMessage serverMsg)
    {
        if(serverMsg.code==0&&serverMsg.hasMsgbody)
        {
            Request10417 _request = (Request10417)serverMsg.self;
            Response10417 msgBody = (Response10417)serverMsg.msgBody;
            GodEquipUnit data = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(_request.heroID);
            // After ResetPosItemIDDic, only posIDs that are keys in gemPosItemIdDic are written
            // from the reply; any other position in it is ignored.
            data.ResetPosItemIDDic();
            for(int i=0;i<msgBody.gem.Length;i++)
            {
                if(data.gemPosItemIdDic.ContainsKey((int)msgBody.gem[i].posID))
                {
                    data.gemPosItemIdDic[(int)msgBody.gem[i].posID] = (int)msgBody.gem[i].gemID;
                }
            }
        }
        // Raised whether or not the reply succeeded or carried a body.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_GEM_EQUIP"));
    }
    public void ReqGemUninstall(uint heroID,List<int> posList)
    {
        Request10419 request = new Request10419();
        List<object> list = new List<object>();
        for(int i=0;i<posList.Count;i++)
        {
            list.Add(posList[i]);
        }
        request.heroID = heroID;
        request.gemPoses = list.ToArray();
        JsClient.instance.Request("10419", request);
    }
    public void ResGemUninstall(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10419 _request = (Request10419)serverMsg.self;
            Response10419 msgBody = (Response10419)serverMsg.msgBody;
            GodEquipUnit data = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(_request.heroID);
            // Same rebuild as ResGemEquip: the map is reset, then overwritten from the reply's gem
            // list.
            data.ResetPosItemIDDic();
            for (int i = 0; i < msgBody.gem.Length; i++)
            {
                if (data.gemPosItemIdDic.ContainsKey((int)msgBody.gem[i].posID))
                {
                    data.gemPosItemIdDic[(int)msgBody.gem[i].posID] = (int)msgBody.gem[i].gemID;
                }
            }
        }
        // Raised whether or not the reply succeeded.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_GEM_UNINSTALL"));
    }
    public void ReqOneGemEquip(uint heroID, uint posID, uint gemID)
    {
        Request10421 request = new Request10421();
        request.heroID = heroID;
        // Sends one gem id for one position, whereas ReqGemEquip sends only a list of positions.
        request.posID = posID;
        request.gemID = gemID;
        JsClient.instance.Request("10421", request);
    }
    public void ResOneGemEquip(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10421 _request = (Request10421)serverMsg.self;
            Response10421 msgBody = (Response10421)serverMsg.msgBody;
            GodEquipUnit data = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID(_request.heroID);
            // Even a single-gem reply resets the whole map and rewrites every position the reply
            // lists.
            data.ResetPosItemIDDic();
            for (int i = 0; i < msgBody.gem.Length; i++)
            {
                if (data.gemPosItemIdDic.ContainsKey((int)msgBody.gem[i].posID))
                {
                    data.gemPosItemIdDic[(int)msgBody.gem[i].posID] = (int)msgBody.gem[i].gemID;
                }
            }
        }
        // Raises the same GOD_GEM_EQUIP event as ResGemEquip, on failure as well, so listeners
        // cannot tell the two replies apart by event name.
        ZEventCenter.DispatchEvent(new ZEvent("GOD_GEM_EQUIP"));
    }
}
