/*
 * Keeps the client's rune data in step with the server. Init registers a handler for each server
 * message code. The Req methods build and send requests, and the handlers write the responses and
 * pushes into shared game data, then dispatch UI events. Equip, unequip, upgrade and one-key equip
 * flows take an attribute snapshot before the request (SetBeforeAttDic) and another when the
 * response arrives (SetCurAttDic). GetAttStrList then yields strings that tanTiShi shows as
 * staggered floating text. Response handlers recover the sent request from serverMsg.self, and
 * state such as shengJiWeiZhi and levelUp carries values from one call to a later one.
 */
using System.Collections.Generic;
using CEvent;
using ZMG;

public class MsgMingGe
{
    /// <summary>
    /// Backing field for Instance, created on first access and reused for the life of the program.
    /// </summary>
    protected static MsgMingGe _instance;
    /// <summary>
    /// Attribute-change strings from the latest one-key equip response; yiJieZhuangBei clears it at
    /// the start of every call before refilling it.
    /// </summary>
    List<string> str = new List<string>();
    /// <summary>
    /// 命格替换列表
    /// </summary>
    public List<JSCRuneUpgradeCfg> deleteList = new List<JSCRuneUpgradeCfg>();
    /// <summary>
    /// 命格升级位置
    /// </summary>
    private int shengJiWeiZhi = 0;
    /// <summary>
    /// 是否升级
    /// </summary>
    public bool levelUp = false;

