/*
 * Mediates the connection-lost dialog, offering Wait, which resends the failed message, or
 * Reconnect. Opening it closes the loading spinner, clears all game data and unlocks 2D touch,
 * then shows Wait only when several conditions hold. The static WaitNum limits Wait uses across
 * openings. The static isReconnect, which Reconnect clears, gates whether Wait is offered at all.
 */
using System;
using UnityEngine;
using UI;

/// <summary>
/// 网络连接对话框(网络连接异常时提示对话框)
/// </summary>
public class MsgConnectionDialogFaceMdt : MediatorBase<MsgConnectionDialogFaceView>
{
    public static int WaitNum = 3;
    public static bool isReconnect = false;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.MsgDialogFace);
        }
    }
    public override void OnDestroy()
    {
    }

    public override void OnClose()
    {
    }
    public override void OnInit()
    {
        UIEventListener.Get(this.view.Wait_sp.gameObject).onClick = new System.Action<GameObject>(this.OnWaitClick);
        UIEventListener.Get(this.view.Reconnect_sp.gameObject).onClick = new System.Action<GameObject>(this.OnReconnectClick);
    }
    public override void OnOpen()
    {
        ALDAREX.FaceCenter.CloseLoadingWhirlFace();
        ALDAREX.GameDataMgr.Clear();
        //解锁2D点击
        ZMG.GlobalGOMgr.ForeUnLock2DTouchEvent();

        //如果处于连接成功状态且登录界面没打开显示
        bool effective = Client.instance.IsNetConnected && !ALDAREX.UIMgr.isOpenFace(PanelID.LoginFace) && ALDAREX.GameDataMgr.playerData.Level > 35 &&
            !ALDAREX.GuideMgr.IsGuide && WaitNum > 0 && isReconnect;
        // Wait needs a live connection, no login screen, player level above 35, no active guide,
        // remaining WaitNum and isReconnect set. Without Wait, Reconnect moves from x 128 to -36.
        view.Wait_sp.gameObject.SetActive(effective);
        this.view.Reconnect_sp.transform.localPosition = effective ? new Vector3(128, 0, 0) : new Vector3(-36, 0, 0);

    }



    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    #region btnclick

    void OnWaitClick(GameObject obj)
    {
        if ((Client.instance.IsNetConnected && !ALDAREX.UIMgr.isOpenFace(PanelID.LoginFace)) && WaitNum > 0)
        {
            // Each Wait spends one of the shared retries. Starting from 3, the fourth attempt
            // falls through to Reconnect.
            WaitNum--;
            ALDAREX.FaceCenter.CloseMsgDialogFace();
            ALDAREX.FaceCenter.OpenLoadingWhirlFace(true);
            JsClient.instance.ResendErrorMsg();
        }
        else
        {
            OnReconnectClick(null);
        }
    }

    void OnReconnectClick(GameObject obj)
    {
        isReconnect = false;
        ALDAREX.LoadingWhirlMgr.powerChangeHide = true;
        JsClient.instance.Disconnect();
        Client.instance.CloseNetState();

        if (!Client.instance.IsNetConnected)
        {
            if (!ALDAREX.FaceCenter.loginMdt.IsServerClose)
            {
                ALDAREX.FaceCenter.OpenLoadingWhirlFace(true);
            }            

            ZMG.GlobalGOMgr.Reduction2DTouchEvent();

            // timeScale is forced to 1, and the saved value is restored in the delayed call after
            // StartServerConnection; for example, 0 becomes 1 and then 0 again.
            float curTimeScale = Time.timeScale;
            if (curTimeScale != 1)
            {
                Time.timeScale = 1;
            }

            BehaviourUtil.DelayCall(0.01f, () =>
            {
                EDebug.Log("执行重新连接", false);
                ALDAREX.FaceCenter.loginMdt.StartServerConnection();
                Time.timeScale = curTimeScale;
            });
        }
        else
        {
            EDebug.Log("本身连接上，不需要重新执行重连", false);
        }
        ALDAREX.FaceCenter.CloseMsgDialogFace();
        
    }
    #endregion
}
