/*
 * Requests the new-server rank activity state (16751) and applies both that reply and the server
 * push 16752 to the NewServerRankData cached by Init. Both handlers run the same update. Each day
 * entry in togData that matches a key in togDic is cleared and refilled with its state, own rank,
 * end time and rank slots. The days before the opening day are then marked End and those after it
 * DontOpen. The reply handler works only on code 0 while the push handler has no code check, and
 * each dispatches its own event when done.
 */
using UnityEngine;
using DRARIRO;

public class MsgNewServerRank
{
    private NewServerRankData data;
    //--_instance#初始声明
    protected static MsgNewServerRank _instance;
    //--Instance#初始声明
    public static MsgNewServerRank Instance
    {
        get
        {
            if (_instance == null) { _instance = new MsgNewServerRank(); }
            return _instance;
        }
    }
    //--Init#初始声明
    public void Init()
    {
        // Caches the shared data object; both handlers write through this reference, so Init must
        // run first.
        data = ALDAREX.GameDataMgr.newServerRankData;
        JsClient.instance.AddEventListener("16751", ResAllInfo);
        JsClient.instance.AddEventListener("16752", PushDayState);
    }

    public void ReqAllInfo(uint activityID, bool isAll = false)
    {
        // An activityID of 0 sends nothing; isAll is sent as 1 or 0.
        if (activityID > 0)
        {
            Request16751 req = new Request16751();
            req.activityID = activityID;
            req.isAll = (uint)(isAll ? 1 : 0);
            JsClient.instance.Request("16751", req);
        }
    }

    public void ResAllInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16751 res = (Response16751)serverMsg.msgBody;
            if (res != null && res.togData != null)
            {
                uint openingDayID = 0;
                for (int i = 0; i < res.togData.Length; i++)
                {
                    uint dayType = res.togData[i].dayID;
                    // Day ids not present in togDic are skipped, so a reply can only update days
                    // already known locally and never adds new ones.
                    if (data.togDic.ContainsKey(dayType))
                    {
                        var dayInfo = data.togDic[dayType];
                        dayInfo.ClearServer();
                        dayInfo.state = (NewServerTogState)(int)res.togData[i].state;
                        // openingDayID takes the id of the last entry in Opening or CloseSettled
                        // state; if several qualify, the later one in togData wins.
                        if (dayInfo.state == NewServerTogState.Opening || dayInfo.state == NewServerTogState.CloseSettled)
                        {
                            openingDayID = dayInfo.dayID;
                        }
                        dayInfo.MyRank.minRank = res.togData[i].myRank;
                        dayInfo.MyRank.integral = (int)res.togData[i].myIntegral;
                        dayInfo.InitTime(res.togData[i].rankEndTime);
                        var rankDatas = res.togData[i].rankData;
                        if (rankDatas != null)
                        {
                            NewServerRankInfo g;
                            for (int j = 0; j < rankDatas.Length; j++)
                            {
                                // Rows with roleID 0 are ignored. Others go to the slot whose
                                // minRank equals their rank, and only a slot not yet joined takes
                                // the player, so the first row for a rank wins.
                                if (rankDatas[j].roleID != 0)
                                {
                                    g = dayInfo.todayRankList.Find(p => p.minRank == rankDatas[j].rank);
                                    if (g != null && !g.isJoinRanking)
                                    {
                                        g.AddPlayer(rankDatas[j].roleID, rankDatas[j].roleName, rankDatas[j].rankIntegral);
                                    }
                                }
                            }
                        }
                    }
                }

                // When an opening day is found, earlier days become End and later ones DontOpen
                // while the opening day keeps its server state; for example opening day 3 over
                // days 1 to 5 gives End, End, server state, DontOpen, DontOpen. With no opening
                // day the server states stand.
                if (openingDayID != 0)
                {
                    foreach (var item in data.togDic)
                    {
                        if (item.Value.dayID < openingDayID)
                        {
                            item.Value.state = NewServerTogState.End;
                        }
                        else if (item.Value.dayID > openingDayID)
                        {
                            item.Value.state = NewServerTogState.DontOpen;
                        }
                    }
                }
            }
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_NEWSERVERALLINFO"));
        }
    }

    public void PushDayState(ServerMessage serverMsg)
    {
        // The local data shadows the cached field, so the field is reached as this.data throughout
        // this method.
        Push16752 data = (Push16752)serverMsg.msgBody;
        // A null body or togData skips the update, but EV_PUSHNEWSERVERALLINFO is still
        // dispatched.
        if (data != null && data.togData != null)
        {
            uint openingDayID = 0;
            for (int i = 0; i < data.togData.Length; i++)
            {
                uint dayType = data.togData[i].dayID;
                if (this.data.togDic.ContainsKey(dayType))
                {
                    var dayInfo = this.data.togDic[dayType];
                    dayInfo.ClearServer();
                    dayInfo.state = (NewServerTogState)(int)data.togData[i].state;
                    if (dayInfo.state == NewServerTogState.Opening || dayInfo.state == NewServerTogState.CloseSettled)
                    {
                        openingDayID = dayInfo.dayID;
                    }
                    dayInfo.MyRank.minRank = data.togData[i].myRank;
                    dayInfo.MyRank.integral = (int)data.togData[i].myIntegral;
                    dayInfo.InitTime(data.togData[i].rankEndTime);
                    var rankDatas = data.togData[i].rankData;
                    if (rankDatas != null)
                    {
                        NewServerRankInfo g;
                        for (int j = 0; j < rankDatas.Length; j++)
                        {
                            if (rankDatas[j].roleID != 0)
                            {
                                g = dayInfo.todayRankList.Find(p => p.minRank == rankDatas[j].rank);
                                if (g != null && !g.isJoinRanking)
                                {
                                    g.AddPlayer(rankDatas[j].roleID, rankDatas[j].roleName, rankDatas[j].rankIntegral);
                                }
                            }
                        }
                    }
                }
            }

            if (openingDayID != 0)
            {
                foreach (var item in this.data.togDic)
                {
                    if (item.Value.dayID < openingDayID)
                    {
                        item.Value.state = NewServerTogState.End;
                    }
                    else if (item.Value.dayID > openingDayID)
                    {
                        item.Value.state = NewServerTogState.DontOpen;
                    }
                }
            }
        }
        //派发数据改变
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_PUSHNEWSERVERALLINFO"));
    }
}
