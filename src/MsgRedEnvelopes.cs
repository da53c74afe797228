/*
 * Keeps redEnvelopesData in step with the server for red envelopes. The server pushes 14002 (one
 * envelope) and 14004 (a batch), which are stored without any request from this class. The reply
 * to 14007 clears the stored envelopes and reloads both the player's own envelopes and other
 * players' ones. 14005 grabs an envelope, 14009 returns rewards for the rewards window, and 14003
 * loads one envelope's claim history. canGrabList is rebuilt by AddCanGrabList after AnalysisGrab
 * entries are stored. Most handlers act only on code 0 and end by dispatching panel events.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;
//红包
public class MsgRedEnvelopes
{
    protected static MsgRedEnvelopes _instance;
    public static MsgRedEnvelopes Instance
    {
        get
        {
            // The instance is created lazily on first access.
            if (_instance == null)
            {
                _instance = new MsgRedEnvelopes();
            }
            return _instance;
        }
    }
    #region 网络数据
    /// <summary>初始化所有监听</summary>
    public void Init()
    {
        // Call this once before use. 14002 and 14004 arrive as server pushes, and the other codes
        // answer the Req methods below.
        JsClient.instance.AddEventListener("14004", PushRedEnvelopesPersonalData);
        JsClient.instance.AddEventListener("14005", ResGrabRedEnvelopes);
        JsClient.instance.AddEventListener("14007", ResRedEnvelopesPersonalData);
        JsClient.instance.AddEventListener("14009", ResOutRedEnvelopes);
        JsClient.instance.AddEventListener("14002",PushRedEnvelopesInfo);//推送红包信息
        JsClient.instance.AddEventListener("14003",hongBaoJiLuQingQiu);

    }

    //推送红包信息(14002)
    public void PushRedEnvelopesInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push14002 _result = (Push14002)serverMsg.msgBody;
            // Each 14002 push carries exactly one envelope, and its isRobbed value is passed
            // through from the server.
            ALDAREX.GameDataMgr.redEnvelopesData.AnalysIsGrab(_result.lmInfo.roleID,
                                                              _result.lmInfo.roleName,
                                                              _result.lmInfo.roleVipLv,
                                                              _result.lmInfo.head,
                                                              _result.lmInfo.headFrame,
                                                              _result.lmInfo.lmUID,
                                                              _result.lmInfo.lmID,
                                                              _result.lmInfo.lmType,
                                                              _result.lmInfo.itemID,
                                                              _result.lmInfo.sentState,
                                                              _result.lmInfo.createTime,
                                                              _result.lmInfo.roleLv,
                                                              _result.lmInfo.rolePower,
                                                              _result.lmInfo.sendTime,
															  _result.lmInfo.isRobbed);
            // canGrabList is cleared before AddCanGrabList runs, so the list is rebuilt rather
            // than appended to.
            ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Clear();
            ALDAREX.GameDataMgr.redEnvelopesData.AddCanGrabList();

            // The push event goes out only when playerData.isQiangHongBao is set.
            // EV_REDENVELOPESINFO is dispatched either way.
            if(ALDAREX.GameDataMgr.playerData.isQiangHongBao)
            {
                ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_HONGBAOTUISONG));
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_REDENVELOPESINFO));
        }
    }
    //红包详情请求(14003)
    public void ReqHongBaoJiLuQingQiu(string lmUID)
    {
        Request14003 sendata = new Request14003();
        sendata.lmUID = lmUID;

        JsClient.instance.Request("14003", sendata);
    }
    //红包详情响应(14003)
    public void hongBaoJiLuQingQiu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response14003 _retsult = (Response14003)serverMsg.msgBody;
            // The history list is replaced before it is filled, so a new 14003 reply never mixes
            // with the previous envelope's entries.
            ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList = new List<RobInfo>();
            ALDAREX.GameDataMgr.redEnvelopesData.lmID = _retsult.lmID;
            ALDAREX.GameDataMgr.redEnvelopesData.roleID = _retsult.lmRoleID;
            ALDAREX.GameDataMgr.redEnvelopesData.roleName = _retsult.lmRoleName;
            ALDAREX.GameDataMgr.redEnvelopesData.roleVipLv = _retsult.roleVipLv;
            ALDAREX.GameDataMgr.redEnvelopesData.roleHead = _retsult.head;
            ALDAREX.GameDataMgr.redEnvelopesData.roleHeadFrame = _retsult.headFrame;
            ALDAREX.GameDataMgr.redEnvelopesData.rolePower = _retsult.rolePower;
            ALDAREX.GameDataMgr.redEnvelopesData.roleLv = _retsult.roleLv;
            if(_retsult.robList != null)
            {
                for (int i = 0; i < _retsult.robList.Length; i++)
                {
                    // Each entry is built in the shared robInfo field and then added to the list.
                    // After the loop, robInfo refers to the last entry in robList.
                    ALDAREX.GameDataMgr.redEnvelopesData.robInfo = new RobInfo();
                    ALDAREX.GameDataMgr.redEnvelopesData.robInfo.itemID = _retsult.robList[i].itemID;
                    ALDAREX.GameDataMgr.redEnvelopesData.robInfo.itemNum = _retsult.robList[i].itemNum;
                    ALDAREX.GameDataMgr.redEnvelopesData.robInfo.roleID = _retsult.robList[i].roleID;
                    ALDAREX.GameDataMgr.redEnvelopesData.robInfo.roleName = _retsult.robList[i].roleName;
                    ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList.Add(ALDAREX.GameDataMgr.redEnvelopesData.robInfo);
                }
            }
            else
            {
                ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList = new List<RobInfo>();
            }
            // The window opens only after every header field and history entry is set.
            // EV_HONGBAOJILU is dispatched after that.
            ALDAREX.FaceCenter.OpenXiTongQiangHongBaoFace();
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_HONGBAOJILU));
        }
    }
    /// <summary>红包信息推送(14004)</summary>
    public void PushRedEnvelopesPersonalData(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push14004 _retsult = (Push14004)serverMsg.msgBody;
            if (_retsult.lmInfo != null)
            {
                // Envelopes from this push are stored with isRobbed 0, whatever the server holds.
                for (int i = 0; i < _retsult.lmInfo.Length; i++)
                {
                    ALDAREX.GameDataMgr.redEnvelopesData.AnalysIsOut(_retsult.lmInfo[i].roleID,
                                                             _retsult.lmInfo[i].lmUID,
                                                             _retsult.lmInfo[i].lmID,
                                                             _retsult.lmInfo[i].lmType,
                                                             _retsult.lmInfo[i].itemID,
                                                             _retsult.lmInfo[i].sentState,
                                                             _retsult.lmInfo[i].createTime,
                                                             _retsult.lmInfo[i].sendTime,
                                                             0);
                }
            }
            else
            {
                // A null lmInfo returns without dispatching EV_REDENVELOPESINFO.
                return;
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_REDENVELOPESINFO));
        }
    }


    /// <summary>红包抢红包请求(14005)</summary>
    public void ReqGrabRedEnvelopes(string lmUID)
    {
        Request14005 sendData = new Request14005();
        sendData.lmUID = lmUID;							//红包的唯一ID(为了接，发红包所用)
        // The ID is also kept in redEnvelopesData. The reply handler reads it back from the
        // request object instead.
        ALDAREX.GameDataMgr.redEnvelopesData.lmUID = lmUID;
        JsClient.instance.Request("14005", sendData);
    }

    /// <summary>红包抢红包响应(14005)</summary>
    public void ResGrabRedEnvelopes(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response14005 _retsult = (Response14005)serverMsg.msgBody;
            Request14005 _requestData = (Request14005)serverMsg.self;
            // The request's lmUID is used as the key into _grabRedEnvelopesPersonalDic, so that
            // envelope must already be stored by a 14002 or 14007 load. It is marked as robbed
            // before the reply fields are copied.
            ALDAREX.GameDataMgr.redEnvelopesData._grabRedEnvelopesPersonalDic[_requestData.lmUID].isRobbed = 1;

            ALDAREX.GameDataMgr.redEnvelopesData.roleName = _retsult.lmOwnerName;
            ALDAREX.GameDataMgr.redEnvelopesData.lmID = _retsult.lmID;
            ALDAREX.GameDataMgr.redEnvelopesData.roleHead = _retsult.lmOwnerHead;
            ALDAREX.GameDataMgr.redEnvelopesData.roleHeadFrame = _retsult.lmOwnerHeadFrame;
            if (_retsult.rewardList != null)
            {
                // Each pass overwrites itemNum, so only the last reward's count remains. With
                // rewards of 5 and 8, itemNum ends as 8.
                for (int i = 0; i < _retsult.rewardList.Length; i++)
                {
                    ALDAREX.GameDataMgr.redEnvelopesData.itemNum = _retsult.rewardList[i].itemNum;
                }
            }
            // The receive window opens before RestData runs. The two events then refresh the
            // receive view and the envelope list.
            ALDAREX.FaceCenter.OpenReceiveFace();
            ALDAREX.GameDataMgr.redEnvelopesData.RestData();
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_RECEIVEUIINFO));
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_REDENVELOPESINFO));
        }
        else if (serverMsg.code == 4513)
        {
            // Only this one non-zero code gets a floating message, built from UI string 60249.
            // Other failure codes are ignored.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDPROPS, 0, new object[]  { JSUtil.FormatUIString(60249)});
        }
    }

    /// <summary>红包信息请求(14007)</summary>
    public void ReqRedEnvelopesPersonalData()
    {
        Request14007 sendData = new Request14007();
        JsClient.instance.Request("14007", sendData);
    }
    /// <summary>红包信息响应(14007)</summary>
    public void ResRedEnvelopesPersonalData(ServerMessage serverMsg)
    {
        // ret becomes true if any of the player's own envelopes has sentState 0. For example,
        // states 1, 0, 1 make it true.
        bool ret = false;
        if (serverMsg.code == 0)
        {
            // A reply without a body still clears all stored envelopes, then returns with no
            // events or notifications.
            if (serverMsg.msgBody == null)
            {
                ALDAREX.GameDataMgr.redEnvelopesData.DicAndListClear();
                return;
            }
            Response14007 _retsult = (Response14007)serverMsg.msgBody;
            Request14007 _requestData = (Request14007)serverMsg.self;
            // Clearing before both loops makes this reply replace every stored envelope.
            ALDAREX.GameDataMgr.redEnvelopesData.DicAndListClear();
            if (_retsult.luckyMoneyListOwn != null)
            {
                
                for (int i = 0; i < _retsult.luckyMoneyListOwn.Length; i++)
                {
                    ALDAREX.GameDataMgr.redEnvelopesData.AnalysIsOut(_retsult.luckyMoneyListOwn[i].roleID,
                                                                 _retsult.luckyMoneyListOwn[i].lmUID,
                                                                 _retsult.luckyMoneyListOwn[i].lmID,
                                                                 _retsult.luckyMoneyListOwn[i].lmType,
                                                                 _retsult.luckyMoneyListOwn[i].itemID,
                                                                 _retsult.luckyMoneyListOwn[i].sentState,
                                                                 _retsult.luckyMoneyListOwn[i].createTime,
                                                                 _retsult.luckyMoneyListOwn[i].sendTime,
																 _retsult.luckyMoneyListOwn[i].isRobbed);
                    if (_retsult.luckyMoneyListOwn[i].sentState == 0)
                    {
                        ret = true;
                    }
                }
                // The own-envelope notification is sent only when that list is present. A null
                // list leaves the earlier flag as it was.
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedEnvelopes_Out, ret);
            }
            if (_retsult.luckyMoneyListOther != null)
            {
                for (int i = 0; i < _retsult.luckyMoneyListOther.Length; i++)
                {
                    ALDAREX.GameDataMgr.redEnvelopesData.AnalysIsGrab(_retsult.luckyMoneyListOther[i].roleID,
                                                                      _retsult.luckyMoneyListOther[i].roleName,
                                                                      _retsult.luckyMoneyListOther[i].roleVipLv,
                                                                      _retsult.luckyMoneyListOther[i].head,
                                                                      _retsult.luckyMoneyListOther[i].headFrame,
                                                                      _retsult.luckyMoneyListOther[i].lmUID,
                                                                      _retsult.luckyMoneyListOther[i].lmID,
                                                                      _retsult.luckyMoneyListOther[i].lmType,
                                                                      _retsult.luckyMoneyListOther[i].itemID,
                                                                      _retsult.luckyMoneyListOther[i].sentState,
                                                                      _retsult.luckyMoneyListOther[i].createTime,
                                                                      _retsult.luckyMoneyListOther[i].roleLv,
                                                                      _retsult.luckyMoneyListOther[i].rolePower,
                                                                      _retsult.luckyMoneyListOther[i].sendTime,
															          _retsult.luckyMoneyListOther[i].isRobbed);
                }
                // AddCanGrabList runs once, after all other players' envelopes are stored. The
                // grab notification is true when at least one envelope ends up in canGrabList.
                ALDAREX.GameDataMgr.redEnvelopesData.AddCanGrabList();
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedEnvelopes_Grab, (ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count > 0));
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_REDENVELOPESINFO));
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_RECEIVEUIINFO));
        }
    }
    /// <summary>红包领取返回请求(14009)</summary>
    public void ReqOutRedEnvelopes(string lmUID)
    {
        Request14009 sendData = new Request14009();
        sendData.lmUID = lmUID;				//红包的唯一Id
        JsClient.instance.Request("14009", sendData);
    }
    /// <summary>红包领取返回响应(14009)</summary>
    public void ResOutRedEnvelopes(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response14009 _retsult = (Response14009)serverMsg.msgBody;
            Request14009 _requestData = (Request14009)serverMsg.self;
            // The rewards list is cleared first, so the window shows only this reply's rewards.
            // rewardList must be non-null, because its Length is read directly.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < _retsult.rewardList.Length; i++)
            {
                PropUnit rewardItem = new PropUnit();
                rewardItem.id = _retsult.rewardList[i].itemID;
                rewardItem.num = _retsult.rewardList[i].itemNum;

                ALDAREX.GameDataMgr.propData.AddRewardsList(rewardItem);
            }
            // After the rewards window opens, EV_REDENVELOPESINFO refreshes the envelope list.
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_REDENVELOPESINFO));
        }
    }
    #endregion

}
