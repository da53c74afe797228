/*
 * Handles the hero fly-up exchange with the server: ReqHeroFlyUp sends message 16101 carrying one
 * hero id, and ResHeroFlyUp, attached by Init, turns a successful reply into the shared rewards
 * list and then raises EV_HERO_FLYUP for listeners.
 */
using UnityEngine;
using CEvent;


public class MsgHeroFlyUp {

    protected static MsgHeroFlyUp _instance;
    public static MsgHeroFlyUp Instance
    {
        get
        {
            if (_instance == null) {
                _instance = new MsgHeroFlyUp();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("16101", ResHeroFlyUp);        
    }

    public void ReqHeroFlyUp(uint heroID)
    {
        Request16101 req = new Request16101();
        req.heroID = heroID;
        JsClient.instance.Request("16101", req);
    }

    public void ResHeroFlyUp(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16101 response = serverMsg.msgBody as Response16101;

            // The rewards list is emptied first so it holds only this reply's items; copper is
            // appended after the loop, so it is always the last entry, even when addCopper is
            // zero.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            ALDAREX.GameDataMgr.propData.IsAllowShowHeroModel = false;

            for (int i = 0; i < response.itemList.Length; i++)
            {
                PropUnit temp = new PropUnit();
                temp.id = response.itemList[i].itemID;
                temp.num = response.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(temp);
            }

            PropUnit coppers = new PropUnit();
            coppers.id = ItemData.COPPERID;
            coppers.num = response.addCopper;
            ALDAREX.GameDataMgr.propData.AddRewardsList(coppers);

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_HERO_FLYUP"));
        }
    }
}
