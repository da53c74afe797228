/*
 * Client-side handler for one game mode's request and response messages. Init binds each message
 * code string to a handler on JsClient. Each Req method builds a request object and sends it under
 * its code. Each Res or Push handler acts only when serverMsg.code is 0 (Res12003 also runs on
 * failure), copies the body into shared ALDAREX.GameDataMgr state (kruunuData, propData,
 * quickSweepData), then dispatches a ZEvent or opens the rewards face. Several handlers chain
 * further requests: 12015, 12019 and 12021 re-request 12001 to refresh, and 12001 moves on to
 * 12029 when quickSweepData.isKruunnuFight is set.
 */
using ZMG;

public class MsgKruunu {
    /// <summary>
    /// Filled on the first read of Instance; every later read returns the same object, so the
    /// fields below are shared by all callers.
    /// </summary>
    protected static MsgKruunu _instance;

    /// <summary>
    /// These three fields are only written by Set12003 and only read by Req12003; until Set12003
    /// runs they stay 0.
    /// </summary>
    private uint mapId;
    private uint groupID;
    private uint difficulty;

    public static MsgKruunu Instance {
        get {
            if (_instance == null)
            {
                _instance = new MsgKruunu();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Must run before any of these responses arrive, or they reach no handler; 12006 is bound to
    /// Push12006, whose body is empty.
    /// </summary>
    public void Init() {
        JsClient.instance.AddEventListener("12001", Res12001);
        JsClient.instance.AddEventListener("12002", Push12002);
        JsClient.instance.AddEventListener("12003", Res12003);
        JsClient.instance.AddEventListener("12005", Res12005);
        JsClient.instance.AddEventListener("12006", Push12006);
        JsClient.instance.AddEventListener("12007", Res12007);
        JsClient.instance.AddEventListener("12009", Res12009);
        JsClient.instance.AddEventListener("12011", Res12011);
        JsClient.instance.AddEventListener("12015", Res12015);
        JsClient.instance.AddEventListener("12017", Res12017);
        JsClient.instance.AddEventListener("12019", Res12019);
        JsClient.instance.AddEventListener("12021", Res12021);
        JsClient.instance.AddEventListener("12025", Res12025);
        JsClient.instance.AddEventListener("12027", Res12027);
        JsClient.instance.AddEventListener("12029", Res12029);
        JsClient.instance.AddEventListener("12031", Res12031);
    }

    public void Req12031(uint isSweep ,object[] buffIDs) {
        Request12031 req = new Request12031();
        req.isSweep = isSweep;
        req.buffIDs = buffIDs;
        JsClient.instance.Request("12031", req);
    }

    /// <summary>
    /// Inside the branch the event payload is always true; a failed 12031 dispatches nothing.
    /// </summary>
    public void Res12031(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_OpenBuyBuff", serverMsg.code == 0));
        }
    }

    public void Req12027(uint lv) {
        Request12027 req = new Request12027();
        req.level = lv;
        JsClient.instance.Request("12027", req);   
    }

    /// <summary>
    /// Only entries with both a non-zero itemID and a non-zero itemNum are added; for example,
    /// {5,0} is skipped and {7,2} adds item 7 ×2. The rewards list is not cleared first, so new
    /// entries join whatever it already holds, and the face opens even if nothing was added.
    /// </summary>
    public void Res12027(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12027 data = (Response12027)serverMsg.msgBody;
            if (data != null)
            {
                for (int i = 0; i < data.itemList.Length; i++)
                {
                    if (data.itemList[i].itemID != 0 && data.itemList[i].itemNum != 0)
                    {
                        PropUnit unit = new PropUnit();
                        unit.id = data.itemList[i].itemID;
                        unit.num = data.itemList[i].itemNum;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                    }
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
        }
    }
    public void Req12025( object[] buffIDs) {
        Request12025 req = new Request12025();
        req.buffIDs = buffIDs;
        JsClient.instance.Request("12025", req);
    }

    /// <summary>
    /// Dispatches the same KRUUNU_OpenBuyBuff event with true as Res12031, so listeners get the
    /// same signal from either response.
    /// </summary>
    public void Res12025(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12025 data = (Response12025)serverMsg.msgBody;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_OpenBuyBuff", serverMsg.code == 0));
        }
    }

    public void Req12029() {
        Request12029 req = new Request12029();
        JsClient.instance.Request("12029", req);
    }

    /// <summary>
    /// A non-empty itemList replaces kruunuSweepData.rewardList with a new array of matching length
    /// and copies the small, large and super crit counts. The event sent depends on
    /// quickSweepData.isKruunnuFight. A null or empty list leaves the sweep data as it was and
    /// shows floating text 50028 instead.
    /// </summary>
    public void Res12029(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12029 data = (Response12029)serverMsg.msgBody;
            if (data.itemList != null && data.itemList.Length > 0)
            {
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList = new KruunuSweepData.Reward[data.itemList.Length];
                for (int i = 0; i < data.itemList.Length; i++)
                {
                    ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i] = new KruunuSweepData.Reward();
                    ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].itemId = data.itemList[i].itemID;
                    ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].itemNum = data.itemList[i].itemNum;
                }
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.small = data.crits.small;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.large = data.crits.large;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.super = data.crits.super;

                if (ALDAREX.GameDataMgr.quickSweepData.isKruunnuFight)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("QS_KRUUNU_AWARD"));
                }
                else
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_SweepData", true));
                }
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERR_TIP, 0, JSUtil.FormatUIString(50028));
            }
        }
    }

    public void Req12001() {
        Request12001 req = new Request12001();
        JsClient.instance.Request("12001", req);
    }

    /// <summary>
    /// Builds a new KruunuInfo for the UI and also writes the star totals into the shared
    /// kruunuAttrInfo, creating it first if it does not exist yet.
    /// </summary>
    public void Res12001(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12001 data = (Response12001)serverMsg.msgBody;
            KruunuInfo info = new KruunuInfo();
            if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo == null)
            {
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo = new KruunuAttrInfo();
            }
            
            if (data != null)
            {
                info.isBuyBuff = data.isBuyBuff;// 是否购买起始buff
                info.isXing = data.isXing;      // 是否星运
                info.mapId = data.mapId;
                info.mapStar = data.mapStar;
                info.isBox = data.rewarded;     // 宝箱是否领取
                // Chained assignment: data.historyStar is stored in kruunuAttrInfo.historyStar,
                // and that same value goes into info.hightStar; the next line does the same for
                // presentStar and pageStar.
                info.hightStar = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar = data.historyStar;
                info.pageStar = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.presentStar = data.presentStar;
                // Each group and its level are copied into new GroupData and Level objects, so
                // info keeps no references into the response.
                info.groupDatas = new GroupData[data.groupData.Length];
                for (int i = 0; i < data.groupData.Length; i++)
                {
                    info.groupDatas[i] = new GroupData();
                    info.groupDatas[i].customID = data.groupData[i].customID; 
                    info.groupDatas[i].groupID = data.groupData[i].groupID;
                    info.groupDatas[i].star = data.groupData[i].star;
                    info.groupDatas[i].level = new Level();
                    info.groupDatas[i].level.low = data.groupData[i].level.low;
                    info.groupDatas[i].level.middle = data.groupData[i].level.middle;
                    info.groupDatas[i].level.high = data.groupData[i].level.high;
                }
            }
            // During a quick sweep the UI refresh is skipped. Control passes to Req12029 instead,
            // so this info is discarded and KruunuMaxLayer is not recomputed here.
            if (ALDAREX.GameDataMgr.quickSweepData.isKruunnuFight)
            {
                MsgKruunu.Instance.Req12029();
                return;
            }
            // The max layer is computed from the raw response's mapId and groupData, before
            // KRUUNU_SetData is dispatched.
            ALDAREX.GameDataMgr.quickSweepData.KruunuMaxLayer = ALDAREX.GameDataMgr.quickSweepData.GetKruunuMaxLayer(data.mapId, data.groupData);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_SetData", info));
        }
    }
    /// <summary>
    /// Pushed attribute state overwrites kruunuAttrInfo field by field, and the buff list is
    /// merged. A null or empty push resets the list to empty. Otherwise known buffIDs get only
    /// their count updated, and new ones are added if a tower buff config exists. Buffs absent from
    /// a non-empty push stay. For example, [A:1,B:2] plus a push of [A:3,C:1] gives [A:3,B:2,C:1].
    /// </summary>
    public void Push12002(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
		{
			Push12002 data = (Push12002) serverMsg.msgBody;
			if (data != null)
			{
                if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo == null) {
                    ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo = new KruunuAttrInfo();
                }

                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount = data.resetCount;// 重置次数
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star = data.star;// 星数
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.historyStar = data.historyStar;// 历史星数
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.presentStar = data.presentStar;// 当前星数
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes = data.sweepBuffTimes;// 次数
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.pentacleBoxFlag = data.pentacleBoxFlag; // 星宝箱领取
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.boxFlag = data.BoxFlag;

                if (data.buffData == null || data.buffData.Length == 0) {
                    ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.buffData = new System.Collections.Generic.List<AttrBuffData>();
                }
                if (data.buffData != null) {
                    for (int i = 0; i < data.buffData.Length; i++) {
                        // The result is used as an index into buffData, and a negative value means
                        // the buff is not in the list yet.
                        int index = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.IsBuffData((int)data.buffData[i].buffID);
                        //判断是否为已有的数据,如果是则修改 但不处理icon信息
                        if (index>-1) {
                            ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.buffData[index].buffCount = data.buffData[i].count;
                        } else {
                            // A buffID with no tower buff config is logged and dropped, not added.
                            if (CfgMgr.Instance.GetTowerbuffCfg((int)data.buffData[i].buffID) == null) {
                                EDebug.LogError(EString.EFormat("MsgKruunu.Push12002:buffData[{0}].buffID:{1}不存在!",i,data.buffData[i].buffID));
                            } else { 
                                AttrBuffData buffData = new AttrBuffData();
                                buffData.buffID = data.buffData[i].buffID;
                                buffData.buffCount = data.buffData[i].count;
                                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.buffData.Add(buffData);
                            }
                        }                        
                    }
                }
			}
			// Dispatched on every successful push, even when the body is null.
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_UpdateInfo_Buff"));
		}
    }
    public void Push12006(ServerMessage serverMsg) {

    }
    /// <summary>
    /// Must be called before Req12003. The values persist, so a later Req12003 resends the last
    /// ones set.
    /// </summary>
    public void Set12003(uint mapId, uint groupID, uint difficulty) {
        this.mapId = mapId;
        this.groupID = groupID;
        this.difficulty = difficulty;
    }
    public void Req12003() {
        Request12003 req = new Request12003();
        req.difficulty = difficulty;
        req.groupID = groupID;
        req.mapID = mapId;
        JsClient.instance.Request("12003", req);
    }
    public void Res12003(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12003 data = (Response12003)serverMsg.msgBody;
        }
        // Called with the response code whether or not the request succeeded, so
        // EnterCheckPointPVP also receives failure codes.
        ALDAREX.LevelMgr.EnterCheckPointPVP(serverMsg.code);
    }
    public void Req12005( uint mapId) {
        Request12005 req = new Request12005();
        req.mapID = mapId;
        JsClient.instance.Request("12005", req);   
    }

    /// <summary>
    /// Replaces kruunuSweepData.rewardList, filling copper, honor, crit, customID and groupID.
    /// Res12029 fills itemId and itemNum in the same array, so the response handled last decides
    /// its contents.
    /// </summary>
    public void Res12005(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12005 data = (Response12005)serverMsg.msgBody;
            ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.addStar = data.addStar;
            ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList = new KruunuSweepData.Reward[data.rewardList.Length];
            for (int i = 0; i < data.rewardList.Length; i++)
            {
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i] = new KruunuSweepData.Reward();
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].addCopper = data.rewardList[i].addCopper;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].addHonor = data.rewardList[i].addHonor;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].crit = data.rewardList[i].crit;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].customID = data.rewardList[i].customID;
                ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.rewardList[i].groupID = data.rewardList[i].groupID;
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_SweepData", true));
        } 
    }

    public void Req12007(uint buffId) {
        Request12007 req = new Request12007();
        req.buffId = buffId;   
        JsClient.instance.Request("12007", req);
    }

    public void Res12007(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12007 data = (Response12007)serverMsg.msgBody;
            // The buffId comes from the response, not from the value sent by Req12007.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("UpdateBuffDataState", data.buffId));
        }
    }

    public void Req12009() {
        Request12009 req = new Request12009();
        JsClient.instance.Request("12009", req);
    }

    /// <summary>
    /// The filtered buff list goes only into the event payload and is never stored in
    /// kruunuAttrInfo. Its counts come from buffCount, while Push12002 reads count.
    /// </summary>
    public void Res12009(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12009 data = (Response12009)serverMsg.msgBody;
            if (data != null)
            {
                System.Collections.Generic.List< AttrBuffData> buffdatas  = new System.Collections.Generic.List<AttrBuffData>();
                for (int i = 0; i < data.buffData.Length; i++)
                {
                    if (CfgMgr.Instance.GetTowerbuffCfg((int)data.buffData[i].buffID) == null) {
                        EDebug.LogError(EString.EFormat("MsgKruunu.Response12009:buffData[{0}].buffID:{1}不存在!",i,data.buffData[i].buffID));
                    } else { 
                        AttrBuffData buffData = new AttrBuffData();
                        buffData.buffID = data.buffData[i].buffID;
                        buffData.buffCount = data.buffData[i].buffCount;
                        buffdatas.Add(buffData);
                    }
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_UpdateInfo_12009", buffdatas));
            }
        }
    }

    public void Req12011() {
        // The hero list snapshot is taken before the request is sent, so it comes before any
        // change the response brings.
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();

        Request12011 req = new Request12011();
        JsClient.instance.Request("12011", req);
    }

    public void Res12011(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12011 data = (Response12011)serverMsg.msgBody;
            if (data != null)
            {
                // Uses the same non-zero filter as Res12027, over rewardData. The list is not
                // cleared first, and the face opens even if nothing was added.
                for (int i = 0; i < data.rewardData.Length; i++)
                {
                    if (data.rewardData[i].itemID != 0 && data.rewardData[i].itemNum != 0)
                    {
                        PropUnit unit = new PropUnit();
                        unit.id = data.rewardData[i].itemID;
                        unit.num = data.rewardData[i].itemNum;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                    }
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
        }
    }

    public void Req12015() {
        Request12015 req = new Request12015();
        JsClient.instance.Request("12015", req);
    }

    public void Res12015(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            // On success it shows floating text 50006, then re-requests 12001 so the UI gets the
            // refreshed state.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERR_TIP, 0, JSUtil.FormatUIString(50006));
            Req12001();
        }
    }

    public void Req12017() {
        Request12017 req = new Request12017();
        JsClient.instance.Request("12017", req);
    }

    /// <summary>
    /// Rewards are added to the shared list as in Res12011, but KRUUNU_OpenBox is dispatched
    /// instead of opening the rewards face.
    /// </summary>
    public void Res12017(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
        {
            Response12017 data = (Response12017)serverMsg.msgBody;
            if (data != null)
            {
                for (int i = 0; i < data.rewardData.Length; i++)
                {
                    if (data.rewardData[i].itemID != 0 && data.rewardData[i].itemNum != 0)
                    {
                        PropUnit unit = new PropUnit();
                        unit.id = data.rewardData[i].itemID;
                        unit.num = data.rewardData[i].itemNum;
                        ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                    }
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("KRUUNU_OpenBox"));
            }
        }
    }

    public void Req12019( object[] buffIDs) {
        Request12019 req = new Request12019();
        req.buffIDs = buffIDs;
        JsClient.instance.Request("12019", req);
    }
    public void Res12019(ServerMessage serverMsg) {
        if (serverMsg.code == 0)
		{
            // A successful 12019 produces no event of its own; the refresh comes through the 12001
            // response.
            Req12001();
		}
    }

    public void Req12021(uint  groupId, uint level) {
        Request12021 req = new Request12021();
        req.groupID = groupId;//关卡ID
        req.level = level;//等级ID
        JsClient.instance.Request("12021", req);
    }

    public void Res12021(ServerMessage serverMsg) {
        // Both casts run before the code check, and serverMsg.self holds the Request12021 that was
        // sent.
        Response12021 data = (Response12021)serverMsg.msgBody;
        Request12021 req = (Request12021)serverMsg.self;
        if (serverMsg.code == 0)
        {
           
            // Clearing first means the rewards face shows only these two entries. They are added
            // even when zero, unlike the filtered loops; for example, addCopper 500 and addHonor 0
            // give 500 copper and 0 EXPLOIT.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit unit = new PropUnit();
            unit.id = ItemData.COPPERID;
            unit.num = data.addCopper;
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            PropUnit unit2 = new PropUnit();
            unit2.id = ItemData.EXPLOIT;
            unit2.num = data.addHonor;
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit2);
            ALDAREX.FaceCenter.OpenRewardsFace();
            Req12001();
        }
    }
}
