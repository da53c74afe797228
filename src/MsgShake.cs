/*
 * Client side of the shake feature: ReqShakeData checks that the function is open before sending
 * 13801, and ResShakeData stores the reply in shakeData and fires EV_SHAKE_13801.
 * ReqReceiveRewards sends a colour, and ResReceiveRewards forwards the reply body and code in
 * EV_SHAKE_13803, then re-requests data so shakeData stays current.
 */
using UnityEngine;
using CEvent;
public class MsgShake
{
    protected static MsgShake _instance;

    public static MsgShake Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new MsgShake();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("13801", ResShakeData);
        JsClient.instance.AddEventListener("13803", ResReceiveRewards);
    }

    // 请求摇一摇，如果功能没有开启，则返回false   
    public bool ReqShakeData()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_ID.FUNCTION_ID_SHAKE, false))
        {
            return false;
        }
        Request13801 args = new Request13801();
        JsClient.instance.Request("13801", args);
        return true;
    }

    // 返回摇一摇数据
    public void ResShakeData(ServerMessage serMessage)
    {
        if (serMessage.code == (int)ErrorCode.EC_OK)
        {
            ALDAREX.GameDataMgr.shakeData.UpdateLocalData((Response13801)serMessage.msgBody);
            ZEventCenter.DispatchEvent(new ZEvent("EV_SHAKE_13801"));
        }
        else if (serMessage.code == (int)ErrorCode.EC_SHAKE_OPEN)
        {
            // For EC_SHAKE_OPEN a local reply with no boxes, canShake 0 and lastShakeTime 1 is
            // stored, so listeners get the same event as on success.
            ALDAREX.GameDataMgr.shakeData.UpdateLocalData(new Response13801() { boxList = null, canShake = 0, lastShakeTime = 1 });
            ZEventCenter.DispatchEvent(new ZEvent("EV_SHAKE_13801"));
        }
    }

    // 请求领取奖励
    public void ReqReceiveRewards(uint cor)
    {
        Request13803 args = new Request13803();
        args.color = cor;
        JsClient.instance.Request("13803", args);
    }

    // 返回领取奖励结果
    public void ResReceiveRewards(ServerMessage serMessage)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_SHAKE_13803", (Response13803)serMessage.msgBody,serMessage.code));
        // The return value is ignored; if the function is closed, no refresh is sent.
        ReqShakeData();
    }
}
