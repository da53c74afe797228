/*
 * Settings panel that switches seven chat channels on or off. Each button handler flips one static
 * flag on LiaoTianData and then calls updataView, which redraws all seven rows from those flags
 * through SetFunctionState (sprite, label string and label color). Nothing is cached locally, so
 * LiaoTianData is the only state the panel reads or writes. Closing the panel dispatches
 * EV_SMALLCHAT_UPDATE so that listeners of that event can read the flags again.
 */
using CEvent;
using UnityEngine;

public class ChatSetFaceMdt : UI.MediatorBase<ChatSetFaceView>
{
    /// <summary>
    /// Label color for a channel that is switched on; SetFunctionState picks it when the flag is
    /// true.
    /// </summary>
    private Color seleteCor = new Color(1, 1,  1);
    /// <summary>
    /// Label color for a channel that is switched off.
    /// </summary>
    private Color unSeleteCor = new Color(0.4862745f, 0.35686275f, 0.29411766f);
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ChatSetFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    /// <summary>
    /// Handlers are wired once per mediator. Every click toggles one flag and then redraws all
    /// seven rows, not just the clicked one, so the rows stay in step with LiaoTianData.
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = (GameObject value) =>
        {
            ALDAREX.FaceCenter.CloseChatSetFace();
        };

        UIEventListener.Get(view.Button_world_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveWorldChat = !LiaoTianData.IsActiveWorldChat;
            updataView();
        };

        UIEventListener.Get(view.Button_union_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveUnionChat = !LiaoTianData.IsActiveUnionChat;
            updataView();
        };

        UIEventListener.Get(view.Button_private_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActivePrivateChat = !LiaoTianData.IsActivePrivateChat;
            updataView();
        };

        UIEventListener.Get(view.Button_system_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveSystemChat = !LiaoTianData.IsActiveSystemChat;
            updataView();
        };

        UIEventListener.Get(view.Button_camp_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveCampChat = !LiaoTianData.IsActiveCampChat;
            updataView();
        };

        UIEventListener.Get(view.Button_cross_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveCrossChat = !LiaoTianData.IsActiveCrossChat;
            updataView();
        };

        UIEventListener.Get(view.Button_gve_sp.gameObject).onClick = (GameObject value) =>
        {
            LiaoTianData.IsActiveGveChat = !LiaoTianData.IsActiveGveChat;
            updataView();
        };
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnOpen()
    {
    }
    public override void OnClose()
    {
        // Fired on every close, whether or not any flag changed.
        ZEventCenter.DispatchEvent(new ZEvent("EV_SMALLCHAT_UPDATE"));
    }

    /// <summary>
    /// Rebuilds each row from the current LiaoTianData value, so a flag changed outside this panel
    /// also shows correctly after the next call.
    /// </summary>
    void updataView()
    {
        SetFunctionState(view.Button_world_sp, view.Label_world_txt, LiaoTianData.IsActiveWorldChat);
        SetFunctionState(view.Button_union_sp, view.Label_union_txt, LiaoTianData.IsActiveUnionChat);
        SetFunctionState(view.Button_private_sp, view.Label_private_txt, LiaoTianData.IsActivePrivateChat);
        SetFunctionState(view.Button_system_sp, view.Label_system_txt, LiaoTianData.IsActiveSystemChat);
        SetFunctionState(view.Button_camp_sp, view.Label_camp_txt, LiaoTianData.IsActiveCampChat);
        SetFunctionState(view.Button_cross_sp, view.Label_cross_txt, LiaoTianData.IsActiveCrossChat);
        SetFunctionState(view.Button_gve_sp, view.Label_gve_txt, LiaoTianData.IsActiveGveChat);
    }

    /// <summary>
    /// true gives the first sprite name, UI string 3111 and seleteCor; false gives the second
    /// sprite name, UI string 3112 and unSeleteCor.
    /// </summary>
    void SetFunctionState(UISprite bg, UILabel lb, bool isState)
    {
        bg.spriteName = isState ? "xuanzeanniu_xuanzhong" : "xuanzeanniu_weixuanzhong";
        lb.text = JSUtil.FormatUIString(isState ? 3111 : 3112);
        lb.color = isState ? seleteCor : unSeleteCor;
    }
}
