/*
 * Runs the chat panel. It switches between world, private, system, union, camp, cross-server and
 * team tabs, fills pooled scroll rows from the shared chat data, sends text, emoji and voice
 * messages, and keeps a separate send cooldown for each channel. OnInit wires events and starts
 * two async prefab loads, and only once both finish can SetMainView or OnClickTog build a tab;
 * CommonView or SystemView then resize the wrap content and reposition the scroll view. Every send
 * passes through SendMsg, which checks channel limits, starts the cooldown and clears the input,
 * while ZUpdate ticks each cooldown per frame and restores the shared send button. Voice goes
 * press, record, SayFinish, then the BuildAudioMsg event, with onlyId tying the recorded file to
 * the final request.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Loader;
using DRARIRO;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// Registers with AllUpdate in OnInit and is removed only in OnDestroy, so the registration
/// outlasts OnClose.
/// </summary>
public class LiaoTianFaceMdt : MediatorBase<LiaoTianFaceView>, IZUpdate
{
    /// <summary>
    /// True until CommonView first runs. The first repositioning of the message list is delayed 0.1
    /// s and goes to the top, while later ones snap to the newest rows; OnDestroy sets it back to
    /// true.
    /// </summary>
    private bool isFrist = true;
    /// <summary>
    /// Same first-show flag as isFrist, for the system notice list in SystemView.
    /// </summary>
    private bool isSystemFirst = true;

    /// <summary>
    /// Same first-show flag, for the private player list in CommonView; OnInit and OnDestroy both
    /// set it back to true.
    /// </summary>
    private bool IsFirstPrivate = true;
    //数据
    private LiaoTianData chatData;
    
    //语音的参数
    private int yyTimeLong;
    /// <summary>
    /// Set to 1 when recording starts and to 2 in SayFinish; OnInit shows the recording overlay
    /// only for 1.
    /// </summary>
    private int sayState;
    /// <summary>
    /// Realtime at which the current recording started; 0 means no recording, and that stops the
    /// countdown in ZUpdate.
    /// </summary>
    private float sayTime;
    /// <summary>
    /// True shows the hold-to-record button instead of the text input group; toggled by
    /// OnClickYuYin and forced false on the System tab.
    /// </summary>
    private bool isVoice;
    private int _maxvoicetime;
    /// <summary>
    /// Longest recording in seconds, read lazily from config 1079 and cached in _maxvoicetime. A
    /// config value of 0 is never kept, so it is read again on each access.
    /// </summary>
    private int MaxVoiceTime
    {
        get
        {
            if (_maxvoicetime == 0)
            {
                _maxvoicetime = CfgMgr.Instance.GetAllConfigCfg(1079).int_value;
            }
            return _maxvoicetime;
        }
    }

    /// <summary>
    /// Kept so OnClose can stop the close call that OnClickCloseFace queues.
    /// </summary>
    public uint delayid;//延迟关闭ID
    /// <summary>
    /// Set on each press, it names the .rec file, is passed by SayFinish and BuildAudioMsg, and is
    /// cleared once BuildAudioMsg has run.
    /// </summary>
    private string onlyId = "";//临时声音标记ID
    /// <summary>
    /// Seconds left in the current recording as last shown by ZUpdate; SayFinish subtracts it from
    /// MaxVoiceTime to get the recorded length.
    /// </summary>
    private float voicetime;
    /// <summary>
    /// Remaining seconds of each channel's send cooldown. ZUpdate lowers one only while its
    /// matching flag is set and refills it to the full length when it reaches 0.
    /// </summary>
    private float shiJieCD,bangPaiCD,siLiaoCD,campFightCD,kuaFuCD,gveCD;
    /// <summary>
    /// Each full cooldown length is read from the channel config on every access, so every restart
    /// uses the current config value.
    /// </summary>
    private float shiJieCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.World).time_length;
        }
    }
    
    private float bangPaiCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.Union).time_length;
        }
    }
    
    private float siLiaoCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.privateChat).time_length;
        }
    }
    
    private float campFightCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.CampChat).time_length;
        }
    }
    
    private float kuaFuCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.CrossChat).time_length;
        }
    }
    
    private float gveCDValue
    {
        get
        {
            return ALDAREX.GameDataMgr.liaoTianData.GetChatCfg(ChatType.GveTeam).time_length;
        }
    }

    /// <summary>
    /// One flag per channel, so a cooldown started on one tab keeps counting after another tab is
    /// opened; the System tab has no flag.
    /// </summary>
    private bool isShiJiecd, isBangPaiCD, isSiLiaoCD, isCampFightCD, isKuaFuCD, isGveCD;//是否正在CD

    //聊天窗口的ScrollView
    private UIScrollView chatSv;//聊天内容ScrollView
    private UIScrollView systemNoticeSv;//系统通知内容ScrollView
    /// <summary>
    /// Tab button whose toggle is re-selected when a switch is refused, so the toggle group keeps
    /// showing the tab that is actually open.
    /// </summary>
    private UISprite dangQianXuanZhong;//当前选中
    /// <summary>
    /// Pending delayed list reset; it is stopped before each new one is scheduled, so only the
    /// latest reset runs.
    /// </summary>
    private uint svDelayID;
    /// <summary>
    /// One wrap content serves every message tab and the private conversation, filled through
    /// ChatContentUpdataItem.
    /// </summary>
    private JSMUIWrapContent chatComponent;

    private UIScrollView chatSystemSv;
    private JSMUIWrapContent systemComponent;

    private UIScrollView chatPrivateSV;
    /// <summary>
    /// Player list for private chat, taken from a component on the view, unlike the two wrap
    /// contents built in code.
    /// </summary>
    private MUIWrapContent chatPrivateWarp;
    //各种变量
    private string inputText = "";
    private List<ItemBase> opponentXiTongItems = new List<ItemBase>();

    /// <summary>
    /// These maps let each wrap callback, which is given only the row GameObject, find the item
    /// wrapper built for that row.
    /// </summary>
    private Dictionary<GameObject, ChatContentItem> chatContentDic = new Dictionary<GameObject, ChatContentItem>();

    private Dictionary<GameObject, ChatSystemItem> chatSystemDic = new Dictionary<GameObject, ChatSystemItem>();

    private Dictionary<GameObject, PrivateChatItem> privateChatDic = new Dictionary<GameObject, PrivateChatItem>();

    private bool IsAllowChatSet;//是否允许设置界面打开
    /// <summary>
    /// Set when the message rows are built; together with isPrivateLoadOK it gates SetMainView and
    /// OnClickTog, which both need every row pool.
    /// </summary>
    private bool isLoadOK;//预设加载ok
    private bool isPrivateLoadOK;
    private bool needUpdata;
    private bool needUpdataSystem;
    public override int needPanelNum { get { return 4; } }
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.LiaoTianFace); } }

    /// <summary>
    /// Runs once per mediator. Cooldown timers start full and idle, events are wired, and both row
    /// pools begin loading; the first real view build happens in whichever load callback finishes
    /// second.
    /// </summary>
    public override void OnInit()
    {
        // Shared data object; its uiTogType, sendID, sendName and IsChatWithPlayer are the state
        // that tab switching and the row callbacks read.
        chatData = ALDAREX.GameDataMgr.liaoTianData;

        AdaptView();
        view.shuRuKuang_ip.label.text = JSUtil.FormatUIString(60220);//服务器清空
        IsFirstPrivate = true;

        // The registration lasts until OnDestroy, not only while the panel is open.
        AllUpdate.AddUpdate(this);
        //0315 聊天限制，隔数秒不可发言
        shiJieCD = shiJieCDValue;
        bangPaiCD = bangPaiCDValue;
        siLiaoCD = siLiaoCDValue;
        campFightCD = campFightCDValue;
        kuaFuCD = kuaFuCDValue;
        gveCD = gveCDValue;
        isShiJiecd = false;
        isBangPaiCD = false;
        isSiLiaoCD = false;
        isCampFightCD = false;
        isKuaFuCD = false;
        isGveCD = false;
        RegistOnClickEvent();
        RegisterNotity();
        dangQianXuanZhong = view.btnShiJian_sp;

        // Pressing submit in either input field goes down the same path as the send button.
        view.shuRuKuang_ip.onSubmit.Add(new EventDelegate(() => { OnSubmit(); }));
        view.siLiaoShuRu_ip.onSubmit.Add(new EventDelegate(() => { OnSubmit(); }));

        CreateItem();
        SetVoice();
        // The recording overlay shows only when sayState is 1.
        view.yuying_go.SetActive(sayState == 1);
        chatData.DeleteBlackPlayerInList(null);
    }

    /// <summary>
    /// Anchors the background to the left side with a 960 pixel offset.
    /// </summary>
    private void AdaptView()
    {
        JSUtil.AddUIAnchorByPixel(view.bg_go, UIAnchor.Side.Left, new Vector2(960, 0), go, 0);
    }

    /// <summary>
    /// While the open tab's channel cools down the shared send button is disabled. Otherwise
    /// ChatType.Error is passed so SetButtonNormal runs its checks whatever the tab; System has no
    /// cooldown flag and always takes that path. The voice controls are redrawn at the end.
    /// </summary>
    public void SetButton()
    {//0315 聊天限制，客户端显示聊天冷却限制
        if ((chatData.uiTogType == ChatType.World && isShiJiecd) || (chatData.uiTogType == ChatType.privateChat && isSiLiaoCD) || (chatData.uiTogType == ChatType.Union && isBangPaiCD) || chatData.uiTogType == ChatType.CampChat && isCampFightCD  || chatData.uiTogType == ChatType.CrossChat && isKuaFuCD || chatData.uiTogType == ChatType.GveTeam && isGveCD)
        {
            SetButtonDisabled(view.btnFaSong_btn);
        }
        else
        {
            SetButtonNormal(view.btnFaSong_btn, ChatType.Error);
        }
        SetVoice();
    }

    /// <summary>
    /// All seven tab buttons share OnClickTog, which tells them apart by comparing the clicked
    /// GameObject.
    /// </summary>
    private void RegistOnClickEvent()
    {
        UIEventListener.Get(view.yuyingicon_sp.gameObject).onClick = OnClickYuYin;
        UIEventListener.Get(view.yuyingBtn_sp.gameObject).onPress = OnPressYuYin;

        UIEventListener.Get(view.btnGuanBi_sp.gameObject).onClick = OnClickCloseFace;//点击空白处关闭

        UIEventListener.Get(view.btnFaSong_btn.gameObject).onClick = OnClickSend;
        UIEventListener.Get(view.btnBiaoQing_sp.gameObject).onClick = BiaoQingClick;
        UIEventListener.Get(view.btnShiJian_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnSiLiao_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnXiTong_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnBangPai_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnCampFight_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnKuaFu_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.btnGve_sp.gameObject).onClick = OnClickTog;
        UIEventListener.Get(view.ChatSetBtn_go).onClick = OnClickSetting;//聊天设置界面
        UIEventListener.Get(view.WorldShout_sp.gameObject).onClick = OnClickWorldShout;//世界喊话点击
        UIEventListener.Get(view.ChatBack_go).onClick = OnClickBackList;
    }
    
    /// <summary>
    /// Builds three row pools: 8 message rows and 7 private-player rows from prefabs loaded
    /// asynchronously, and 14 system rows cloned from a template in the view. The wrap contents
    /// reuse these rows as the lists scroll.
    /// </summary>
    private void CreateItem()
    {
        chatSv = view.Panel_equip_pn.GetComponent<UIScrollView>();

        List<ChatUnit> curChatList = chatData.GetChatList(ChatType.World);
        chatComponent = new JSMUIWrapContent();
        // Cells are 160 high and span the panel width; the height list from chatData is passed to
        // OnAwake below.
        chatComponent.cellHeight = 160;
        chatComponent.cellWidth = (int)view.Panel_equip_pn.GetViewSize().x;
        chatComponent.onInitializeItem = ChatContentUpdataItem;
        chatData.heightLable = view.ChatHeight_txt;
        AssetMgr.LoadAssetAsync("UI/LiaoTianUI/ChatContentItem.prefab", (AssetOperation ao) =>
        {
            var original = (GameObject)ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                var rowGo = NGUITools.AddChild(view.Grid_equip_go, original);
                var item = new ChatContentItem();
                item.OnAwake(rowGo);
                // Dragging on either bubble of a row scrolls the message list.
                item.dsv_me.scrollView = chatSv;
                item.dsv_other.scrollView = chatSv;
                chatContentDic.Add(rowGo, item);
            }
            chatComponent.OnAwake(view.Grid_equip_go, chatSv, chatData.chatHeightList);
            chatComponent.LieShu = 1;
            // Indices run from 0 down to -(count-1), and the callbacks use the absolute value as
            // the list index: with 5 messages minIndex is -4, and realIndex 0 to -4 maps to
            // entries 0 to 4. This uses the World list captured here; CommonView recomputes it for
            // each tab.
            chatComponent.minIndex = -(curChatList.Count - 1);
            chatComponent.maxIndex = 0;
            chatComponent.cullContent = false;
            // Each load callback sets its own flag and checks the other, so whichever finishes
            // second builds the view, in either order.
            isLoadOK = true;
            if (isLoadOK && isPrivateLoadOK)
            {
                SetMainView(chatData.uiTogType);
            }
        });

        chatSystemSv = view.Panel_XiTong_pn.GetComponent<UIScrollView>();
        systemComponent = new JSMUIWrapContent();
        systemComponent.cellHeight = 50;
        systemComponent.cellWidth = (int)view.Panel_XiTong_pn.GetViewSize().x;
        systemComponent.onInitializeItem = SystemChatContentUpdataItem;
        chatData.heightSystemLable = view.ChatSystemHeight_txt;
        // The system rows are cloned at once without waiting for a load.
        for (int i = 0; i < 14; i++)
        {
            GameObject rowGo = NGUITools.AddChild(view.Grid_XiTong_go, view.chatSystemItem_go);
            rowGo.SetActive(true);
            ChatSystemItem item = new ChatSystemItem();
            item.OnAwake(rowGo);
            chatSystemDic.Add(rowGo, item);
        }
        systemComponent.OnAwake(view.Grid_XiTong_go, chatSystemSv, chatData.chatSystemHeightList);
        systemComponent.LieShu = 1;
        // minIndex is left for SystemView to set from the notice count.
        systemComponent.maxIndex = 0;
        systemComponent.cullContent = false;
        chatPrivateSV = view.Panel_private_pn.GetComponent<UIScrollView>();
        chatPrivateWarp = view.Grid_private_go.GetComponent<MUIWrapContent>();
        AssetMgr.LoadAssetAsync("UI/LiaoTianUI/PrivateChatItem.prefab", (AssetOperation ao) =>
        {
            var original = (GameObject)ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                var rowGo = NGUITools.AddChild(view.Grid_private_go, original);
                var item = new PrivateChatItem();
                item.OnAwake(rowGo);
                privateChatDic.Add(rowGo, item);
                // Clicking a player row opens that conversation through OnClickPrivatePlayerItem.
                UIEventListener.Get(rowGo).onClick = OnClickPrivatePlayerItem;
                rowGo.GetComponent<UIDragScrollView>().scrollView = chatPrivateSV;
            }
            chatPrivateWarp.LieShu = 1;
            chatPrivateWarp.onInitializeItem = RefreshPrivateChat;
            chatPrivateWarp.minIndex = -(chatData.privateChatPlayerList.Count - 1);
            chatPrivateWarp.maxIndex = 0;
            chatPrivateWarp.enabled = true;
            chatPrivateWarp.cullContent = false;
            isPrivateLoadOK = true;
            if (isPrivateLoadOK && isLoadOK)
            {
                SetMainView(chatData.uiTogType);
            }
        });
    }

    #region 刷新
    /// <summary>
    /// Called by the private wrap content for each visible row. Rows past the end of the list are
    /// hidden: with 3 players and 7 rows, realIndex -3 to -6 gives indices 3 to 6, and those rows
    /// are deactivated. A reused row is switched back on before it is filled.
    /// </summary>
    private void RefreshPrivateChat(GameObject go, int wrapIndex, int realIndex)
    {
        List<ChatUnit> listChat = chatData.privateChatPlayerList;
        var item = privateChatDic[go];
        int realIdx = Mathf.Abs(realIndex);
        if (realIdx >= listChat.Count) { go.SetActive(false); return; }
        if (!go.activeSelf) { go.SetActive(true); }
        item.UpdataView(listChat[realIdx]);
    }

    /// <summary>
    /// The list is read again on every call, so the open tab decides what fills the shared rows:
    /// the conversation with sendID in private chat, otherwise the channel list.
    /// </summary>
    private void ChatContentUpdataItem(GameObject go, int wrapIndex, int realIndex)
    {
        List<ChatUnit> listChat = chatData.uiTogType == ChatType.privateChat ? chatData.GetPrivateWithPlayer(chatData.sendID) : chatData.GetChatList(chatData.uiTogType);
        int realIdx = Mathf.Abs(realIndex);
        var item = chatContentDic[go];
        if (realIdx >= listChat.Count) { go.SetActive(false); return; }
        if (!go.activeSelf) { go.SetActive(true); }
        item.SetData(listChat[realIdx], true);
    }

    /// <summary>
    /// Same pattern for system notices, which always come from systemNoticeList.
    /// </summary>
    private void SystemChatContentUpdataItem(GameObject go, int wrapIndex, int realIndex)
    {
        List<SystemNoticeUnit> listChat = chatData.systemNoticeList;
        int realIdx = Mathf.Abs(realIndex);
        var item = chatSystemDic[go];
        if (realIdx >= listChat.Count) { go.SetActive(false); return; }
        if (!go.activeSelf) { go.SetActive(true); }
        item.UpdataView(listChat[realIdx], true);
    }
    #endregion

    #region mask方法
    /// <summary>
    /// Runs on every open. It registers the event handlers that OnClose removes, rebuilds the
    /// current tab, slides the panel in and updates the tab tints.
    /// </summary>
    public override void OnOpen()
    {
        view.siLiaoShuRu_ip.label.text = JSUtil.FormatUIString(60220);
        view.jieShouZhe_txt.text = JSUtil.FormatUIString(60221);
        //调整面板层级
        var uiPanel = view.mTransform.GetComponent<UIPanel>();
        // The three list panels stack above the face panel and one another, and the recording
        // overlay is placed at view.depth + 3.
        view.Panel_equip_pn.depth = uiPanel.depth + 1;
        view.Panel_XiTong_pn.depth = uiPanel.depth + 2;
        view.Panel_private_pn.depth = uiPanel.depth + 3;
        view.yuying_go.GetComponent<UIPanel>().depth = view.depth + 3;
        ZEventCenter.AddEventListener("EV_LIAOTIAN_XIAOXITUISONG", PushChatMsg);
        ZEventCenter.AddEventListener("EV_LIAOTIAN_FASONGBIAOQING", OnFaSongBiaoQing);
        ZEventCenter.AddEventListener("GET_REPLAYDATA", GetReplayData);
        ZEventCenter.AddEventListener("BuildAudioMsg", BuildAudioMsg);
        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);
        EventDelegate.Add(view.shuRuKuang_ip.onChange, Change);
        EventDelegate.Add(view.siLiaoShuRu_ip.onChange, PrivateChatChange);
        // Does nothing while the row pools are still loading; the load callbacks then build the
        // view.
        SetMainView(chatData.uiTogType);
        SetButton();
        PlayUITween();

        // Raised while the panel is open and cleared again in OnClose.
        ALDAREX.GameDataMgr.gveData.isInLiaoTianFace = true;
        ZEventCenter.DispatchEvent(new ZEvent("EV_GVHAVECHATCONTENT", false));//有无聊天信息可领取取消红点
        UpdataToggleState();
        IsAllowChatSet = true;
    }

    /// <summary>
    /// Undoes OnOpen's listeners and resets shared state. The tab goes back to World and any
    /// private conversation is left, so the next open starts on the world list.
    /// </summary>
    public override void OnClose()
    {
        // Stops a pending close from OnClickCloseFace, if one is queued.
        BehaviourUtil.StopCoroutine(delayid);
        ZEventCenter.RemoveEventListener("EV_LIAOTIAN_XIAOXITUISONG", PushChatMsg);

        //去掉播放录音的权限
        ZEventCenter.RemoveEventListener("GET_REPLAYDATA", GetReplayData);
        ZEventCenter.RemoveEventListener("BuildAudioMsg", BuildAudioMsg);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);
        chatData.uiTogType = ChatType.World;//视为整理UI，默认设置为世界聊天
        dangQianXuanZhong = view.btnShiJian_sp;
        ZEventCenter.RemoveEventListener("EV_LIAOTIAN_FASONGBIAOQING", OnFaSongBiaoQing);
        ALDAREX.GameDataMgr.gveData.isInLiaoTianFace = false;
        IsAllowChatSet = false;
        chatData.IsChatWithPlayer = false;
    }
    //释放内存
    public override void OnDestroy()
    {
        // Drops view references and resets the first-show flags, so a rebuilt mediator positions
        // its lists as on first show. The wrappers of all pools are cleared and the per-frame
        // update is unregistered.
        base.OnDestroy();
        chatSv = null;
        chatSystemSv = null;
        systemNoticeSv = null;
        chatPrivateSV = null;
        chatPrivateWarp = null;
        dangQianXuanZhong = null;
        chatComponent = null;
        systemComponent = null;
        isLoadOK = false;
        isPrivateLoadOK = false;
        isSystemFirst = true;
        isFrist = true;
        IsFirstPrivate = true;
        ItemBase.ClearItemBase(chatContentDic);
        ItemBase.ClearItemBase(chatSystemDic);
        ItemBase.ClearItemBase(privateChatDic);
        ItemBase.ClearItemBase(opponentXiTongItems);
        AllUpdate.RemoveUpdate(this);
        chatData.IsChatWithPlayer = false;
    }
    #endregion

    //切换界面显示
    public void SetMainView(ChatType _type)
    {
        // Shows the panels and inputs for a tab without changing uiTogType. It returns until both
        // pools are loaded, because the list refresh at the end needs them.
        if (!isLoadOK || !isPrivateLoadOK)
        {
            return;
        }
        // Everything is hidden first, and each case below turns on only what its tab uses.
        view.Panel_XiTong_pn.gameObject.SetActive(false);
        view.Panel_equip_pn.gameObject.SetActive(false);
        view.Panel_private_pn.gameObject.SetActive(false);

        view.shuRuKuang_ip.gameObject.SetActive(false);
        view.siLiaoShuRu_ip.gameObject.SetActive(false);
        view.shiJianTiShi_txt.gameObject.SetActive(false);
        view.btnFaSong_btn.gameObject.SetActive(false);
        view.ChatBack_go.gameObject.SetActive(false);
        // A chosen private partner survives only on the private tab; any other tab clears it.
        chatData.IsChatWithPlayer = _type == ChatType.privateChat ? chatData.IsChatWithPlayer : false;
        switch (_type)
        {
            case ChatType.World:
                view.Panel_equip_pn.gameObject.SetActive(true);

                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                view.btnShiJian_sp.GetComponent<UIToggle>().Set(true);

                ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiJianLiaoTian, false);
                dangQianXuanZhong = view.btnShiJian_sp;
                break;
            case ChatType.privateChat:
                // With no partner chosen, the player list shows and there is no input. With one,
                // the shared message panel shows the conversation along with the input, send and
                // back buttons.
                view.siLiaoShuRu_ip.gameObject.SetActive(chatData.IsChatWithPlayer);
                view.btnFaSong_btn.gameObject.SetActive(chatData.IsChatWithPlayer);
                view.ChatBack_go.gameObject.SetActive(chatData.IsChatWithPlayer);
                if (!chatData.IsChatWithPlayer)
                {
                    view.Panel_private_pn.gameObject.SetActive(true);
                }
                else
                {
                    view.Panel_equip_pn.gameObject.SetActive(true);
                }
                view.shiJianTiShi_txt.gameObject.SetActive(!chatData.IsChatWithPlayer);
                view.shiJianTiShi_txt.text = JSUtil.FormatUIString(400262);
                view.btnSiLiao1_sp.gameObject.SetActive(true);
                view.btnSiLiao_sp.GetComponent<UIToggle>().Set(true);
                // The partner's name is shown as the receiver.
                view.jieShouZhe_txt.text = chatData.sendName;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_siLiao, false);
                dangQianXuanZhong = view.btnSiLiao_sp;

                break;
            case ChatType.System:
                view.Panel_XiTong_pn.gameObject.SetActive(true);
                view.shiJianTiShi_txt.gameObject.SetActive(true);
                view.shiJianTiShi_txt.text = JSUtil.FormatUIString(400263);
                dangQianXuanZhong = view.btnXiTong_sp;
                break;
            case ChatType.Union:
                view.Panel_equip_pn.gameObject.SetActive(true);

                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                view.btnBangPai_sp.GetComponent<UIToggle>().Set(true);

                ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiLiLiaoTian, false);
                dangQianXuanZhong = view.btnShiJian_sp;
                break;
            case ChatType.CampChat:
                view.Panel_equip_pn.gameObject.SetActive(true);

                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                view.btnCampFight_sp.GetComponent<UIToggle>().Set(true);

                ALDAREX.NotifyMgr.Notify(NotifyType.NT_campfightLiaotian, false);
                dangQianXuanZhong = view.btnCampFight_sp;
                break;
            case ChatType.CrossChat:
                view.Panel_equip_pn.gameObject.SetActive(true);

                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                view.btnKuaFu_sp.GetComponent<UIToggle>().Set(true);

                ALDAREX.NotifyMgr.Notify(NotifyType.NT_kuaFuLiaoTian, false);
                dangQianXuanZhong = view.btnKuaFu_sp;
                break;
            case ChatType.GveTeam:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                view.btnGve_sp.GetComponent<UIToggle>().Set(true);
                dangQianXuanZhong = view.btnGve_sp;
                break;
            default:
                // An unknown tab is logged, and all panels stay hidden.
                EDebug.LogError(JSUtil.FormatUIString(200346, _type));
                break;
        }
        // The world shout button appears only on the World tab.
        view.WorldShout_sp.gameObject.SetActive(_type == ChatType.World);
        if (_type == ChatType.System)
        {
            SystemView(chatData.systemNoticeList);
        }
        else
        {
            CommonView();
        }
    }

    //世界频道界面表现
    public void CommonView()
    {
        // Each drag area follows its panel's visibility, so drags only reach the list on screen.
        view.dragScroll_equip_go.SetActive(view.Panel_equip_pn.gameObject.activeSelf);
        view.dragScroll_system_go.SetActive(view.Panel_XiTong_pn.gameObject.activeSelf);
        view.dragScroll_private_go.SetActive(view.Panel_private_pn.gameObject.activeSelf);
        // Stops any pending delayed reset before another one can be scheduled.
        BehaviourUtil.StopCoroutine(svDelayID);
        // World and Cross show a cost line: a VIP free-chat text first, then remaining free sends,
        // then the gold cost per message with the cost icon. A limited channel shows the required
        // VIP level instead. For example, 2 free sends left of 5 shows text 40898 with 2 and 5.
        if (chatData.uiTogType == ChatType.World)
        {
            if (!chatData.IsChatLimit(ChatType.World))
            {
                if (ALDAREX.GameDataMgr.vipData.GetLiaoTianBool())
                {
                    view.ChatCost_go.SetActive(false);
                    view.ChatInfo_txt.text = JSUtil.FormatUIString(500030);
                }
                else if (chatData.lastFreeNum > 0)
                {
                    view.ChatCost_go.SetActive(false);
                    view.ChatInfo_txt.text = JSUtil.FormatUIString(40898, chatData.lastFreeNum, chatData.maxFreeNum);
                }
                else
                {
                    view.ChatCost_go.SetActive(true);
                    view.ChatInfo_txt.text = $"{chatData.GetChatCfg(ChatType.World).speak_use}";//发言消耗元宝#
                }
            }
            else
            {
                view.ChatCost_go.SetActive(false);
                view.ChatInfo_txt.text = JSUtil.FormatUIString(40897, chatData.GetChatCfg(ChatType.World).vip_level);
            }
        }
        else if (chatData.uiTogType == ChatType.CrossChat)
        {
            if (!chatData.IsChatLimit(ChatType.CrossChat))
            {
                if (ALDAREX.GameDataMgr.vipData.GetLiaoTianBool())
                {
                    view.ChatCost_go.SetActive(false);
                    view.ChatInfo_txt.text = JSUtil.FormatUIString(500030);
                }
                else if (chatData.crossLastFreeNum > 0)
                {
                    view.ChatCost_go.SetActive(false);
                    view.ChatInfo_txt.text = JSUtil.FormatUIString(40898, chatData.crossLastFreeNum, chatData.crossMaxLastFreeNum);
                }
                else
                {
                    view.ChatCost_go.SetActive(true);
                    view.ChatInfo_txt.text = $"{chatData.GetChatCfg(ChatType.CrossChat).speak_use}";//发言消耗元宝#
                }
            }
            else
            {
                view.ChatCost_go.SetActive(false);
                view.ChatInfo_txt.text = JSUtil.FormatUIString(40897, chatData.GetChatCfg(ChatType.CrossChat).vip_level);
            }
        }
        else if (chatData.uiTogType == ChatType.privateChat)
        {
            view.ChatCost_go.SetActive(false);
            view.ChatInfo_txt.text = "";
            // With no partner chosen, only the player list is refreshed, and the method returns
            // before the message list code.
            if (!chatData.IsChatWithPlayer)
            {
                if (chatData.IsVideoCheck)
                {
                    chatData.IsVideoCheck = false;
                }
                int count = chatData.privateChatPlayerList.Count;
                // Same reversed indexing as the message list: 4 players give minIndex -3.
                chatPrivateWarp.minIndex = -(count - 1);
                // Compares the total row height with the view height. With 8 players, rows 100
                // high and a 600 high view, 800 is more than 600, so after the first show the list
                // snaps to its bottom. Shorter lists always reset to the top.
                if (count * chatPrivateWarp.cellHeight > view.Panel_private_pn.GetViewSize().y)
                {
                    if (IsFirstPrivate)
                    {
                        IsFirstPrivate = false;
                        // The first reset waits 0.1 s; later ones run at once.
                        svDelayID = BehaviourUtil.DelayCall(0.1f, () =>
                        {
                            chatPrivateWarp.ResetAllItem();
                            chatPrivateSV.ResetPosition();
                        });
                    }
                    else
                    {
                        chatPrivateWarp.ResetAllItem();
                        chatPrivateSV.ResetPositionDown();
                    }
                }
                else
                {
                    if (IsFirstPrivate)
                    {
                        IsFirstPrivate = false;
                        svDelayID = BehaviourUtil.DelayCall(0.1f, () =>
                        {
                            chatPrivateWarp.ResetAllItem();
                            chatPrivateSV.ResetPosition();
                        });
                    }
                    else
                    {
                        chatPrivateWarp.ResetAllItem();
                        chatPrivateSV.ResetPosition();
                    }
                }
                return;
            }
        }
        else
        {
            view.ChatCost_go.SetActive(false);
            view.ChatInfo_txt.text = "";
        }
        chatData.GetCurChatHeightList();
        // Same list choice as ChatContentUpdataItem, so minIndex matches the rows that callback
        // will fill.
        List<ChatUnit> curChatList = chatData.uiTogType == ChatType.privateChat ? chatData.GetPrivateWithPlayer(chatData.sendID) : chatData.GetChatList(chatData.uiTogType);
        chatComponent.minIndex = -(curChatList.Count - 1);
        BehaviourUtil.StopCoroutine(svDelayID);
        // With more than 5 messages, the first show resets to the top after 0.1 s and later shows
        // snap down to the newest. With 5 or fewer the list always resets to the top at once.
        // Either way isFrist turns false after the first call.
        if (curChatList.Count > 5)
        {
            if (isFrist)
            {
                svDelayID = BehaviourUtil.DelayCall(0.1f, () =>
                {
                    chatComponent.ResetAllItem();
                    chatSv.ResetPosition();
                });
            }
            else
            {
                chatComponent.ResetAllItemDown();
                chatSv.ResetPositionDown();
            }
        }
        else
        {
            chatComponent.ResetAllItem();
            chatSv.ResetPosition();
        }
        isFrist = false;
    }

    //系统频道界面表现
    public void SystemView(List<SystemNoticeUnit> chatLiat)
    {
        // Follows the same drag sync and reset pattern as CommonView, using its own first-show
        // flag, for the notice list passed in; here the snap-down happens above 9 notices.
        view.dragScroll_equip_go.SetActive(view.Panel_equip_pn.gameObject.activeSelf);
        view.dragScroll_system_go.SetActive(view.Panel_XiTong_pn.gameObject.activeSelf);
        view.dragScroll_private_go.SetActive(view.Panel_private_pn.gameObject.activeSelf);

        chatData.GetCurChatHeightList();
        systemComponent.minIndex = -(chatLiat.Count - 1);
        BehaviourUtil.StopCoroutine(svDelayID);
        if (chatLiat.Count > 9)
        {
            if (isSystemFirst)
            {
                svDelayID = BehaviourUtil.DelayCall(0.1f, () =>
                {
                    systemComponent.ResetAllItem();
                    chatSystemSv.ResetPosition();
                });
            }
            else
            {
                systemComponent.ResetAllItemDown();
                chatSystemSv.ResetPositionDown();
            }
        }
        else
        {
            systemComponent.ResetAllItem();
            chatSystemSv.ResetPosition();
        }
        isSystemFirst = false;
    }

    /// <summary>
    /// In voice mode the record button replaces the text input group and the icon sprite changes;
    /// the icon itself is deactivated at the end in both modes.
    /// </summary>
    private void SetVoice()
    {
        view.yuyingicon_sp.spriteName = isVoice ? "yinliangqiehuan01" : "yinliangqiehuan";
        view.yuyingBtn_sp.gameObject.SetActive(isVoice);
        view.wenzi_go.SetActive(!isVoice);
        view.yuyingicon_sp.gameObject.SetActive(false);
    }

    /// <summary>
    /// Submit from either input sends as a text message.
    /// </summary>
    private void OnSubmit()
    {
        OnClickSend(null);
    }

    public void PushSystemMsg(ZEvent ev = null)
    {

    }
    /// <summary>
    /// Handler for the new-message event, also called after channel sends; it refreshes whichever
    /// list the open tab shows.
    /// </summary>
    public void PushChatMsg(ZEvent ev = null)
    {
        if (chatData.uiTogType == ChatType.System)
        {
            SystemView(chatData.systemNoticeList);
        }
        else
        {
            CommonView();
        }
    }

    //action
    public void OnClickTog(GameObject go)
    {
        // Picks the tab from the clicked button and rebuilds the view. A null go matches no
        // button, so uiTogType stays as it is and the current tab is just rebuilt; the back
        // button, player rows and login event all call it this way.
        if (!isLoadOK || !isPrivateLoadOK)
        {
            return;
        }
        if (go == view.btnShiJian_sp.gameObject)//世界聊天
        {
            // If the channel is limited, the previous tab's toggle is re-selected and nothing
            // changes; every tab below repeats this check.
            if (chatData.IsChatLimit(ChatType.World, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.World;
        }
        else if (go == view.btnSiLiao_sp.gameObject)//私聊
        {
            if (chatData.IsChatLimit(ChatType.privateChat, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.privateChat;
        }
        else if (go == view.btnXiTong_sp.gameObject)//系统聊天
        {
            if (chatData.IsChatLimit(ChatType.System, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.System;
        }
        else if (go == view.btnBangPai_sp.gameObject)//公会聊天
        {
            if (chatData.IsChatLimit(ChatType.Union, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.Union;
        }
        else if (go == view.btnCampFight_sp.gameObject)//国战聊天
        {
            if (chatData.IsChatLimit(ChatType.CampChat, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.CampChat;
        }
        else if (go == view.btnKuaFu_sp.gameObject)//跨服聊天
        {
            if (chatData.IsChatLimit(ChatType.CrossChat, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.CrossChat;
        }
        else if (go == view.btnGve_sp.gameObject)//队伍聊天
        {
            if (chatData.IsChatLimit(ChatType.GveTeam, true))
            {
                dangQianXuanZhong.GetComponent<UIToggle>().Set(true);
                return;
            }
            chatData.uiTogType = ChatType.GveTeam;
        }
        //重置生scrollView
        view.Panel_equip_pn.GetComponent<UIScrollView>().ResetPosition();
        view.Panel_equip_pn.gameObject.SetActive(false);
        view.Panel_XiTong_pn.gameObject.SetActive(false);
        view.Panel_private_pn.gameObject.SetActive(false);
        view.shiJianTiShi_txt.gameObject.SetActive(false);
        view.shuRuKuang_ip.gameObject.SetActive(false);
        view.siLiaoShuRu_ip.gameObject.SetActive(false);
        view.btnFaSong_btn.gameObject.SetActive(false);
        view.ChatBack_go.gameObject.SetActive(false);
        chatData.IsChatWithPlayer = chatData.uiTogType == ChatType.privateChat ? chatData.IsChatWithPlayer : false;
        switch (chatData.uiTogType)
        {
            case ChatType.World:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);

                dangQianXuanZhong = view.btnShiJian_sp;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiJianLiaoTian, false);
                SetButton();

                break;
            case ChatType.privateChat:
                chatData.RefreshBlackPlayer();

                view.ChatBack_go.gameObject.SetActive(chatData.IsChatWithPlayer);
                if (!chatData.IsChatWithPlayer)
                {
                    view.Panel_private_pn.gameObject.SetActive(true);
                }
                else
                {
                    view.Panel_equip_pn.gameObject.SetActive(true);
                }
                view.shiJianTiShi_txt.gameObject.SetActive(!chatData.IsChatWithPlayer);
                view.shiJianTiShi_txt.text = JSUtil.FormatUIString(400262);
                view.siLiaoShuRu_ip.gameObject.SetActive(chatData.IsChatWithPlayer);
                view.btnFaSong_btn.gameObject.SetActive(chatData.IsChatWithPlayer);
                dangQianXuanZhong = view.btnSiLiao_sp;
                view.jieShouZhe_txt.text = chatData.sendName;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_siLiao, false);
                // Unlike SetMainView, every tab here except System also refreshes the send button,
                // so a running cooldown shows as soon as the tab opens.
                SetButton();

                view.ChatCost_go.SetActive(false);
                break;
            case ChatType.System:
                view.Panel_XiTong_pn.gameObject.SetActive(true);
                view.shiJianTiShi_txt.gameObject.SetActive(true);
                view.shiJianTiShi_txt.text = JSUtil.FormatUIString(400263);
                dangQianXuanZhong = view.btnXiTong_sp;

                // System has no input, so voice mode is forced off.
                isVoice = false;
                SetVoice();
                view.ChatCost_go.SetActive(false);
                view.ChatInfo_txt.text = "";
                break;
            case ChatType.Union:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);

                dangQianXuanZhong = view.btnBangPai_sp;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiLiLiaoTian, false);
                SetButton();
                view.ChatCost_go.SetActive(false);
                view.ChatInfo_txt.text = "";
                break;
            case ChatType.CampChat:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);

                dangQianXuanZhong = view.btnCampFight_sp;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_campfightLiaotian, false);
                SetButton();
                view.ChatCost_go.SetActive(false);
                view.ChatInfo_txt.text = "";
                break;
            case ChatType.CrossChat:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);

                dangQianXuanZhong = view.btnKuaFu_sp;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_kuaFuLiaoTian, false);
                SetButton();
                break;
            case ChatType.GveTeam:
                view.Panel_equip_pn.gameObject.SetActive(true);
                view.shuRuKuang_ip.gameObject.SetActive(true);
                view.btnFaSong_btn.gameObject.SetActive(true);
                dangQianXuanZhong = view.btnGve_sp;
                SetButton();
                break;
            default:
                EDebug.LogError(JSUtil.FormatUIString(200346, chatData.uiTogType));
                break;
        }
        view.WorldShout_sp.gameObject.SetActive(chatData.uiTogType == ChatType.World);
        if (chatData.uiTogType == ChatType.System)
        {
            SystemView(chatData.systemNoticeList);
        }
        else
        {
            CommonView();
        }
    }

    //发送信息
    public void OnClickSend(GameObject go)
    {
        // Button clicks and submit send type 0, a text message.
        SendMsg(0);
    }

    //表情按钮
    public void BiaoQingClick(GameObject go)
    {
        // The emoji picker stays shut while the open tab's channel cools down or cannot be used.
        // Team chat has no cooldown check here. World and Cross must also pass ChatLimit, which
        // can float message 3222.
        if (ChatType.World == chatData.uiTogType && isShiJiecd)
            return;
        if (chatData.uiTogType == ChatType.privateChat && isSiLiaoCD)
            return;
        if (chatData.uiTogType == ChatType.Union && isBangPaiCD)
            return;
        if (chatData.uiTogType == ChatType.CampChat && isCampFightCD)
            return;
        if (chatData.uiTogType == ChatType.CrossChat && isKuaFuCD)
            return;
        if (ChatType.World == chatData.uiTogType && !ChatLimit(ChatType.World))
        {
            return;
        }
        if (chatData.uiTogType == ChatType.CrossChat && !ChatLimit(ChatType.CrossChat))
        {
            return;
        }
        if (chatData.uiTogType == ChatType.privateChat && !PrivateChatLimit())
        {
            return;
        }
        ALDAREX.FaceCenter.OpenLiaoTianBiaoQing();
    }

    /// <summary>
    /// Shared send path. type 0 sends inputText as text. type 1, used by SayFinish, runs the same
    /// checks and starts the cooldown but sends no request, because the voice request goes out
    /// later from BuildAudioMsg.
    /// </summary>
    private void SendMsg(int type, string onlyId = "", int audioTime = 0, string SeqID = "")
    {
        // An empty input floats text 60013 and changes nothing.
        if (string.IsNullOrEmpty(inputText))
        {
            //请输入内容后发送！
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(60013));
            return;
        }
        string st = inputText;
        // When the CRC32 of the input equals this fixed value, both inputs are cleared and a fixed
        // message is floated instead of sending.
        if (Util.GetCrc32(st) == "aa0e215e")
        {
            inputText = "";
            view.shuRuKuang_ip.value = "";
            view.siLiaoShuRu_ip.value = "";
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, "Sending illegal content", "1018");
            return;
        }
        // Spaces are removed only to test for blank input. The unstripped inputText is what gets sent.
        st = st.Replace(" ", "");
        if (string.IsNullOrEmpty(st))
        {
            inputText = "";
            view.shuRuKuang_ip.value = "";
            view.siLiaoShuRu_ip.value = "";
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(60013));
            return;
        }
        // For each channel: return if its cooldown is running, check its limits, then start the
        // cooldown at its full configured length before sending. Camp and team chat have no limit
        // check. On any early return, inputText and the fields keep the typed text.
        if (chatData.uiTogType == ChatType.World)
        {
            if (isShiJiecd)
            {
                return;
            }
            if (!ChatLimit(ChatType.World))
            {
                return;
            }
            isShiJiecd = true;
            shiJieCD = shiJieCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqWorldChat(inputText, 0);
            }
            // The open list is refreshed right away; the private branch does not refresh here.
            PushChatMsg();
        }
        else if (chatData.uiTogType == ChatType.privateChat)
        {
            if (isSiLiaoCD)
            {
                return;
            }
            if (!PrivateChatLimit())
            {
                return;
            }
            isSiLiaoCD = true;
            siLiaoCD = siLiaoCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqPrivateChat((uint)chatData.sendID, inputText, 0);
            }
        }
        else if (chatData.uiTogType == ChatType.Union)
        {
            if (isBangPaiCD)
            {
                return;
            }
            if (!ChatLimit(ChatType.Union))
            {
                return;
            }
            isBangPaiCD = true;
            bangPaiCD = bangPaiCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqUnionChat(inputText, 0);
            }
            PushChatMsg();
        }
        else if (chatData.uiTogType == ChatType.CampChat)
        {
            if (isCampFightCD)
            {
                return;
            }
            isCampFightCD = true;
            campFightCD = campFightCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqCampChat(inputText, 0);
            }
            PushChatMsg();
        }
        else if (chatData.uiTogType == ChatType.CrossChat)
        {
            if (isKuaFuCD)
            {
                return;
            }
            if (!ChatLimit(ChatType.CrossChat))
            {
                return;
            }
            isKuaFuCD = true;
            kuaFuCD = kuaFuCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqCrossChat(inputText, 0);
            }
            PushChatMsg();
        }
        else if (chatData.uiTogType == ChatType.GveTeam)
        {
            if (isGveCD)
                return;
            isGveCD = true;
            gveCD = gveCDValue;
            if (type == 0)
            {
                MsgLiaoTian.Instance.ReqGveChat(inputText, 0);
            }
            PushChatMsg();
        }
        // Reached after a send, and also when no branch matched, as on the System tab. The inputs
        // are cleared and SetButton disables the button while the new cooldown runs.
        inputText = "";
        view.shuRuKuang_ip.value = "";
        view.siLiaoShuRu_ip.value = "";
        SetButton();
    }

    //世界频道是否能聊天
    private bool ChatLimit(ChatType chatType)
    {
        // Returns true when a message may go out on this channel. A blocked channel fails first.
        // Then, with no free sends left and no block, gold must cover speak_use: lastFreeNum 0,
        // Gold 5 and speak_use 10 give false along with message 3222.
        var cfg = chatData.GetChatCfg(chatType);
        if (chatData.IsChatLimit(chatType, true))
        {
            return false;
        }
        if (chatData.lastFreeNum <= 0 && !chatData.IsChatLimit(chatType) && ALDAREX.GameDataMgr.playerData.Gold < cfg.speak_use)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(3222));
            return false;
        }
        return true;
    }
    //私聊是否能聊天
    private bool PrivateChatLimit()
    {
        // Private chat has only the channel block check and no gold cost.
        var cfg = chatData.GetChatCfg(ChatType.privateChat);
        if (chatData.IsChatLimit(ChatType.privateChat,true))
        {
            return false;
        }
        return true;
    }

    private void Change()
    {
        // Both inputs write the same inputText, so whichever field was edited last is what gets
        // sent.
        inputText = view.shuRuKuang_ip.value;
    }
    private void PrivateChatChange()
    {
        inputText = view.siLiaoShuRu_ip.value;
    }

    public void OnClickCloseFace(GameObject go)
    {
        // Slides the panel from where it is now out to x -1400, then closes the face once the
        // tween's duration has passed; the delay id is kept so OnClose can stop it.
        view.huaDong_go.GetComponent<TweenPosition>().from = view.huaDong_go.transform.localPosition;
        view.huaDong_go.GetComponent<TweenPosition>().to = new Vector3(-1400, 0, 0);
        view.huaDong_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.huaDong_go.GetComponent<TweenPosition>().enabled = true;
        view.panel.Refresh();
        delayid = BehaviourUtil.DelayCall(view.huaDong_go.GetComponent<TweenPosition>().duration, () =>
        {
            ALDAREX.FaceCenter.CloseLiaoTian();
        });
    }
    //是否可以播放录音

    private void GetReplayData(ZEvent ev)
    {
        // These are static flags on three item types, so replay is enabled for every one of those
        // row types at once.
        LiaoTianNeiRongItem.CanPlayREC = true;
        chatSmallItem.CanPlayREC = true;
        ChatContentItem.CanPlayREC = true;
    }


    //界面动画
    private void PlayUITween()
    {
        // Puts the panel at x -1400 and slides it to 0, the reverse of OnClickCloseFace.
        view.huaDong_go.transform.localPosition = new Vector3(-1400, 0, 0);
        view.huaDong_go.GetComponent<TweenPosition>().from = new Vector3(-1400, 0, 0);
        view.huaDong_go.GetComponent<TweenPosition>().to = new Vector3(0, 0, 0);
        view.huaDong_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.huaDong_go.GetComponent<TweenPosition>().enabled = true;
        view.panel.Refresh();
    }

    //注册红点
    private void RegisterNotity()
    {
        // Red dots are placed on five tab buttons at the same offset, and the System and team tabs
        // get none. SetMainView and OnClickTog call Notify with false for a tab's type when it
        // opens.
        List<NotifyType> sili = new List<NotifyType>();
        sili.Add(NotifyType.NT_siLiao);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btnSiLiao_sp.gameObject, 20, sili, new Vector3(70, 36, 0));

        List<NotifyType> shijian = new List<NotifyType>();
        shijian.Add(NotifyType.NT_shiJianLiaoTian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btnShiJian_sp.gameObject, 20, shijian, new Vector3(70, 36, 0));

        List<NotifyType> bangpai = new List<NotifyType>();
        bangpai.Add(NotifyType.NT_shiLiLiaoTian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btnBangPai_sp.gameObject, 20, bangpai, new Vector3(70, 36, 0));

        List<NotifyType> campfight = new List<NotifyType>();
        campfight.Add(NotifyType.NT_campfightLiaotian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btnCampFight_sp.gameObject, 20, campfight, new Vector3(70, 36, 0));

        List<NotifyType> kuafu = new List<NotifyType>();
        kuafu.Add(NotifyType.NT_kuaFuLiaoTian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btnKuaFu_sp.gameObject, 20, kuafu, new Vector3(70, 36, 0));
    }

    //设置按钮的默认显示
    public void SetButtonNormal(UIButton button, ChatType index)
    {

        // Acts only for ChatType.Error or the open tab, so a background channel's cooldown ending
        // in ZUpdate leaves the on-screen button alone. It also restores the send label that
        // ZUpdate had replaced with the countdown. A limited World channel stays disabled.
        if (index == ChatType.Error || chatData.uiTogType == index)
        {
            view.siLiao_txt.text = JSUtil.FormatUIString(40610); //"发送";
            if (chatData.uiTogType == ChatType.World && chatData.IsChatLimit(ChatType.World))
            {
                button.enabled = false;
                button.state = UIButtonColor.State.Disabled;
                view.btnBiaoQing_sp.color = Color.gray;
                view.WorldShout_sp.color = Color.gray;
            }
            else
            {
                button.enabled = true;
                button.state = UIButtonColor.State.Normal;
                view.btnBiaoQing_sp.color = Color.white;
                view.WorldShout_sp.color = Color.white;
            }
        }
    }

    //设置按钮不可用
    public void SetButtonDisabled(UIButton button)
    {
        // Disables the send button and greys the emoji and world shout buttons along with it.
        button.enabled = false;
        button.state = UIButtonColor.State.Disabled;
        view.btnBiaoQing_sp.color = Color.gray;
        view.WorldShout_sp.color = Color.gray;
    }

    /// <summary>
    /// Each frame runs the recording countdown and the six channel cooldowns.
    /// </summary>
    public void ZUpdate()
    {
        // Remaining seconds = MaxVoiceTime + start time - now, truncated: with 60, a start at
        // 100.0 and now 130.6 that gives 29. At 0 or below the recording ends and is sent. This
        // uses real time, while the cooldowns below use Time.deltaTime.
        if (sayTime > 0)
        {
            int mylongtime = (int)(MaxVoiceTime + sayTime - Time.realtimeSinceStartup);
            voicetime = mylongtime;
            view.yuyingTime_txt.text = voicetime.ToString();
            if (voicetime <= 0)
            {
                SayFinish();
            }
        }
        // Every cooldown counts down whatever tab is open, but only the open tab's is written to
        // the button label, in whole seconds. At 0 the timer is refilled for the next send, and
        // the button is restored if its channel is the open tab.
        if (isShiJiecd)
        {
            shiJieCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.World)
            {
                view.siLiao_txt.text = $"{(int)shiJieCD}s";
            }
            if (shiJieCD <= 0)
            {
                shiJieCD = shiJieCDValue;
                isShiJiecd = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.World);
            }
        }
        if (isBangPaiCD)
        {
            bangPaiCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.Union)
            {
                view.siLiao_txt.text = $"{(int)bangPaiCD}s";
            }
            if (bangPaiCD <= 0)
            {
                bangPaiCD = bangPaiCDValue;
                isBangPaiCD = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.Union);
            }
        }
        if (isSiLiaoCD)
        {
            siLiaoCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.privateChat)
            {
                view.siLiao_txt.text = $"{(int)siLiaoCD}s";
            }
            if (siLiaoCD <= 0)
            {
                siLiaoCD = siLiaoCDValue;
                isSiLiaoCD = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.privateChat);
            }
        }
        if (isCampFightCD)
        {
            campFightCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.CampChat)
            {
                view.siLiao_txt.text = $"{(int)campFightCD}s";
            }
            if (campFightCD <= 0)
            {
                campFightCD = campFightCDValue;
                isCampFightCD = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.CampChat);
            }
        }
        if (isKuaFuCD)
        {
            kuaFuCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.CrossChat)
            {
                view.siLiao_txt.text = $"{(int)kuaFuCD}s";
            }
            if (kuaFuCD <= 0)
            {
                kuaFuCD = kuaFuCDValue;
                isKuaFuCD = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.CrossChat);
            }
        }
        if (isGveCD)
        {
            gveCD -= Time.deltaTime;
            if (chatData.uiTogType == ChatType.GveTeam)
            {
                view.siLiao_txt.text = $"{(int)gveCD}s";
            }
            if (gveCD <= 0)
            {
                gveCD = gveCDValue;
                isGveCD = false;
                SetButtonNormal(view.btnFaSong_btn, ChatType.GveTeam);
            }
        }
    }

    /// <summary>
    /// 设置表情预设状态
    /// </summary>
    private void OnFaSongBiaoQing(ZEvent e)
    {
        // Handles the emoji-sent event. It starts the open tab's cooldown the way a text send does
        // and disables the button, or returns with no change if the cooldown is already running.
        // Team chat only restores the button and starts no cooldown. A tab with no case, such as
        // System, goes straight to the disable.
        switch (chatData.uiTogType)
        {
            case ChatType.World:
                if (isShiJiecd)
                {
                    return;
                }
                else
                {
                    isShiJiecd = true;
                    shiJieCD = shiJieCDValue;
                }
                break;
            case ChatType.privateChat:
                if (isSiLiaoCD)
                {
                    return;
                }
                else
                {
                    isSiLiaoCD = true;
                    siLiaoCD = siLiaoCDValue;
                }
                break;
            case ChatType.Union:
                if (isBangPaiCD)
                {
                    return;
                }
                else
                {
                    isBangPaiCD = true;
                    bangPaiCD = bangPaiCDValue;
                }
                break;
            case ChatType.CampChat:
                if (isCampFightCD)
                {
                    return;
                }
                else
                {
                    isCampFightCD = true;
                    campFightCD = campFightCDValue;
                }
                break;
            case ChatType.CrossChat:
                if (isKuaFuCD)
                {
                    return;
                }
                else
                {
                    isKuaFuCD = true;
                    kuaFuCD = kuaFuCDValue;
                }
                break;
            case ChatType.GveTeam:
                SetButtonNormal(view.btnFaSong_btn, ChatType.Error);
                return;
        }

        SetButtonDisabled(view.btnFaSong_btn);
    }

    /// <summary>
    /// 聊天设置
    /// </summary>
    private void OnClickSetting(GameObject go)
    {
        ALDAREX.FaceCenter.OpenChatSetFace();
    }

    /// <summary>
    /// 打开世界喊话界面
    /// </summary>
    private void OnClickWorldShout(GameObject go)
    {
        // Outside the World tab the shout face opens with no check, though the button is shown
        // only on World.
        if (ChatType.World == chatData.uiTogType)
        {
            if (!ChatLimit(ChatType.World))
            {
                return;
            }
        }
        ALDAREX.FaceCenter.OpenWorldShoutFace();
    }

    private void OnClickBackList(GameObject go)
    {
        // Leaves the conversation and rebuilds the private tab, which then shows the player list.
        chatData.IsChatWithPlayer = false;
        OnClickTog(null);
    }
    private void OnClickPrivatePlayerItem(GameObject go)
    {
        // Sets the partner on the shared data from the clicked row's unit before OnClickTog(null)
        // rebuilds the tab into the conversation view.
        chatData.IsChatWithPlayer = true;
        ALDAREX.GameDataMgr.liaoTianData.sendID = (int)privateChatDic[go].unit.sendID;
        ALDAREX.GameDataMgr.liaoTianData.sendName = privateChatDic[go].unit.sendName;
        OnClickTog(null);
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    private void SetButtonState(GameObject go, bool isState)
    {
        // White marks a usable tab, black a limited one.
        go.GetComponent<UISprite>().color = isState ? Color.white : Color.black;
    }
    /// <summary>
    /// 刷新聊天按钮状态
    /// </summary>
    private void UpdataToggleState()
    {
        // Tints every tab by its limit, calling IsChatLimit without the second argument that the
        // tab switch passes.
        SetButtonState(view.btnShiJian_sp.gameObject, !chatData.IsChatLimit(ChatType.World));
        SetButtonState(view.btnSiLiao_sp.gameObject, !chatData.IsChatLimit(ChatType.privateChat));
        SetButtonState(view.btnXiTong_sp.gameObject, !chatData.IsChatLimit(ChatType.System));
        SetButtonState(view.btnBangPai_sp.gameObject, !chatData.IsChatLimit(ChatType.Union));
        SetButtonState(view.btnCampFight_sp.gameObject, !chatData.IsChatLimit(ChatType.CampChat));
        SetButtonState(view.btnKuaFu_sp.gameObject, !chatData.IsChatLimit(ChatType.CrossChat));
        SetButtonState(view.btnGve_sp.gameObject, !chatData.IsChatLimit(ChatType.GveTeam));
    }
    /// <summary>
    /// 账号相关
    /// </summary>
    private void OnLoginServer(ZEvent ev)
    {
        // Rebuilds the current tab after a server login.
        OnClickTog(null);
    }
    /// <summary>
    /// 录音消息整理
    /// </summary>
    private void BuildAudioMsg(ZEvent ev)
    {
        // When ev.arg is false, ev.arg1 is floated as a message. Otherwise the voice request goes
        // out on the open tab with the placeholder text, type 1, the recording id, its length and
        // ev.arg1 as a string. onlyId is cleared in both cases, so it must still name this
        // recording when the event arrives, since a new press replaces it. System has no case and
        // sends nothing.
        bool isSeverError = (bool)ev.arg;
        if (!isSeverError)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, ev.arg1);
        }
        else
        {
            switch (chatData.uiTogType)
            {
                case ChatType.World:
                    MsgLiaoTian.Instance.ReqWorldChat(JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
                case ChatType.privateChat:
                    MsgLiaoTian.Instance.ReqPrivateChat((uint)chatData.sendID, JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
                case ChatType.Union:
                    MsgLiaoTian.Instance.ReqUnionChat(JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
                case ChatType.CampChat:
                    MsgLiaoTian.Instance.ReqCampChat(JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
                case ChatType.CrossChat:
                    MsgLiaoTian.Instance.ReqCrossChat(JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
                case ChatType.GveTeam:
                    MsgLiaoTian.Instance.ReqGveChat(JSUtil.FormatUIString(58002), 1, onlyId, yyTimeLong, ev.arg1.ToString());
                    break;
            }
        }
        onlyId = string.Empty;
    }

    /// <summary>
    /// 语音相关
    /// </summary>
    /// <param name="isSend"></param>
    private void SayFinish(bool isSend = true)
    {
        // Ends a recording on release or timeout. It calls RestoreMute(false, true), hides the
        // overlay, stops the plugin, works out the length and, if isSend, starts the cooldown and
        // uploads the file. Length = MaxVoiceTime - voicetime: with 60 and 45 left, that is 15
        // seconds.
        ZMG.SoundMgr.RestoreMute(false, true);
        view.yuying_go.SetActive(false);
        view.yuyingBtn_sp.spriteName = "luyinanniu";
        if (PluginsSdkMgr.xunfeiPlugin != null)
        {
            PluginsSdkMgr.xunfeiPlugin.StopRecordingIMClientMgr();
        }
        sayState = 2;
        yyTimeLong = (int)(MaxVoiceTime - voicetime);
        EDebug.Log($"=======录音时长：{yyTimeLong}       onlyId:{onlyId}");
        // Clearing sayTime stops the ZUpdate countdown, so a timeout calls SayFinish only once.
        sayTime = 0;
        bool isPublic = false;
        string chatid = "";
        string name = "";
        // Chooses the target id and label for the upload. Private chat uses the server id, an
        // underscore and sendID, so 12 and 3456 give 12_3456. Group channels are public, and team
        // chat leaves both id and name empty.
        switch (chatData.uiTogType)
        {
            case ChatType.World:
                isPublic = true;
                chatid = ALDAREX.GameDataMgr.playerData.worldChatId;
                name = JSUtil.FormatUIString(58011, ALDAREX.GameDataMgr.playerData.Name, JSUtil.FormatUIString(58006));
                break;
            case ChatType.privateChat:
                isPublic = false;
                chatid = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id + "_" + chatData.sendID;
                name = JSUtil.FormatUIString(58012, ALDAREX.GameDataMgr.playerData.Name, chatData.sendName);
                break;
            case ChatType.System:
                chatid = JSUtil.FormatUIString(58008);
                name = JSUtil.FormatUIString(58011, ALDAREX.GameDataMgr.playerData.Name, JSUtil.FormatUIString(58008));
                break;
            case ChatType.Union:
                isPublic = true;
                chatid = ALDAREX.GameDataMgr.playerData.unionChatId;
                name = JSUtil.FormatUIString(58011, ALDAREX.GameDataMgr.playerData.Name, JSUtil.FormatUIString(58009));
                break;
            case ChatType.CampChat:
                isPublic = true;
                chatid = ALDAREX.GameDataMgr.playerData.campChatId;
                name = JSUtil.FormatUIString(58011, ALDAREX.GameDataMgr.playerData.Name, JSUtil.FormatUIString(58010));
                break;
            case ChatType.CrossChat:
                isPublic = true;
                chatid = ALDAREX.GameDataMgr.playerData.serverChatId;
                name = JSUtil.FormatUIString(58011, ALDAREX.GameDataMgr.playerData.Name, JSUtil.FormatUIString(500012));
                break;
            case ChatType.GveTeam:
                break;
        }
        // SendMsg refuses an empty inputText, so the voice placeholder text is put in first. SendMsg is
        // then called with type 1, which only starts the cooldown and refreshes the view. The
        // actual voice request is sent later from BuildAudioMsg.
        inputText = JSUtil.FormatUIString(58002);
        if (isSend)
        {
            SendMsg(1, onlyId, yyTimeLong);
            if (PluginsSdkMgr.xunfeiPlugin != null)
            {
                // The upload reads the file named by onlyId under SaySoundDataPath, the same place
                // recording wrote it.
                PluginsSdkMgr.xunfeiPlugin.SendUpAudioMsg(chatid, PathUtil.SaySoundDataPath + onlyId + ".rec", isPublic, name, "2");
            }
        }
    }

    public void OnClickYuYin(GameObject go)
    {
        // Toggles voice mode, except on the System tab and when running in the editor or without
        // the plugin.
        if (chatData.uiTogType == ChatType.System)
        {
            return;
        }
        if (Application.isEditor || PluginsSdkMgr.xunfeiPlugin == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(58018));//语音功能暂未开启
            return;
        }
        isVoice = !isVoice;
        SetVoice();
    }
    public void OnPressYuYin(GameObject go, bool state)
    {
        // These checks run on both press and release.
        if (ChatType.World == chatData.uiTogType || ChatType.CrossChat == chatData.uiTogType)
        {
            // The open tab's own channel is checked; ChatLimit floats its own message.
            if (!ChatLimit(chatData.uiTogType))
            {
                return;
            }
        }
        // The button is disabled during a cooldown or a World limit, so either one blocks
        // recording.
        if (view.btnFaSong_btn.state == UIButtonColor.State.Disabled)
        {
            //您正在说话的时候不允许发送消息哦
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(58019));
            return;
        }
        if (PluginsSdkMgr.xunfeiPlugin != null && PluginsSdkMgr.xunfeiPlugin.isHasPermission == false)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(58020));//您的语音权限已关闭，需要重新开启
            return;
        }
        // On press it calls RestoreMute(true, true), records the start time, shows the overlay and
        // begins recording to a new file named by a fresh onlyId.
        if (state)
        {
            view.yuyingBtn_sp.spriteName = "luyinanniu(hold)";
            ZMG.SoundMgr.RestoreMute(true, true);
            sayTime = Time.realtimeSinceStartup;
            view.yuying_go.SetActive(true);
            sayState = 1;
            onlyId = JSUtil.GetOnlyId();
            if (PluginsSdkMgr.xunfeiPlugin != null)
            {
                PluginsSdkMgr.xunfeiPlugin.StartRecordingIMClientMgr(PathUtil.SaySoundDataPath, onlyId + ".rec");
            }
        }
        else
        {
            bool isSend = true;
            // A release within 1 second floats message 58001 and is not sent, but SayFinish still
            // ends the recording.
            if (Time.realtimeSinceStartup - sayTime < 1)
            {
                isSend = false;
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.None, 0, JSUtil.FormatUIString(58001));
            }
            SayFinish(isSend);
        }
    }
}
