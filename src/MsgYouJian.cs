/*
 * Keeps the client mail list in GameDataMgr.youJianData in step with the server through eight
 * message ids that Init registers. They cover fetching the full list, a pushed new mail, reading,
 * claiming attachments one at a time or all at once, deleting one or all mails, and a pushed
 * unread flag. Handlers update the shared list in place and then raise EV_YOUJIAN_UPDATA,
 * EV_WEIDU_UPDATA or the NT_YouJian notification so views redraw. Some handlers chain further
 * requests instead of editing the list themselves: claiming all and deleting all send the list
 * request again, and claiming one attachment sends a read request for that mail.
 */
using System.Collections.Generic;
using ZMG;
using CEvent;
using UnityEngine;

public class MsgYouJian
{
    protected static MsgYouJian _instance;

    public static MsgYouJian Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgYouJian();

            }

            return _instance;
        }

    }

    bool FirstPush = false;

    public void Init()
    {
        JsClient.instance.AddEventListener("12101", huoQuYouJian);
        JsClient.instance.AddEventListener("12102", youJianTuiSong);
        JsClient.instance.AddEventListener("12103", yueDuYouJian);
        JsClient.instance.AddEventListener("12105", lingQuFuJian);
        JsClient.instance.AddEventListener("12107", yiJianLingQu);
        JsClient.instance.AddEventListener("12152", hongDianTiShi);
        JsClient.instance.AddEventListener("12109", ResOneShanChu);
        JsClient.instance.AddEventListener("12111", ResYiJianShanChu);
    }

    /// <summary>
    /// Always returns true; the result only says that a request was sent, not that the list
    /// arrived.
    /// </summary>
    public bool ReqHuoQuYouJian()
    {

        Request12101 req = new Request12101();
        JsClient.instance.Request("12101", req);
        return true;

    }

    public void huoQuYouJian(ServerMessage serverMsg)
    {
        // The unread flag starts false and becomes true when any mail in the reply has state 0. It
        // is set before the isDelete check, so every returned entry counts toward it.
        bool UnreadMail_B = false;
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Response12101 body = (Response12101)serverMsg.msgBody;
            // The list is cleared before it is rebuilt, so a successful reply with a null mailList
            // empties the client list.
            ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Clear();
            if (body.mailList != null)
            {
                foreach (Response12101.MailList item in body.mailList)
                {
                    YouJianData.MailList mail = new YouJianData.MailList();
                    mail.roleID = item.roleID;
                    mail.sendID = item.sendID;
                    mail.mailID = item.mailID;
                    mail.sendName = item.sendName;
                    mail.subject = item.subject;
                    mail.content = item.content;
                    mail.state = item.state;
                    mail.type = item.type;
                    mail.sendTime = item.sendTime;
                    mail.isdelete = item.isDelete;
                    mail.mailType = (MailType)item.mailType;
                    mail.parameter = item.parameter;
                    mail.version = item.version == null ? string.Empty : item.version;
                    if (mail.state == 0)
                        UnreadMail_B = true;
                    if (item.itemList != null)
                    {

                        foreach (Response12101.MailList.ItemList itmes in item.itemList)
                        {
                            YouJianData.MailList.ItemList mailItemList = new YouJianData.MailList.ItemList();
                            mailItemList.itemID = itmes.itemID;
                            mailItemList.itemNum = itmes.itemNum;
                            mail.itemList.Add(mailItemList);
                        }
                    }

                    // Only entries with isDelete 0 are kept, and each is inserted at index 0, so
                    // the stored order is the reverse of the reply: A, B, C arrive and the list
                    // reads C, B, A.
                    if (item.isDelete == 0)
                        ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Insert(0, mail);
                }
            }
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_YouJian, UnreadMail_B);
            ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_UPDATA"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));
        }
    }

    /// <summary>
    /// A pushed mail is built the same way as a list entry and placed at the front. The
    /// notification is set to true outright, not recomputed from the list.
    /// </summary>
    public void youJianTuiSong(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Push12102 body = (Push12102)serverMsg.msgBody;
            YouJianData.MailList mail = new YouJianData.MailList();
            mail.roleID = body.roleID;
            mail.sendID = body.sendID;
            mail.mailID = body.mailID;
            mail.sendName = body.sendName;
            mail.subject = body.subject;
            mail.content = body.content;
            mail.state = body.state;
            mail.type = body.type;
            mail.sendTime = body.sendTime;
            mail.isdelete = body.isDelete;
            mail.mailType = (MailType)body.mailType;
            mail.parameter = body.parameter;
            mail.version = body.version == null ? string.Empty : body.version;
            if (body.itemList != null)
            {
                foreach (Push12102.ItemList itmes in body.itemList)
                {
                    YouJianData.MailList.ItemList mailItemList = new YouJianData.MailList.ItemList();
                    mailItemList.itemID = itmes.itemID;
                    mailItemList.itemNum = itmes.itemNum;
                    mail.itemList.Add(mailItemList);
                }
            }

            if (body.isDelete == 0)
                ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Insert(0, mail);

            ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_UPDATA"));
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_YouJian, true);
            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));
            // The mail popup opens only when neither the login face nor the loading face is
            // showing; otherwise the mail just waits in the list.
            if (!ALDAREX.FaceCenter.loginMdt.isOpen && !ALDAREX.FaceCenter.loadingFaceMdt.isOpen)
                ALDAREX.FaceCenter.OpenYouJianTanChuang();

            FirstPush = true;
        }
    }

    //阅读邮件
    public void ReqYueDuYouJian(string mailID)
    {
        Request12103 req = new Request12103();
        req.mailID = mailID;
        JsClient.instance.Request("12103", req);
    }

    public void yueDuYouJian(ServerMessage serverMsg)
    {
        bool UnreadMail_B = false;
        if (serverMsg.code == 0)
        {
            // The mail id comes from the original request held in serverMsg.self, because no reply
            // body is read here.
            Request12103 body = (Request12103)serverMsg.self;
            for (int i = 0; i < ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count; i++)
            {
                if (ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].mailID == body.mailID)
                {
                    ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].state = 1;

                }
                // Every mail with that id is marked read. The unread flag is recomputed over the
                // whole list in the same pass, so the check sees the state just written.
                if (ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].state == 0)
                    UnreadMail_B = true;

            }

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_YouJian, UnreadMail_B);
            ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_UPDATA"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));
        }
    }



    //领取附件
    public void ReqLingQuFuJian(string mailID)
    {

        Request12105 req = new Request12105();
        req.mailID = mailID;
        JsClient.instance.Request("12105", req);
    }

    public void lingQuFuJian(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12105 body = (Request12105)serverMsg.self;
            for (int i = 0; i < ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count; i++)
            {
                if (ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].mailID == body.mailID)
                {
                    // On a match, the mail's item list is shared into youJianData.itemList, the
                    // detail view is given the id, and EV_YOUJIAN_LINGQU is raised once for each
                    // matching mail.
                    ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].state = 1;
                    ALDAREX.GameDataMgr.youJianData.itemList = ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].itemList;
                    ALDAREX.FaceCenter.youJianChaKanFaceMdt.setData(body.mailID);
                    ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_LINGQU"));
                }
            }
            // A read request follows for the same mail. Its reply recomputes the unread
            // notification, which this handler does not do itself.
            ReqYueDuYouJian(body.mailID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));

        }
    }

    //一键领取
    public void ReqYiJianLingQu()
    {


        Request12107 req = new Request12107();
        JsClient.instance.Request("12107", req);
    }

    public void yiJianLingQu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {

            if (serverMsg.msgBody != null)
            {
                // The full list is requested again so the server's state after the claim replaces
                // the local one; meanwhile the claimed items are gathered here.
                ReqHuoQuYouJian();
                Response12107 body = (Response12107)serverMsg.msgBody;
                // jiangLiList is rebuilt from scratch on each claim, and the reward face opens
                // only when the reply carries an item list.
                ALDAREX.GameDataMgr.youJianData.jiangLiList.Clear();
                if (body.itemList != null)
                {
                    for (int i = 0; i < body.itemList.Length; i++)
                    {
                        PropUnit item = new PropUnit();
                        item.id = body.itemList[i].itemID;
                        item.num = body.itemList[i].itemNum;
                        ALDAREX.GameDataMgr.youJianData.jiangLiList.Add(item);
                    }
                    
                    ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.youJianData.jiangLiList);
                    ALDAREX.FaceCenter.AutoOpenRewardsFace();
                }
               
                ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_YIJIANLINGQU"));
            }
            else
            {
                // A success reply with no body shows floating text from id 60119 and skips the
                // list refresh.
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOWINFO, 0, JSUtil.FormatUIString(60119));
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));
        }
        
    }

    public void ReqOneShanChu(string mailID)
    {
        EDebug.Log("-------发送---------删除单封邮件");
        Request12109 req = new Request12109();
        req.mailID = mailID;
        JsClient.instance.Request("12109", req);

    }

    public void ResOneShanChu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12109 body = (Request12109)serverMsg.self;
            for (int i = 0; i < ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count; i++)
            {
                if (ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i].mailID == body.mailID)
                {
                    ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Remove(
                            ALDAREX.GameDataMgr.youJianData.youJianLieBiao[i]);
                }

            }
            // After removal, the list event is raised and the mail detail view is closed; the
            // unread notification is not recomputed here.
            ZEventCenter.DispatchEvent(new ZEvent("EV_YOUJIAN_UPDATA"));
            ALDAREX.FaceCenter.CloseYouJianChaKan();
        }
    }


    public void ReqYiJianShanChu()
    {
        EDebug.Log("---------发送---------一键删除的消息");
        Request12111 req = new Request12111();
        JsClient.instance.Request("12111", req);

    }

    public void ResYiJianShanChu(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Deleting all mails is reflected by fetching the whole list again, not by clearing it
            // locally.
            ReqHuoQuYouJian();
        }
    }

    public void hongDianTiShi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Push12152 body = (Push12152)serverMsg.msgBody;
            // Only UnreadMail values 1 and 0 change the notification: 1 passes false and 0 passes
            // true. EV_WEIDU_UPDATA is raised for any value.
            if (body.UnreadMail == 1)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_YouJian, false);
            }
            else if (body.UnreadMail == 0)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_YouJian, true);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_WEIDU_UPDATA"));
        }
    }
}
