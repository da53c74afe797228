/*
 * Handles server traffic for nations' office posts: fetching the overview, listing an office's
 * holders, resigning, resetting entry counts and settling salary. Each Req method sends a numbered
 * request through JsClient, and the matching Res handler writes results into
 * ALDAREX.GameDataMgr.fightforData, then raises a ZEvent for the UI. Init must run once first,
 * because it registers the handlers under those same message numbers. Without it, replies and
 * pushes are never handled. The overview reply creates office entries per nation, and
 * ResOfficeList later refills one entry's players. A successful resignation triggers a new
 * overview request.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class MsgFightfor
{
    protected static MsgFightfor _instance;
    /// <summary>
    /// Created lazily on first access; every caller shares this one instance and the listeners its
    /// Init registers.
    /// </summary>
    public static MsgFightfor Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgFightfor();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Message 13102 has no Req method here; it arrives as a server push handled by PushRecordList.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("13101", ResGetCountryInfo);
        JsClient.instance.AddEventListener("13102", PushRecordList);
        JsClient.instance.AddEventListener("13103", ResOfficeList);
        JsClient.instance.AddEventListener("13105", ResResign);
        JsClient.instance.AddEventListener("13107", ResRestEnterCount);
        JsClient.instance.AddEventListener("13109", ResBalanceSalary);
    }

    //------------------------------------ 获取总览 ------------------------------------
    public void ReqGetCountInfo(COUNTRY country = COUNTRY.NONE)
    {
        Request13101 request = new Request13101();
        // Called with no argument, as ResResign does, the request carries COUNTRY.NONE cast to its
        // underlying number.
        request.nation = (uint)country;
        JsClient.instance.Request("13101", request);
    }

    public void ResGetCountryInfo(ServerMessage serMessage)
    {
        // A non-zero code or a missing body leaves the stored offices untouched and raises no
        // event.
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Response13101 msgBody = (Response13101)serMessage.msgBody;
            // The outer loop walks nations; the inner loop walks the office holders listed for
            // that nation.
            for (int j = 0; j < msgBody.nationList.Length; j++)
            {

                for (int i = 0; i < msgBody.nationList[j].officeList.Length; i++)
                {
                    // Each listed holder gets its own office entry, built from the holder's nation
                    // and office type and holding just that one player.
                    FightforOfficeData officeData = new FightforOfficeData((COUNTRY)msgBody.nationList[j].officeList[i].nation, (OFFICE_NAME)msgBody.nationList[j].officeList[i].officeType);
                    FightforPlayerData playerData = new FightforPlayerData();
                    // isRealMan 0 marks a robot, whose roleID is folded into 1..MAX_ROBOT_COUNT.
                    // With MAX_ROBOT_COUNT 50, roleID 120 gives 20, and roleID 100 gives 0, which
                    // is replaced by 50. Real players keep their roleID.
                    if (msgBody.nationList[j].officeList[i].isRealMan == 0)
                    {
                        uint id = msgBody.nationList[j].officeList[i].roleID % ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                        if (id != 0)
                            playerData.id = id;
                        else
                            playerData.id = ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;

                    }
                    else
                        playerData.id = msgBody.nationList[j].officeList[i].roleID;
                    playerData.name = msgBody.nationList[j].officeList[i].name;
                    playerData.lv = msgBody.nationList[j].officeList[i].lv;
                    playerData.vipLv = msgBody.nationList[j].officeList[i].vipLv;
                    playerData.power = msgBody.nationList[j].officeList[i].power;
                    playerData.head = msgBody.nationList[j].officeList[i].icon;
                    playerData.uhead = msgBody.nationList[j].officeList[i].head;
                    playerData.uheadFrame = msgBody.nationList[j].officeList[i].headFrame;
                    playerData.isRealMan = msgBody.nationList[j].officeList[i].isRealMan;
                    playerData.officeId = msgBody.nationList[j].officeList[i].office;
                    playerData.country = (COUNTRY)msgBody.nationList[j].officeList[i].nation;
                    playerData.office = (OFFICE_NAME)msgBody.nationList[j].officeList[i].officeType;
                    // Runs after every field is copied, so it sees the final id, country and
                    // office values.
                    playerData.AssinCfg();

                    officeData.playerList.Add(playerData);
                    // AddOfficeList is called once per holder, inside the inner loop.
                    ALDAREX.GameDataMgr.fightforData.AddOfficeList(officeData);
                }

                // After the listed holders, four more office types are added for this nation with
                // empty player lists. ResOfficeList later looks entries up by nation and office
                // type and fills their players.
                COUNTRY nation = (COUNTRY)msgBody.nationList[j].nationType;
                FightforOfficeData officeDataJJ = new FightforOfficeData(nation, OFFICE_NAME.JIANGJUN);
                ALDAREX.GameDataMgr.fightforData.AddOfficeList(officeDataJJ);

                FightforOfficeData officeDataTS = new FightforOfficeData(nation, OFFICE_NAME.TAISHOU);
                ALDAREX.GameDataMgr.fightforData.AddOfficeList(officeDataTS);

                FightforOfficeData officeDataZB = new FightforOfficeData(nation, OFFICE_NAME.ZHUBU);
                ALDAREX.GameDataMgr.fightforData.AddOfficeList(officeDataZB);

                FightforOfficeData officeDataXW = new FightforOfficeData(nation, OFFICE_NAME.XIAOWEI);
                ALDAREX.GameDataMgr.fightforData.AddOfficeList(officeDataXW);
            }
            // Raised once, after all nations are processed, and only on success.
            ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_COUNTRY_INFO"));
        }
    }

    //------------------------------------ 战报记录获取 ------------------------------------
    public void PushRecordList(ServerMessage serMessage)
    {
        // A push gets no code check: the body is cast directly, and the red-point value is stored
        // even when logList is null.
        Push13102 msgBody = (Push13102)serMessage.msgBody;
        ALDAREX.GameDataMgr.fightforData.RedPoint = msgBody.redPoint;

        if (msgBody.logList != null)
        {
            // Records are gathered into a fresh list and passed to AddRecordList in one call.
            // EV_FIGHTFOR_RECORD fires only when logList was present.
            List<FightforRecordData> list = new List<FightforRecordData>();
            for (int i = 0; i < msgBody.logList.Length; i++)
            {
                FightforRecordData data = new FightforRecordData();
                data.id = msgBody.logList[i].rivalID;
                data.battleType = msgBody.logList[i].battleType;
                // The record's office comes from officeChange, while its officeChange field is
                // filled from isChanged two lines below; the names cross over.
                data.office = (OFFICE_NAME)msgBody.logList[i].officeChange;
                data.winOrLose = msgBody.logList[i].isWin;
                data.name = msgBody.logList[i].rivalName;
                data.power = msgBody.logList[i].rivalPower;
                data.lv = msgBody.logList[i].rivalLv;
                data.vipLv = msgBody.logList[i].rivalVipLv;
                data.head = msgBody.logList[i].rivalIcon;
                data.newHead = msgBody.logList[i].rivalHead;
                data.newHeadFrame = msgBody.logList[i].rivalHeadFrame;
                data.activeTime = msgBody.logList[i].battleTime;
                // The record's nation is stored in the field named count.
                data.count = (COUNTRY)msgBody.logList[i].nation;
                data.officeChange = msgBody.logList[i].isChanged;
                data.hostOffice = (OFFICE_NAME)msgBody.logList[i].rivalOffice;
                list.Add(data);
            }
            ALDAREX.GameDataMgr.fightforData.AddRecordList(list);
            ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_RECORD"));
        }
    }

    //------------------------------------ 职位人员获取 ------------------------------------ 
    public void ReqOfficeList(COUNTRY country, OFFICE_NAME office)
    {
        // ResOfficeList reads these two fields back from serMessage.self to pick which stored
        // entry to refill.
        Request13103 request = new Request13103();
        request.nation = (uint)country;
        request.officeType = (uint)office;
        JsClient.instance.Request("13103", request);
    }

    public void ResOfficeList(ServerMessage serMessage)
    {
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Request13103 reqMsg = (Request13103)serMessage.self;
            FightforOfficeData od = null;
            od = ALDAREX.GameDataMgr.fightforData.GetOfficeData((COUNTRY)reqMsg.nation, (OFFICE_NAME)reqMsg.officeType);
            // The entry's previous player list is replaced, so after this reply it holds only the
            // players listed in it.
            od.playerList = new List<FightforPlayerData>();
            Response13103 msgBody = (Response13103)serMessage.msgBody;
            for (int i = 0; i < msgBody.officeList.Length; i++)
            {
                FightforPlayerData playerData = new FightforPlayerData();

                if (msgBody.officeList[i].isRealMan == 0)
                {
                    uint roleid = msgBody.officeList[i].roleID % ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                    if (roleid != 0)
                        playerData.id = roleid;
                    else
                        playerData.id = ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                }
                else
                    playerData.id = msgBody.officeList[i].roleID;
                playerData.name = msgBody.officeList[i].name;
                playerData.lv = msgBody.officeList[i].lv;
                playerData.vipLv = msgBody.officeList[i].vipLv;
                playerData.power = msgBody.officeList[i].power;
                playerData.head = msgBody.officeList[i].icon;
                playerData.uhead = msgBody.officeList[i].head;
                playerData.uheadFrame = msgBody.officeList[i].headFrame;
                playerData.isRealMan = msgBody.officeList[i].isRealMan;
                playerData.officeId = msgBody.officeList[i].office;
                playerData.country = (COUNTRY)msgBody.officeList[i].nation;
                playerData.office = (OFFICE_NAME)msgBody.officeList[i].officeType;
                playerData.AssinCfg();

                od.playerList.Add(playerData);
                // The same entry is passed to AddOfficeList again after each player is added.
                ALDAREX.GameDataMgr.fightforData.AddOfficeList(od);
            }
        }
        // Raised even when the code is non-zero or the body is missing, so listeners cannot assume
        // the list changed.
        ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_OFFICE_LIST"));
    }

    //------------------------------------ 辞官 ------------------------------------ 
    public void ReqResign()
    {
        Request13105 request = new Request13105();
        JsClient.instance.Request("13105", request);
    }
    public void ResResign(ServerMessage serMessage)
    {
        // On success the UI is told first, then the overview is requested again with COUNTRY.NONE,
        // so the stored offices are rebuilt from the next 13101 reply.
        if (serMessage.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_RESIGN"));
            ReqGetCountInfo();
        }
    }

    //------------------------------------ 免除限制 ------------------------------------ 
    public void ReqRestEnterCount()
    {
        Request13107 request = new Request13107();
        JsClient.instance.Request("13107", request);
    }
    public void ResRestEnterCount(ServerMessage serMessage)
    {
        // Raises its event without checking the code or reading a body; ResBalanceSalary below
        // does the same.
        ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_REST_ENTER_COUNT"));
    }

    //------------------------------------ 结算俸禄 ------------------------------------ 
    public void ReqBalanceSalary()
    {
        Request13109 request = new Request13109();
        JsClient.instance.Request("13109", request);
    }
    public void ResBalanceSalary(ServerMessage serMessage)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTFOR_BALANCE_SALARY"));
    }
}
