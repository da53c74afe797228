/*
 * Drives the WorldShoutFace panel, a one-line input that sends a world chat with message type 3.
 * OnInit wires the close, shop and send buttons plus the input's submit and change events. OnOpen
 * sets the input label to UI string 60220, listens for EV_CHAT_WORLDSHOUT_SEND, and shows the
 * count of prop 1280001 against config 1555's value. Edits are stripped of newlines and spaces
 * into content, and both the send button and submit pass IsAllowWorldShout(true) before SendMsg.
 * OnClose clears the text and removes the listener added in OnOpen.
 */
using System;
using CEvent;
using UnityEngine;
using ZMG;

public class WorldShoutFaceMdt : UI.MediatorBase<WorldShoutFaceView>
{
    private String content;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.WorldShoutFace); } }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        //初始化
        content = "";
        UIEventListener.Get(view.Button_close_go).onClick = value => ALDAREX.FaceCenter.CloseWorldShoutFace();
        UIEventListener.Get(view.Button_Add_go).onClick = value =>
        {
            // Opening the shop is blocked with tip 400274 during loading, in fight scenes, or in
            // the Gve UI.
            if (ALDAREX.LevelMgr.IsLoading || ALDAREX.GameDataMgr.liaoTianData.IsFightingScene || ALDAREX.GameDataMgr.gveData.isInGveUI) {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(400274));
			return;
		}
            ALDAREX.FaceCenter.OpenShopFace(1);
        };
        UIEventListener.Get(view.Button_sendWorld_go).onClick = OnWorldSendClick;
        view.shuRuKuang_ip.onSubmit.Add(new EventDelegate(OnSubmit));
        view.shuRuKuang_ip.onChange.Add(new EventDelegate(OnChange));
    }

    public override void OnDestroy() { base.OnDestroy(); }

    public override void OnOpen()
    {
        view.shuRuKuang_ip.label.text = JSUtil.FormatUIString(60220);
        ZEventCenter.AddEventListener("EV_CHAT_WORLDSHOUT_SEND", WorldShoutCallBack);
        updateView();
    }

    public override void OnClose()
    {
        content = "";
        view.shuRuKuang_ip.value = "";
        ZEventCenter.RemoveEventListener("EV_CHAT_WORLDSHOUT_SEND", WorldShoutCallBack);
    }

    void OnWorldSendClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.liaoTianData.IsAllowWorldShout(true))
        {
            SendMsg();
        }
    }

    void updateView()
    {
        // Shown as held/required, for example "1/3" in red when fewer are held than the config
        // value, and in white otherwise.
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount(1280001) < CfgMgr.Instance.GetAllConfigCfg(1555).int_value)
        {
            view.propNum_txt.color = Color.red;
        }
        else
        {
            view.propNum_txt.color = Color.white;
        }

        view.propNum_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.propData.GetPropUnitCount(1280001),
            CfgMgr.Instance.GetAllConfigCfg(1555).int_value);
    }

    void OnSubmit()
    {
        OnWorldSendClick(null);
    }

    void OnChange()
    {
        view.shuRuKuang_ip.value = view.shuRuKuang_ip.value.Replace("\n", "");
        view.shuRuKuang_ip.value = view.shuRuKuang_ip.value.Replace(" ", "");
        content = view.shuRuKuang_ip.value;
    }

    void SendMsg()
    {
        if (string.IsNullOrEmpty(content))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(60013));
            return;
        }
        var chat = content;
        // Content whose CRC32 equals a fixed value is cleared and rejected with a tip instead of
        // being sent.
        if (Util.GetCrc32(chat) == "aa0e215e")
        {
            content = "";
            view.shuRuKuang_ip.value = "";
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, "Sending illegal content", "1018");
            return;
        }
        // Input made only of spaces becomes empty here and is rejected like empty input.
        chat = chat.Replace(" ", "");
        if (string.IsNullOrEmpty(chat))
        {
            content = "";
            view.shuRuKuang_ip.value = "";
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(60013));
            return;
        }
        MsgLiaoTian.Instance.ReqWorldChat(content, 3, "", 0, "");
        content = "";
        view.shuRuKuang_ip.value = "";
        // Closes the panel right after the request, without waiting for the send event.
        WorldShoutCallBack(null);
    }

    void WorldShoutCallBack(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseWorldShoutFace();
    }
}
