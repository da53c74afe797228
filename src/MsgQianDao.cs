/*
 * Keeps the shared qianDaoData in step with three server messages, 12601, 12603 and 12605, and
 * sets the NT_QianDao red dot from the result. Init has to run first so JsClient routes each
 * response to its handler. The Req methods only send, and state changes happen in the handlers,
 * and only when a response arrives with code 0 and a non-null body. Each handler copies the
 * response fields into ALDAREX.GameDataMgr.qianDaoData, rebuilds jiangLiList when items come back
 * and dispatches ZEvents for listeners. It then works out the red dot from dayGiftStatus,
 * totalGiftFlag and the VIP level asked for by the config that getJiangLi returns.
 */
using CEvent;

public class MsgQianDao
{
    /// <summary>
    /// Backing field for Instance; stays null until Instance is first read.
    /// </summary>
    protected static MsgQianDao _instance = null;

    /// <summary>
    /// 消息处理类实例
    /// </summary>
    public static MsgQianDao Instance
    {
        get
        {
            // Created on the first read and reused after that; nothing locks this check.
            if (_instance == null)
            {
                _instance = new MsgQianDao();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 绑定回调
    /// </summary>
    public void Init()
    {
        // Each message ID string must match the one passed to JsClient.instance.Request in the
        // matching Req method, or the response will not be routed to its handler here.
        JsClient.instance.AddEventListener("12601", meiRiQianDao);
        JsClient.instance.AddEventListener("12603", lingQuLiBao);
        JsClient.instance.AddEventListener("12605", huoQuXinXi);
    }

    //请求每日签到
    public void ReqMeiRiQianDao(uint type)
    {
        Request12601 request = new Request12601();
        request.type = type;
        // Only sends the request; nothing local changes until meiRiQianDao receives the 12601
        // response.
        JsClient.instance.Request("12601", request);
    }

    //返回每日签到
    public void meiRiQianDao(ServerMessage serverMsg)
    {
        // A non-zero code or a null body leaves qianDaoData, the events and the red dot untouched.
        if (serverMsg.code == 0)
        {
            if (serverMsg.msgBody != null)
            {
                //赋值
                Response12601 response = (Response12601)serverMsg.msgBody;
                ALDAREX.GameDataMgr.qianDaoData.monthSignDays = response.monthSignDays;
                ALDAREX.GameDataMgr.qianDaoData.totalSignDays = response.totalSignDays;
                ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus = response.dayGiftStatus;
                // While today's gift can still be taken, the day shown is one past the days
                // already signed this month. For example, monthSignDays 4 gives dangQianTianShu 5;
                // any other status gives 4.
                if (response.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.CanGet)
                {
                    ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu = ALDAREX.GameDataMgr.qianDaoData.monthSignDays + 1; //点击获取时当前天数下标应该+1,如果本次未点击过获取界面中显示的天数会不对
                }
                else
                {
                    ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu = ALDAREX.GameDataMgr.qianDaoData.monthSignDays;
                }
                //当itemList为null时说明玩家今天已经签到过一次了
                ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Clear();
                // jiangLiList is cleared just before this check, so a response without itemList
                // leaves the list empty and skips EV_QIANDAO_QIANDAOFAJIANG.
                if (response.itemList != null)
                {
                    //存数据
                    for (int i = 0; i < response.itemList.Length; i++)
                    {
                        QianDaoData.JiangLi jl = new QianDaoData.JiangLi();
                        jl.itemID = response.itemList[i].itemID;
                        jl.itemNum = response.itemList[i].itemNum;
                        ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Add(jl);
                    }
                    // Fired only after jiangLiList has been filled, so listeners read the new
                    // items.
                    ZEventCenter.DispatchEvent(new ZEvent("EV_QIANDAO_QIANDAOFAJIANG"));
                }

                // Fired on every successful response, with or without items.
                ZEventCenter.DispatchEvent(new ZEvent("EV_QIANDAO_UPDATA"));

                //显示小红点
                if (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus != (uint)QianDaoData.QianDaoStatus.CanGet && ALDAREX.GameDataMgr.qianDaoData.totalGiftFlag != (uint)QianDaoData.TotalGiftStatus.CanGet)
                {
                    //隐藏
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, false);
                }
                else
                {
                    //显示
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                }

                //如果以领取且VIP等级已解锁则提示红点
                if (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.HasGet)
                {
                    // This block runs after the show/hide choice above and can only turn the dot
                    // on. When today's gift is HasGet and the config's viplevel is at or below the
                    // player's VipLevel, the dot shows even if the previous block hid it.
                    JSCSignDailyCfg cfg = ALDAREX.GameDataMgr.qianDaoData.getJiangLi();
                    if (cfg.viplevel <= ALDAREX.GameDataMgr.playerData.VipLevel)
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                    }
                }
                // Runs last, after every qianDaoData field and the red dot have been updated.
                ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
            }
        }
    }

    //请求领取累计奖励
    public void ReqLingQuLiBao()
    {
        Request12603 request = new Request12603();
        // The request has no fields; the result arrives in lingQuLiBao.
        JsClient.instance.Request("12603", request);
    }

    //返回领取累计奖励
    public void lingQuLiBao(ServerMessage serverMsg)
    {
        // Like meiRiQianDao, this handler does nothing unless the code is 0 and the body is
        // present.
        if (serverMsg.code == 0)
        {
            if (serverMsg.msgBody != null)
            {
                //赋值
                Response12603 response = (Response12603)serverMsg.msgBody;
                ALDAREX.GameDataMgr.qianDaoData.totalSignDays = response.totalSignDays;
                ALDAREX.GameDataMgr.qianDaoData.totalGiftID = response.totalGiftID;
                // Stores the current and the next cumulative gift ID and flag. monthSignDays and
                // dayGiftStatus are not touched, so the red-dot checks below combine this reply
                // with the daily state from the last 12601 or 12605.
                ALDAREX.GameDataMgr.qianDaoData.totalGiftFlag = response.totalGiftFlag;
                ALDAREX.GameDataMgr.qianDaoData.nextGiftID = response.nextGiftID;
                ALDAREX.GameDataMgr.qianDaoData.nextGiftFlag = response.nextGiftFlag;
                if (response.itemList != null)
                {
                    // The list is cleared only when items are returned, so a reply without
                    // itemList keeps the previous jiangLiList.
                    ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Clear();
                    //存数据
                    for (int i = 0; i < response.itemList.Length; i++)
                    {
                        QianDaoData.JiangLi jl = new QianDaoData.JiangLi();
                        jl.itemID = response.itemList[i].itemID;
                        jl.itemNum = response.itemList[i].itemNum;
                        ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Add(jl);
                    }
                    ZEventCenter.DispatchEvent(new ZEvent("EV_QIANDAO_QIANDAOFAJIANG"));
                }
                // Fired on every successful reply, after the optional item event.
                ZEventCenter.DispatchEvent(new ZEvent("EV_QIANDAO_LEIJIFAJIANG"));

                //显示小红点
                if (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus != (uint)QianDaoData.QianDaoStatus.CanGet && ALDAREX.GameDataMgr.qianDaoData.totalGiftFlag != (uint)QianDaoData.TotalGiftStatus.CanGet)
                {
                    //隐藏
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, false);
                }
                else
                {
                    //显示
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                }

                //如果以领取且VIP等级已解锁则提示红点
                if (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.HasGet)
                {
                    // Same VIP check as in meiRiQianDao: it can only switch the dot on.
                    JSCSignDailyCfg cfg = ALDAREX.GameDataMgr.qianDaoData.getJiangLi();
                    if (cfg.viplevel <= ALDAREX.GameDataMgr.playerData.VipLevel)
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 获取签到数据
    /// </summary>
    public void ReqHuoQuXinXi()
    {
        Request12605 request = new Request12605();
        JsClient.instance.Request("12605", request);
    }

    //返回获取签到数据
    public void huoQuXinXi(ServerMessage serverMsg)
    {
        // This full refresh also loads totalGiftID and totalGiftFlag. It leaves nextGiftID,
        // nextGiftFlag and jiangLiList as they were.
        if (serverMsg.code == 0)
        {
            if (serverMsg.msgBody != null)
            {
                //赋值
                Response12605 response = (Response12605)serverMsg.msgBody;
                ALDAREX.GameDataMgr.qianDaoData.monthSignDays = response.monthSignDays;
                ALDAREX.GameDataMgr.qianDaoData.totalSignDays = response.totalSignDays;
                ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus = response.dayGiftStatus;
                ALDAREX.GameDataMgr.qianDaoData.totalGiftID = response.totalGiftID;
                ALDAREX.GameDataMgr.qianDaoData.totalGiftFlag = response.totalGiftFlag;
                if (response.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.CanGet)
                {
                    ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu = ALDAREX.GameDataMgr.qianDaoData.monthSignDays + 1; //点击获取时当前天数下标应该+1,如果本次未点击过获取界面中显示的天数会不对
                }
                else
                {
                    ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu = ALDAREX.GameDataMgr.qianDaoData.monthSignDays;
                }

                //显示小红点
                if (response.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.CanGet || response.totalGiftFlag == (uint)QianDaoData.TotalGiftStatus.CanGet)
                {
                    // Unlike the other two handlers, this one only turns the dot on and never
                    // hides it. It reads the response fields, which equal the stored ones after
                    // the copies above.
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                }

                //如果以领取且VIP等级已解锁则提示红点
                if (response.dayGiftStatus == (uint)QianDaoData.QianDaoStatus.HasGet)
                {
                    JSCSignDailyCfg cfg = ALDAREX.GameDataMgr.qianDaoData.getJiangLi();
                    // cfg is checked for null before viplevel is read.
                    if (cfg != null && cfg.viplevel <= ALDAREX.GameDataMgr.playerData.VipLevel)
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_QianDao, true);
                    }
                }
            }
        }
        // Dispatched outside both checks, so listeners are told to refresh even when the code is
        // non-zero or the body is null.
        ZEventCenter.DispatchEvent(new ZEvent("EV_QIANDAO_UPDATA"));
    }
}
