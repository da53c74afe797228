/*
 * Keeps hero star training data in step with the server over four message pairs: 10451 loads the
 * whole list, 10453 activates a star, and 10455 and 10457 spend items on artifice or its upgrade.
 * Each handler acts only on code 0, writes into heroStarTrainData, then dispatches an event for
 * listeners. The activate and artifice handlers take the training type from the request echoed
 * back in serMessage.self to find the unit to update. Init must run before replies are expected,
 * since it attaches every handler.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;

public class MsgHeroStarTrain {
    protected static MsgHeroStarTrain _instance;
    public static MsgHeroStarTrain Instance
    {
        get
        {
            if (_instance == null) {
                _instance = new MsgHeroStarTrain();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("10451", ResHeroStarInfo);
        JsClient.instance.AddEventListener("10453", ResActiveHeroStar);
        JsClient.instance.AddEventListener("10455", ResArtifice);
        JsClient.instance.AddEventListener("10457", ResArtificeUpgrade);
    }

    /// <summary>
    /// Returns true as soon as the request is handed to the client; the data itself arrives later
    /// through ResHeroStarInfo.
    /// </summary>
    public bool ReqHeroStarInfo()
    {
        Request10451 req = new Request10451();
        JsClient.instance.Request("10451", req);
        return true;
    }

    public void ResHeroStarInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response10451 response = serMessage.msgBody as Response10451;
            ALDAREX.GameDataMgr.heroStarTrainData.Assin(response.heroStarTrainList);
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_HEROSTAR_INFO"));
        }
    }

    public void ReqActiveHeroStar(uint id)
    {
        Request10453 req = new Request10453();
        req.type = id;
        JsClient.instance.Request("10453", req);
    }

    public void ResActiveHeroStar(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // The reply body carries only the new levels, so the unit is found through the type
            // sent in the original request.
            Request10453 req = serMessage.self as Request10453;
            Response10453 response = serMessage.msgBody as Response10453;
            HeroStarTrainUnit unit = ALDAREX.GameDataMgr.heroStarTrainData.GetHeroStarTrainUnit(req.type);
            unit.Assin(response.starLv, response.artificeStep, response.artificeLv);

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_HEROSTAR_ACTIVE"));
        }
    }

    /// <summary>
    /// isUpgrade picks message 10457 over 10455; both branches copy each entry's id and num into an
    /// array of the same length, so an empty list sends zero items.
    /// </summary>
    public void ReqArtifice(uint id, List<Items> list, bool isUpgrade)
    {
        if (!isUpgrade)
        {
            Request10455 req = new Request10455();
            req.type = id;
            req.itemList = new Request10455.ItemList[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                req.itemList[i] = new Request10455.ItemList();
                req.itemList[i].itemID = list[i].id;
                req.itemList[i].itemNum = list[i].num;
            }
            JsClient.instance.Request("10455", req);
        }
        else
        {
            Request10457 req = new Request10457();
            req.type = id;
            req.itemList = new Request10457.ItemList[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                req.itemList[i] = new Request10457.ItemList();
                req.itemList[i].itemID = list[i].id;
                req.itemList[i].itemNum = list[i].num;
            }
            JsClient.instance.Request("10457", req);
        }
    }

    public void ResArtifice(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request10455 req = serMessage.self as Request10455;
            Response10455 response = serMessage.msgBody as Response10455;
            HeroStarTrainUnit unit = ALDAREX.GameDataMgr.heroStarTrainData.GetHeroStarTrainUnit(req.type);

            // The stored level is compared before Assin overwrites it: a stored artificeLv of 2
            // and a reply of 3 flags a stage change.
            bool isStageChange = false;
            if(unit.artificeLv < response.artificeLv)
            {
                isStageChange = true;
            }

            unit.Assin(response.starLv, response.artificeStep, response.artificeLv);
            unit.Assin(response.chipNum);

            // The second event argument is false here and true from the upgrade handler, so one
            // listener can tell the two paths apart.
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_HEROSTAR_ARTIFICE", false, isStageChange));
        }
    }

    public void ResArtificeUpgrade(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request10457 req = serMessage.self as Request10457;
            Response10457 response = serMessage.msgBody as Response10457;
            HeroStarTrainUnit unit = ALDAREX.GameDataMgr.heroStarTrainData.GetHeroStarTrainUnit(req.type);

            // A unit that already counted as finished before this reply always flags a stage
            // change; otherwise an artificeStep rising, say from 1 to 2, does.
            bool isStageChange = false;
            if(unit.IsArtificeFinish())
            {
                isStageChange = true;
            }
            else
            {
                if (unit.artificeStep < response.artificeStep)
                {
                    isStageChange = true;
                }
            }
            
            unit.Assin(response.starLv, response.artificeStep, response.artificeLv);
            unit.Assin(response.chipNum);

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_HEROSTAR_ARTIFICE", true, isStageChange));
        }
    }
}