    /// <summary>
    /// Lazy singleton accessor with no locking: the first call to get creates the instance, and
    /// every later call returns that same object.
    /// </summary>
    public static MsgMingGe Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgMingGe();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Must run before any of these responses or pushes arrive, because until a code is registered
    /// nothing in this class handles its message.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10957", fenJieMingGe);
        JsClient.instance.AddEventListener("10956", gengXinMingGe);
        JsClient.instance.AddEventListener("10951", zhuangBeiMingGe);
        JsClient.instance.AddEventListener("10953", xieXiaMingGe);
        JsClient.instance.AddEventListener("10954", shanChuMingGe);
        JsClient.instance.AddEventListener("10955", shengJiMingGe);
        JsClient.instance.AddEventListener("10952", mingGeLieBiao);
        JsClient.instance.AddEventListener("10965", yiJieFengJie);
        JsClient.instance.AddEventListener("10967", yiJieZhuangBei);
        JsClient.instance.AddEventListener("10958", yingXiongMingGe);
        JsClient.instance.AddEventListener("10959", qiFu);
        JsClient.instance.AddEventListener("10961", qiFuYiCi);
        JsClient.instance.AddEventListener("10963", qiFuShiCi);
        JsClient.instance.AddEventListener("10969", ResYiJianXieZai);

    }

    #region 命格祈福
    /// <summary>
    /// Asks for the prayer counters, which qiFu handles; qiFuYiCi and qiFuShiCi also call this
    /// after each draw so the counters shown stay current.
    /// </summary>
    public void ReqqiFu()
    {
        Request10959 req = new Request10959();
        JsClient.instance.Request("10959", req);
    }
    public void ReqqiFuYiCi(int type)
    {
        Request10961 req = new Request10961();
        // The int is cast to uint, so a negative argument wraps around, e.g. -1 becomes
        // 4294967295.
        req.type = (uint)type;
        JsClient.instance.Request("10961", req);
    }
    public void ReqqiFuShiCi()
    {
        Request10963 req = new Request10963();
        JsClient.instance.Request("10963", req);
    }
    /// <summary>
    /// Acts only when the code is 0 and a body is present. EV_MINGGE_QIFUXINXI is dispatched before
    /// the counters are stored, so its listeners still see the previous values.
    /// </summary>
    public void qiFu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10959 res = serverMsg.msgBody as Response10959;

            ZEvent evt = new ZEvent("EV_MINGGE_QIFUXINXI");
            ZEventCenter.DispatchEvent(evt);
            // The notification is raised only while fewer than five draws are taken and no
            // cooldown remains. For example, getTimes 3 with timeLeft 0 uses IsOpenMingGe(false)
            // as the flag, while getTimes 5 or timeLeft 120 clears it.
            if (res.getTimes < 5 && res.timeLeft <= 0)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_mingGe_qiYuan, ALDAREX.GameDataMgr.functionData.IsOpenMingGe(false), 0);
            }
            else
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_mingGe_qiYuan, false, 0);
            }
            // Counters are written before EV_PRAY_FACEINFO, so the face refreshed by that event
            // reads the new values.
            ALDAREX.GameDataMgr.cardData.prayTimeLeft = res.timeLeft;
            ALDAREX.GameDataMgr.cardData.prayGetTimes = res.getTimes;
            ALDAREX.GameDataMgr.cardData.prayInvevit = res.runeGetOneTimes;

            ZEventCenter.DispatchEvent(new ZEvent("EV_PRAY_FACEINFO"));
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }
    public void qiFuYiCi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10961 res = serverMsg.msgBody as Response10961;
            Response10961.Item[] itemList = res.itemList;
            ALDAREX.GameDataMgr.cardData.prayInvevit = res.runeGetOneTimes;
            // Cleared first so OneList holds only this draw's items, never items from an earlier
            // draw.
            ALDAREX.GameDataMgr.cardData.OneList.Clear();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit pu = new PropUnit();
                pu.id = itemList[i].itemID;
                pu.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.cardData.OneList.Add(pu);
            }
            // The refresh request goes out before EV_PRAY_ONECARD, but its reply comes back later,
            // so listeners of that event still see the old counters.
            ReqqiFu();

            ZEventCenter.DispatchEvent(new ZEvent("EV_PRAY_ONECARD"));
        }
    }
    public void qiFuShiCi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10963 res = serverMsg.msgBody as Response10963;
            Response10963.Item[] itemList = res.itemList;
            ALDAREX.GameDataMgr.cardData.prayInvevit = res.runeGetOneTimes;
            // Same pattern as the single draw, but filling TenList and then firing
            // EV_PRAY_TENCARD.
            ALDAREX.GameDataMgr.cardData.TenList.Clear();
            for (int i = 0; i < itemList.Length; i++)
            {
                PropUnit pu = new PropUnit();
                pu.id = itemList[i].itemID;
                pu.num = itemList[i].itemNum;
                ALDAREX.GameDataMgr.cardData.TenList.Add(pu);
            }

            ReqqiFu();

            ZEventCenter.DispatchEvent(new ZEvent("EV_PRAY_TENCARD"));
        }
    }
    #endregion

    #region 一键装备命格
    /// <summary>
    /// Overwrites all 21 rune slots of the pushed hero: rune_n goes to index n-1. This matches the
    /// locationID - 1 indexing used by the other handlers, and hu.runeList must have at least 21
    /// entries.
    /// </summary>
    public void yingXiongMingGe(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
            return;
        Push10958 gengXin = serverMsg.msgBody as Push10958;
        HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit(gengXin.heroID);
        Push10958.Rune runeList = gengXin.runeInfo;

        hu.runeList[0] = runeList.rune_1;
        hu.runeList[1] = runeList.rune_2;
        hu.runeList[2] = runeList.rune_3;
        hu.runeList[3] = runeList.rune_4;
        hu.runeList[4] = runeList.rune_5;
        hu.runeList[5] = runeList.rune_6;
        hu.runeList[6] = runeList.rune_7;
        hu.runeList[7] = runeList.rune_8;
        hu.runeList[8] = runeList.rune_9;
        hu.runeList[9] = runeList.rune_10;
        hu.runeList[10] = runeList.rune_11;
        hu.runeList[11] = runeList.rune_12;
        hu.runeList[12] = runeList.rune_13;
        hu.runeList[13] = runeList.rune_14;
        hu.runeList[14] = runeList.rune_15;
        hu.runeList[15] = runeList.rune_16;
        hu.runeList[16] = runeList.rune_17;
        hu.runeList[17] = runeList.rune_18;
        hu.runeList[18] = runeList.rune_19;
        hu.runeList[19] = runeList.rune_20;
        hu.runeList[20] = runeList.rune_21;

        ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
        ZEventCenter.DispatchEvent(evt_Repaint);

    }
    #endregion

    #region 一键分解
    public void ReqYiJieFengJie(int pingZhi)
    {
        Request10965 req = new Request10965();
        // The argument is sent in the request's level field.
        req.level = (uint)pingZhi;
        JsClient.instance.Request("10965", req);
    }

    /// <summary>
    /// Clears the whole local rune list and rebuilds it from the response, so any rune missing from
    /// res.runeList is dropped locally. A missing list leaves the bag empty.
    /// </summary>
    public void yiJieFengJie(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZEvent evt_onekeydecom = new ZEvent("USING_PROP");
            ZEventCenter.DispatchEvent(evt_onekeydecom);
            Response10965 res = serverMsg.msgBody as Response10965;
            ALDAREX.GameDataMgr.mingGeData.RuneListClear();
            if (serverMsg.msgBody != null && res.runeList != null)
            {
                for (int i = 0; i < res.runeList.Length; i++)
                {
                    AnalysisRune(res.runeList[i].runeID, res.runeList[i].itemID, res.runeList[i].level, res.runeList[i].state, res.runeList[i].heroID, res.runeList[i].value);
                }
            }
            // Shows the decompose result 0.15 seconds later, using resolveRunePropNum as it stands
            // in mingGeData when this line runs.
            BehaviourUtil.JSDelayCall(0.15f, PlayAddAttributeFloatFont, JSUtil.FormatUIString(60226, ALDAREX.GameDataMgr.mingGeData.resolveRunePropNum));
            ALDAREX.FaceCenter.CloseYiJieFengJie();
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(60007));
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_BEIBAOLEIBIAO");
            ZEventCenter.DispatchEvent(evt_Repaint);
            ZEvent evt_ysfj = new ZEvent("EV_MINGGE_YIJIEFENGJIE");
            ZEventCenter.DispatchEvent(evt_ysfj);


        }
    }
    #endregion

    #region 一键装备
    /// <summary>
    /// Sends the currently selected hero and the current tab page, and snapshots that hero's
    /// attributes first so yiJieZhuangBei can compare them. runeIDList must not be null because
    /// ToArray is called on it.
    /// </summary>
    public void ReqYiJieZhuangBei(List<string> runeIDList)
    {
        Request10967 req = new Request10967();
        req.heroID = ALDAREX.GameDataMgr.heroData.CurSeleteHeroId;
        req.runeIDList = runeIDList.ToArray();
        req.tabsID = (uint)ALDAREX.GameDataMgr.mingGeData.dangQianYe;

        ALDAREX.GameDataMgr.mingGeData.SetBeforeAttDic(ALDAREX.GameDataMgr.heroData.GetHeroUnit(req.heroID), (int)req.tabsID);

        JsClient.instance.Request("10967", req);
    }
    /// <summary>
    /// Takes the hero and tab from the request it answers, then compares the two attribute
    /// snapshots.
    /// </summary>
    public void yiJieZhuangBei(ServerMessage serverMsg)
    {
        str.Clear();
        if (serverMsg.code == 0)
        {
            Request10967 req = serverMsg.self as Request10967;

            ALDAREX.GameDataMgr.mingGeData.SetCurAttDic(ALDAREX.GameDataMgr.heroData.GetHeroUnit(req.heroID), (int)req.tabsID);

            str = ALDAREX.GameDataMgr.mingGeData.GetAttStrList();
            // If the snapshots show no change, only message 60015 is shown and no success events
            // fire. The red hint and the bag refresh below run in both cases.
            if (str.Count > 0)
            {
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(60008));
                ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEICHENGGONG");
                ZEventCenter.DispatchEvent(evt_Repaint);
                ZEvent evt_RepaintLB = new ZEvent("EV_MINGGE_YIJIANZHUANGBEI", req.runeIDList);
                ZEventCenter.DispatchEvent(evt_RepaintLB);
                tanTiShi(str);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(60015));
            }
            ALDAREX.GameDataMgr.mingGeData.RuneRedHint();
            ZEvent evt_ChongHong = new ZEvent("EV_MINGGE_BEIBAOLEIBIAO");
            ZEventCenter.DispatchEvent(evt_ChongHong);
        }
    }
    #endregion

    #region 命格列表
    /// <summary>
    /// Merges the pushed runes into the existing list through AnalysisRune without clearing it
    /// first, unlike yiJieFengJie, so local runes absent from the push are kept.
    /// </summary>
    public void mingGeLieBiao(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
        {
            return;
        }
        Push10952 res = serverMsg.msgBody as Push10952;
        for (int i = 0; i < res.runeList.Length; i++)
        {
            AnalysisRune(res.runeList[i].runeID, res.runeList[i].itemID, res.runeList[i].level, res.runeList[i].state, res.runeList[i].heroID, res.runeList[i].value);
        }
        ZEvent evt_Repaint = new ZEvent("EV_MINGGE_BEIBAOLEIBIAO");
        ZEventCenter.DispatchEvent(evt_Repaint);
        ALDAREX.GameDataMgr.mingGeData.RuneRedHint();
    }
    #endregion

    #region 命格升级
    /// <summary>
    /// The slot is kept in shengJiWeiZhi for shengJiMingGe. A second upgrade request sent before
    /// the first reply overwrites it. GetRuneUnit(runeID) must return a rune, since its heroID is
    /// read.
    /// </summary>
    public void ReqShengJiMingGe(string runeID, int WeiZhi)
    {
        Request10955 req = new Request10955();
        req.runeID = runeID;
        shengJiWeiZhi = WeiZhi;
        ALDAREX.GameDataMgr.mingGeData.SetBeforeAttDic(ALDAREX.GameDataMgr.mingGeData.GetRuneUnit(runeID).heroID, WeiZhi);
        JsClient.instance.Request("10955", req);
    }
    /// <summary>
    /// The attribute popup appears only if the rune's new level is above 1 and levelUp was set by
    /// gengXinMingGe, which means the 10956 push with the higher level has to arrive before this
    /// response. levelUp is reset when it is used.
    /// </summary>
    public void shengJiMingGe(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10955 res = serverMsg.msgBody as Response10955;
            Request10955 req = (serverMsg.self as Request10955);
            ALDAREX.FaceCenter.OpenMingGeShuXinFace(res.runeID, 60001, 60002, shengJiWeiZhi);
            if (res.level > 1 && levelUp)
            {
                levelUp = false;
                List<string> internalstringlist = new List<string>();
                ALDAREX.GameDataMgr.mingGeData.SetCurAttDic(ALDAREX.GameDataMgr.mingGeData.GetRuneUnit(req.runeID).heroID, shengJiWeiZhi);
                internalstringlist = ALDAREX.GameDataMgr.mingGeData.GetAttStrList();
                tanTiShi(internalstringlist);
            }
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_SHENGJI");
            ZEventCenter.DispatchEvent(evt_Repaint);
        }
    }

    /// <summary>
    /// 提示命格本值的变化
    /// </summary>
    private void tanTiShi(List<string> str)
    {

        if (str.Count != 0)
        {
            for (int i = 0; i < str.Count; i++)
            {
                // Each string is queued 0.15 seconds after the previous one, so three strings
                // appear at 0.15, 0.30 and 0.45 seconds instead of all at once.
                BehaviourUtil.JSDelayCall(0.15f * (i + 1), PlayAddAttributeFloatFont, str[i]);
            }
        }
    }
    /// <summary>
    /// The delayed callback used by tanTiShi and by both decompose handlers to show one string as
    /// floating text.
    /// </summary>
    void PlayAddAttributeFloatFont(string str)
    {
        ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)6, -200, str);
    }
    /// <summary>
    /// 卸下命格
    /// </summary>
    /// <param name="heroID">护法ID</param>
    /// <param name="locationID">命格位置</param>
    public void ReqXieXiaMingGe(uint heroID, uint locationID)
    {
        Request10953 req = new Request10953();
        req.heroID = heroID;
        req.locationID = locationID;
        // Snapshot taken before sending, so xieXiaMingGe can compare after the slot is emptied.
        ALDAREX.GameDataMgr.mingGeData.SetBeforeAttDic(req.heroID, (int)req.locationID);
        JsClient.instance.Request("10953", req);
    }
    public void xieXiaMingGe(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10953 req = (serverMsg.self as Request10953);
            HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit(req.heroID);
            // locationID is 1-based, so slot 1 is index 0. A locationID of 0 would give index -1.
            hu.runeList[(int)req.locationID - 1] = "";
            List<string> internalstringlist = new List<string>();
            ALDAREX.GameDataMgr.mingGeData.SetCurAttDic(req.heroID, (int)req.locationID);
            internalstringlist = ALDAREX.GameDataMgr.mingGeData.GetAttStrList();
            tanTiShi(internalstringlist);
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
            ZEventCenter.DispatchEvent(evt_Repaint);
        }
    }
    #endregion

    #region 分解命格
    /// <summary>
    /// 分解命格
    /// </summary>
    public void ReqFengJieMingGe(string runeID)
    {
        Request10957 req = new Request10957();
        req.runeID = runeID;
        JsClient.instance.Request("10957", req);
    }
    /// <summary>
    /// Leaves the local rune data untouched. It only refreshes the bag, signals success, and shows
    /// resolveRunePropNum 0.15 seconds later.
    /// </summary>
    public void fenJieMingGe(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_BEIBAOLEIBIAO");
            ZEventCenter.DispatchEvent(evt_Repaint);
            ZEvent evt_evetResolve = new ZEvent("EV_MINGGE_FENGJIECHENGGONG");
            ZEventCenter.DispatchEvent(evt_evetResolve);
            BehaviourUtil.JSDelayCall(0.15f, PlayAddAttributeFloatFont, JSUtil.FormatUIString(60226, ALDAREX.GameDataMgr.mingGeData.resolveRunePropNum));
        }
    }
    #endregion

    #region 更新命格
    public void gengXinMingGe(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("推送的命格为空");
            return;
        }
        Push10956 res = serverMsg.msgBody as Push10956;

        // The stored level must be compared before AnalysisRune overwrites it. Doing these steps
        // in the other order would mean levelUp is never set.
        if (ALDAREX.GameDataMgr.mingGeData.IsHaveRune(res.runeInfo.runeID))
        {
            RuneUnit tmp = ALDAREX.GameDataMgr.mingGeData.GetRuneUnit(res.runeInfo.runeID);
            if (tmp.level < res.runeInfo.level)
                levelUp = true;
        }
        AnalysisRune(res.runeInfo.runeID, res.runeInfo.itemID, res.runeInfo.level, res.runeInfo.state, res.runeInfo.heroID, res.runeInfo.value);
        ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
        ZEventCenter.DispatchEvent(evt_Repaint);
    }

    /// <summary>
    ///  解析命格
    /// </summary>
    private void AnalysisRune(string runeID, uint itemID, uint level, uint state, uint heroID, uint value)
    {
        // runeID is the key. A known rune is updated in place, so code holding that RuneUnit sees
        // the new values; an unknown one is created and added to mingGeData.
        RuneUnit ru = null;
        if (ALDAREX.GameDataMgr.mingGeData.IsHaveRune(runeID))
        {
            ru = ALDAREX.GameDataMgr.mingGeData.GetRuneUnit(runeID);
            ru.itemID = itemID;
            ru.level = level;
            ru.state = state;
            ru.heroID = heroID;
            ru.value = value;
        }
        else
        {
            ru = new RuneUnit();
            ru.runeID = runeID;
            ru.itemID = itemID;
            ru.level = level;
            ru.state = state;
            ru.heroID = heroID;
            ru.value = value;


            ALDAREX.GameDataMgr.mingGeData.AddRuneList(ru);
        }
    }
    #endregion

    #region 删除命格
    /// <summary>
    /// 删除命格
    /// </summary>
    public void shanChuMingGe(ServerMessage serverMsg)
    {
        // Deletes the rune from mingGeData by runeID only. Hero rune slots that hold that ID are
        // not changed here.
        if (serverMsg.hasMsgbody)
        {
            Push10954 res = serverMsg.msgBody as Push10954;
            ALDAREX.GameDataMgr.mingGeData.DeleteRune(res.runeID);
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
            ZEventCenter.DispatchEvent(evt_Repaint);
        }
    }
    #endregion

    #region 主角命格
    public void ReqZhuangBeiMingGe(uint heroID, uint locationID, string runeID)
    {
        Request10951 req = new Request10951();
        req.heroID = heroID;
        req.locationID = locationID;
        req.runeID = runeID;

        // Snapshot of the hero's attributes before equipping, compared in zhuangBeiMingGe.
        ALDAREX.GameDataMgr.mingGeData.SetBeforeAttDic(heroID, (int)locationID);

        JsClient.instance.Request("10951", req);
    }
    public void zhuangBeiMingGe(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10951 req = serverMsg.self as Request10951;
            HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit(req.heroID);
            // Writes the rune into the 1-based slot locationID, then takes the new attribute
            // snapshot for the comparison.
            hu.runeList[(int)req.locationID - 1] = req.runeID;
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(60016));
            List<string> internalstringlist = new List<string>();
            ALDAREX.GameDataMgr.mingGeData.SetCurAttDic(req.heroID, (int)req.locationID);
            internalstringlist = ALDAREX.GameDataMgr.mingGeData.GetAttStrList();
            if (internalstringlist.Count > 0)
            {
                tanTiShi(internalstringlist);
            }
            // Cleared after the equip succeeds and before the repaint events fire.
            ALDAREX.GameDataMgr.mingGeData.zhuangBeiQianStr = "";
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
            ZEventCenter.DispatchEvent(evt_Repaint);
            ZEvent evt_zbchenggong = new ZEvent("EV_MINGGE_ZHUANGBEICHENGGONG");
            ZEventCenter.DispatchEvent(evt_zbchenggong);
            ZEvent evt_Repaintlb = new ZEvent("EV_MINGGE_ZHUANGBEI", req.runeID);
            ZEventCenter.DispatchEvent(evt_Repaintlb);
        }
    }
    #endregion

    #region 一键卸载命格
    /// <summary>
    /// The elements are unboxed with (int), so they must be boxed int values. A boxed uint or any
    /// other type throws InvalidCastException. One snapshot is taken per slot before the single
    /// request is sent.
    /// </summary>
    public void ReqYiJianXieZai(object[] locationIDArr)
    {
        Request10969 req = new Request10969();
        req.heroID = ALDAREX.GameDataMgr.heroData.CurSeleteHeroId;
        req.locationIDArr = locationIDArr;

        for (int i = 0; i < locationIDArr.Length; i++)
        {
            ALDAREX.GameDataMgr.mingGeData.SetBeforeAttDic(req.heroID, (int)locationIDArr[i]);
        }
        JsClient.instance.Request("10969", req);
    }
    /// <summary>
    /// Empties every requested slot and takes the current snapshot for each one. A single
    /// GetAttStrList then reports the combined change, followed by message 500110 and a repaint.
    /// </summary>
    public void ResYiJianXieZai(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10969 req = (serverMsg.self as Request10969);
            HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit(req.heroID);
            for (int i = 0; i < req.locationIDArr.Length; i++)
            {
                hu.runeList[(int)req.locationIDArr[i] - 1] = "";
                ALDAREX.GameDataMgr.mingGeData.SetCurAttDic(req.heroID, (int)req.locationIDArr[i]);
            }
            List<string> internalstringlist = new List<string>();
            
            internalstringlist = ALDAREX.GameDataMgr.mingGeData.GetAttStrList();
            tanTiShi(internalstringlist);
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(500110));
            ZEvent evt_Repaint = new ZEvent("EV_MINGGE_ZHUANGBEIMINGGE");
            ZEventCenter.DispatchEvent(evt_Repaint);
        }
    }
    #endregion


}
