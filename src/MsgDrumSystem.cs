/*
 * Mirrors the war-drum feature with the server. Requests go out over 16631, 16633, 16635, 16637
 * and 16639, and the matching responses plus the 16632 push update drumSystemData or a hero's drum
 * level and star. Every handler acts only when the code is 0 and a body is present. Drum-wide
 * state is parsed through drumSystemData.AnalysisDrumInfo, which takes the info response, the
 * star-level response and the push alike. The box response is not stored and goes straight to the
 * view as an event argument. The handlers also switch panels: an active drum seen while the buy
 * panel is open replaces that panel with the drum system panel.
 */
using CEvent;
using ZMG;

public class MsgDrumSystem {
    protected static MsgDrumSystem _instance = null;
    public static MsgDrumSystem Instance {
        get {
            if (_instance == null) {
                _instance = new MsgDrumSystem();
            }
            return _instance;
        }
    }

	public void Init() {
        JsClient.instance.AddEventListener("16631", ResDrumInfo);
        JsClient.instance.AddEventListener("16633", ResDrumStarLevel);
        JsClient.instance.AddEventListener("16635", ResDrumBox);
        JsClient.instance.AddEventListener("16632", PushDrumInfo);
        JsClient.instance.AddEventListener("16637", ResHeroDrumLevelUp);
        JsClient.instance.AddEventListener("16639", ResHeroDrumStarUp);
	}

    public void ReqDrumInfo() {
        Request16631 mssage = new Request16631();
        JsClient.instance.Request("16631", mssage);
    }
    public void ResDrumInfo(ServerMessage serverMsg) {
		if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Response16631 _msgBody = (Response16631)serverMsg.msgBody;
            
            ALDAREX.GameDataMgr.drumSystemData.AnalysisDrumInfo(_msgBody);
            // The red dot is on when the drum is not yet active, when a box can be claimed, or
            // when a level or star upgrade is allowed.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedWarDrumSystem, !ALDAREX.GameDataMgr.drumSystemData.IsActiveDrum || ALDAREX.GameDataMgr.drumSystemData.IsAllowBox() || ALDAREX.GameDataMgr.drumSystemData.IsAllowLevelStarJunTuan());

            // An inactive drum with the buy panel open asks that panel for a second confirmation;
            // an active one closes the buy panel and opens the main panel. With the buy panel
            // closed, only the data and red dot change.
            if (!ALDAREX.GameDataMgr.drumSystemData.IsActiveDrum) {
                if (ALDAREX.UIMgr.isOpenFace(PanelID.DrumBuyFace)) {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_SECOND_CONFIRM_DRUM"));
                }
            }
            else {
                if (ALDAREX.UIMgr.isOpenFace(PanelID.DrumBuyFace)) {
                    ALDAREX.FaceCenter.CloseDrumBuyFace();
                    ALDAREX.FaceCenter.OpenDrumSystemFace();
                    ZEventCenter.DispatchEvent(new ZEvent("EV_DRUM_JUMTUAN_UPDATEVIEW"));
                }
            }
        }
    }

    public void ReqDrumStarLevel() {
        Request16633 mssage = new Request16633();
        JsClient.instance.Request("16633", mssage);
	}
    public void ResDrumStarLevel(ServerMessage serverMsg) {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Response16633 _msgBody = (Response16633)serverMsg.msgBody;
            ALDAREX.GameDataMgr.drumSystemData.AnalysisDrumInfo(_msgBody);

            // The star-level reply only stores data and tells the view to open the level display.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPEN_DRUM_LEVEL"));
        }
    }

    public void ReqDrumBox() {
        Request16635 mssage = new Request16635();
        JsClient.instance.Request("16635", mssage);
    }
    public void ResDrumBox(ServerMessage serverMsg) {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Response16635 _msgBody = (Response16635)serverMsg.msgBody;

            // The body is handed to the box view in the event's arg field; nothing is kept in
            // drumSystemData.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPEN_DRUM_BOX") { arg = _msgBody });
        }
    }

    public void PushDrumInfo(ServerMessage serverMsg) {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Push16632 _msgBody = (Push16632)serverMsg.msgBody;
            ALDAREX.GameDataMgr.drumSystemData.AnalysisDrumInfo(_msgBody);

            // The push replaces the buy panel with the main panel and shows the success panel on
            // top, whether or not the buy panel was open.
            ALDAREX.FaceCenter.CloseDrumBuyFace();
            ALDAREX.FaceCenter.OpenDrumSystemFace();
            ALDAREX.FaceCenter.OpenActiveDrumSuccessFace();

            ZEventCenter.DispatchEvent(new ZEvent("EV_DRUM_JUMTUAN_UPDATEVIEW"));
        }
    }

    public void ReqHeroDrumLevelUp(uint heroID) {
        Request16637 mssage = new Request16637();
        mssage.heroID = heroID;

        JsClient.instance.Request("16637", mssage);
    }
    public void ResHeroDrumLevelUp(ServerMessage serverMsg) {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Response16637 _msg = (Response16637)serverMsg.msgBody;
            // The response has no hero ID, so it is read back from the request object carried in
            // serverMsg.self.
            Request16637 _requestMsg = (Request16637)serverMsg.self;
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(_requestMsg.heroID);
            // A hero missing from heroData is skipped, but the update event is still raised.
            if (heroUnit != null) {
                heroUnit.drumLevel = _msg.heroDrumLv;
                heroUnit.drumStar = _msg.heroDrumStar;
            }
            // The bool argument tells listeners which action finished: true for level-up, false
            // for star-up below.
            ZEventCenter.DispatchEvent(new ZEvent("EV_HERO_DRUM_UPDATE", true));
        }
    }

    public void ReqHeroDrumStarUp(uint heroID) {
        Request16639 mssage = new Request16639();
        mssage.heroID = heroID;

        JsClient.instance.Request("16639", mssage);
    }
    public void ResHeroDrumStarUp(ServerMessage serverMsg) {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody) {
            Response16639 _msg = (Response16639)serverMsg.msgBody;
            Request16639 _requestMsg = (Request16639)serverMsg.self;
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(_requestMsg.heroID);
            if (heroUnit != null) {
                heroUnit.drumLevel = _msg.heroDrumLv;
                heroUnit.drumStar = _msg.heroDrumStar;
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_HERO_DRUM_UPDATE", false));
        }
    }
}
