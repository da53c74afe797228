/*
 * Handles five holiday pack activity messages: buying a pack (16481), claiming a box (16483), main
 * info (16485), donating (16487) and the rank list (16489). Each request carries the caller's
 * activityID. On code 0 each reply writes into ALDAREX.GameDataMgr.newHolidayPackData or the
 * reward queue, then dispatches EV_MAINFACEUPDATE, or EV_RANKFACEUPDATE for the rank reply.
 * Replies with a nonzero code are ignored. A box claim chains a fresh main-info request, so box
 * states and the donate total are reloaded from the server.
 */
using UnityEngine;
using ZMG;

public class MsgNewHolidayPack
{
    //--_instance#初始声明
    protected static MsgNewHolidayPack _instance;
    //--Instance#初始声明
    public static MsgNewHolidayPack Instance
    {
        get
        {
            if (_instance == null) { _instance = new MsgNewHolidayPack(); }
            return _instance;
        }
    }
    //--Init#初始声明
    public void Init()
    {
        // Handlers are attached only here, so replies arriving before Init reach none of them.
        JsClient.instance.AddEventListener("16481", ResBuyCheapPack);
        JsClient.instance.AddEventListener("16483", ResReceiveBox);
        JsClient.instance.AddEventListener("16485", ResMainInfo);
        JsClient.instance.AddEventListener("16487", ResDonateItem);
        JsClient.instance.AddEventListener("16489", ResRank);
    }

    public void ReqBuyCheapPack(uint activityID, uint time)
    {
        Request16481 req = new Request16481();
        req.activityID = activityID;
        // The caller's time argument goes into the request's times field.
        req.times = time;
        JsClient.instance.Request("16481", req);
    }

    public void ResBuyCheapPack(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16481 res = (Response16481)serverMsg.msgBody;

            PropUnit itemUnit = new PropUnit();
            itemUnit.id = res.itemID;
            itemUnit.num = res.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(itemUnit);
            // The main item is always queued and the gift only when giftID is nonzero; both are
            // queued before OpenRewardsFace so they show together.
            if (res.giftID != 0)
            { 
                PropUnit giftUnit = new PropUnit();
                giftUnit.id = res.giftID;
                giftUnit.num = res.giftNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(giftUnit);
            }
          
            ALDAREX.FaceCenter.OpenRewardsFace();
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_MAINFACEUPDATE"));
        }
    }

    public void ReqReceiveBox(uint activityID, uint boxID)
    {
        Request16483 req = new Request16483();
        req.activityID = activityID;
        req.boxID = boxID;
        JsClient.instance.Request("16483", req);
    }

    public void ResReceiveBox(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16483 res = (Response16483)serverMsg.msgBody;
            // The original request is recovered from serverMsg.self so its activityID can be
            // reused for the follow-up 16485 request, which is sent before the rewards are shown.
            Request16483 req = (Request16483)serverMsg.self;
            Instance.ReqMainInfo(req.activityID);

            // itemList is read without a null check, so a successful reply is expected to carry
            // one.
            for (int i = 0; i < res.itemList.Length; i++)
            {
                PropUnit itemUnit = new PropUnit();
                itemUnit.id = res.itemList[i].itemID;
                itemUnit.num = res.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(itemUnit);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_MAINFACEUPDATE"));
        }
    }

    public void ReqMainInfo(uint activityID)
    {
        Request16485 req = new Request16485();
        req.activityID = activityID;
        JsClient.instance.Request("16485", req);
    }

    public void ResMainInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16485 res = (Response16485)serverMsg.msgBody;
            ALDAREX.GameDataMgr.newHolidayPackData.currentDonate = res.currentDonate;
            // A null gettedList is treated as empty. Each listed box is inserted or overwritten
            // under its id cast to int, and boxes the reply omits keep whatever state they already
            // had.
            for (int i = 0; res.gettedList != null && i < res.gettedList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.newHolidayPackData.boxStateDic.ContainsKey((int)res.gettedList[i].boxId))
                {
                    ALDAREX.GameDataMgr.newHolidayPackData.boxStateDic[(int)res.gettedList[i].boxId] = (int)res.gettedList[i].status;
                }
                else
                {
                    ALDAREX.GameDataMgr.newHolidayPackData.boxStateDic.Add((int)res.gettedList[i].boxId, (int)res.gettedList[i].status);
                }
                
            }

            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_MAINFACEUPDATE"));
        }
    }

    public void ReqDonateItem(uint activityID, uint type)
    {
        Request16487 req = new Request16487();
        req.activityID = activityID;
        req.type = type;
        JsClient.instance.Request("16487", req);
    }

    public void ResDonateItem(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // The old total is read before it is overwritten so the floating text can show the
            // gain; for example 120 before and 150 after passes 30 to JSUtil.FormatUIString.
            uint tempDonage = ALDAREX.GameDataMgr.newHolidayPackData.currentDonate;
            Response16487 res = (Response16487)serverMsg.msgBody;
            Request16487 self = (Request16487)serverMsg.self;
            ALDAREX.GameDataMgr.newHolidayPackData.currentDonate = res.currentDonate;
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NC, 0, JSUtil.FormatUIString(500097, (ALDAREX.GameDataMgr.newHolidayPackData.currentDonate - tempDonage)));
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_MAINFACEUPDATE"));
        }
    }

    public void ReqRank(uint activityID)
    {
        Request16489 req = new Request16489();
        req.activityID = activityID;
        JsClient.instance.Request("16489", req);
    }

    public void ResRank(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16489 res = (Response16489)serverMsg.msgBody;
            ALDAREX.GameDataMgr.newHolidayPackData.currentDonate = res.currentDonate;
            ALDAREX.GameDataMgr.newHolidayPackData.rank = (uint)res.rank;

            if (res.rankList != null)
            {
                // rankInfo is replaced as a whole rather than merged, and a null rankList gives an
                // empty array, so entries from an earlier reply never linger.
                ALDAREX.GameDataMgr.newHolidayPackData.rankInfo = new RankInfo[res.rankList.Length];

                for (int i = 0; i < res.rankList.Length; i++)
                {
                    ALDAREX.GameDataMgr.newHolidayPackData.rankInfo[i] = new RankInfo();
                    ALDAREX.GameDataMgr.newHolidayPackData.rankInfo[i].roleID = res.rankList[i].roleID;
                    ALDAREX.GameDataMgr.newHolidayPackData.rankInfo[i].rank = res.rankList[i].rank;
                    ALDAREX.GameDataMgr.newHolidayPackData.rankInfo[i].name = res.rankList[i].name;
                    ALDAREX.GameDataMgr.newHolidayPackData.rankInfo[i].donate = res.rankList[i].donate;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.newHolidayPackData.rankInfo = new RankInfo[0];
            }

            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RANKFACEUPDATE"));
        }
    }
}
