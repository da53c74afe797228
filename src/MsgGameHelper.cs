/*
 * Sends like requests and like-count queries for an article id over JsClient and passes the
 * replies on as ZEvents. Init must run first to register both reply handlers.
 */
using UnityEngine;
using CEvent;
public class MsgGameHelper
{
    protected static MsgGameHelper _instance;
    public static MsgGameHelper Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGameHelper();
            }
            return _instance;
        }
    }
    public void Init()
    {
        JsClient.instance.AddEventListener("14071", ResPraiserInfo);
        JsClient.instance.AddEventListener("14073", ResPraise);
    }
    //------------------------- 点赞操作 -------------------------
    public void ReqPraise(uint contextId)
    {
        Request14073 request = new Request14073();
        request.articleID = contextId;
        JsClient.instance.Request("14073", request);
    }
    public void ResPraise(ServerMessage serMessage)
    {
        // Fires without checking the code, so listeners are told about failed likes too.
        ZEventCenter.DispatchEvent(new ZEvent("EV_GAMEHELPER_PRAISE"));
    }
    //------------------------- 展示点赞人数 -------------------------
    public void ReqPraiseInfo(uint contextId)
    {
        Request14071 request = new Request14071();
        request.articleID = contextId;
        JsClient.instance.Request("14071", request);
    }
    public void ResPraiserInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Only read when the code is 0.
            var msgBody = (Response14071)serMessage.msgBody;
            uint likedNum = msgBody.likedNum;
            uint state = msgBody.likedState;
            // The like count and like state travel as event arguments and are not stored anywhere
            // here.
            ZEventCenter.DispatchEvent(new ZEvent("EV_GAMEHELPER_INFO", likedNum, state));
        }
    }
}
