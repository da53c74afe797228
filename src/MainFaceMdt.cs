/*
 * Drives the main game screen. It builds grouped lists of entry buttons and decides from player,
 * unlock and activity data which buttons show. It lays the shown buttons into slots, wires their
 * clicks and red-dot markers, and, while open, keeps countdown labels and timed server requests
 * running. OnInit builds the groups and handlers once; OnOpen subscribes to events and refreshes;
 * ZUpdate runs each frame after AllUpdate registration; OnClose unsubscribes and folds the
 * drop-downs; OnDestroy releases tips, tweens and delayed calls. uiFunDic is the shared state:
 * RefreshUIGrounpShow writes each entry's IsOpening, RefreshUIFunGrouping places the open ones,
 * and ZUpdate reads entries by fixed list position, so the order of InitUIGroupingData is part of
 * the contract.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UI;
using CEvent;
using ZMG;

/// <summary>
/// Mediator for the main panel view, also called once per frame through IZUpdate from OnOpen until
/// OnClose.
/// </summary>
public class MainFaceMdt : MediatorBase<MainFaceView>, IZUpdate
{
    /// <summary>
    /// One bubble-tip controller per main icon type. OpenBubbleTip or SetOpenSoulBoxBubbleTip
    /// creates it on first use and later tips of that type reuse it. CloseBubbleTip hides all of
    /// them on close; DestroyBubbleTip releases and forgets them on destroy.
    /// </summary>
    private Dictionary<int, MainBubbleTip> bubbleTipDic = new Dictionary<int, MainBubbleTip>();
    /// <summary>
    /// Created by ResShakeData the first time the shake function is found open, then only updated;
    /// released and nulled in OnDestroy.
    /// </summary>
    private ShakeTipBox shakeBox;
    /// <summary>
    /// Event name this mediator listens to from OnOpen to OnClose; the event's arg is read as the
    /// FucMainBubbleTip to show.
    /// </summary>
    public const string MAIN_BUBBLE_TIP = "MAIN_BUBBLE_TIP";
    /// <summary>
    /// Event names dispatched without an arg by two of the right_up_1 buttons; whatever those
    /// clicks lead to depends on the listeners of these events.
    /// </summary>
    public const string OPEN_QQ_LUXURYCANARY = "OPEN_QQ_LUXURYCANARY";
    public const string OPEN_OPPO_COMMUNITY = "OPEN_OPPO_COMMUNITY";

    /// <summary>
    /// Panel descriptor for PanelID.MainFace, looked up from PanelData each time the property is
    /// read.
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.MainFace);
        }
    }

    /// <summary>
    /// Button entries grouped by screen area. ZUpdate, RefreshUIGrounpShow and
    /// PlayFuntionMoveAnimation address entries by list position, for example
    /// uiFunDic[right_up_2][7] for the super-gift entry. Inserting an entry in the middle of a list
    /// in InitUIGroupingData therefore shifts every later lookup.
    /// </summary>
    private Dictionary<UIGroupType, List<UISysFuncData>> uiFunDic;
    /// <summary>
    /// Tweeners of the More, Train and merge-server drop-down sprites. Each array is read from its
    /// sprite on the first click of its button and set to null in OnDestroy.
    /// </summary>
    private UITweener[] tweenMoreArr;
    private UITweener[] tweenTrainArr;
    private UITweener[] tweenMergeServerArr;
    /// <summary>
    /// True while a chain of unlock tips is running. RegisterSystemOpenEvent starts
    /// OpenFunctionIcon only when this is false, so an unlock event that arrives mid-chain does not
    /// start a second chain. OpenFunctionIcon clears it when nothing is pending.
    /// </summary>
    private bool isFunctionTipOpening = false;
    /// <summary>
    /// Id of the delayed advertisement open scheduled by OpenAdveritsementFace; OnClose stops it so
    /// the face does not pop after the panel closes.
    /// </summary>
    private uint advDelayId;
    /// <summary>
    /// Unlock-tip controller created by the first OpenFunctionIcon step and reused; OnClose clears
    /// it and OnDestroy destroys and nulls it.
    /// </summary>
    private FunctionOpenTip funtionOpenTip;
    /// <summary>
    /// Tree-level-1 unit whose tip is playing. The next OpenFunctionIcon step marks the matching
    /// entry as open and clears this field before it shows the next unit.
    /// </summary>
    private FunctionUnit cacheFunctionUt;
    /// <summary>
    /// Ids of delayed calls scheduled in OnInit, kept so OnDestroy can stop any that have not fired
    /// yet.
    /// </summary>
    private List<uint> delayIdList_init = new List<uint>();
    /// <summary>
    /// Position tweens added to shift icons by PlayFuntionMoveAnimation; PlayeMoveFinish or OnClose
    /// destroys them and empties the list.
    /// </summary>
    private List<TweenPosition> tweenMoveList = new List<TweenPosition>();
    /// <summary>
    /// Bubble descriptor for the recruit button, created once by SetOpenSoulBoxBubbleTip and
    /// dropped in OnDestroy.
    /// </summary>
    private FucMainBubbleTip soulBoxTip;
    /// <summary>
    /// Snapshot taken in OnInit and used unchanged as the IsOpening value of right_up_1 entry 7 in
    /// every refresh.
    /// </summary>
    private bool isHideluxurycanary;
    /// <summary>
    /// Gift slot objects in the child order of Obj_gift_go. OnPressVipGift uses a slot's position
    /// in this list as its index into vipData._ownGiftList.
    /// </summary>
    private List<GameObject> listGO = new List<GameObject>();
    /// <summary>
    /// Position of the gift slot pressed last, kept for RefreshGiftTime; it is 0 until a slot is
    /// pressed.
    /// </summary>
    private int index;
    /// <summary>
    /// Snapshot taken in OnInit and used unchanged as the IsOpening value of right_up_1 entry 10.
    /// </summary>
    private bool isHideOPPOCommUnity;
    /// <summary>
    /// Gates the one-time requests inside ZUpdate's one-second block. It is cleared after the first
    /// such tick and set back to true only in OnDestroy, so reopening the same instance does not
    /// repeat them.
    /// </summary>
    private bool ReqOne = true; //是否请求过一遍

    /// <summary>
    /// Gap in seconds of server time between two runs of the countdown block in ZUpdate.
    /// </summary>
    private double TXT_GRP_TIME = 1.0d;  //间隔为1S
    /// <summary>
    /// Server time at which the countdown block last ran. OnOpen and OnClose set it to 0, which
    /// makes the first ZUpdate after opening run the block at once.
    /// </summary>
    private double lastDownTimeKeeping = 0.0d;  //最后间隔时间

    /// <summary>
    /// Seconds added up each frame by ZUpdate; at 30 it replays the button effect and PlayBCSTips
    /// and starts again from 0.
    /// </summary>
    private float baicaisheneffecttime;
    /// <summary>
    /// Id of the delayed slide-back in jiJiangKaiFangUpData, stopped in OnClose.
    /// </summary>
    public uint delayid;

    /// <summary>
    /// Config id of the upcoming-function entry setJiJiangKaiFang last matched;
    /// jiJiangKaiFangUpData reads its level range.
    /// </summary>
    int jiJiangKaiFangID = 1;

    /// <summary>
    /// Runs once before the panel first opens. The order matters: InitUIGroupingData must fill
    /// uiFunDic before RefreshUIGrounpShow and InitUIGroupingNewTips read it. RegisterButtonEvent
    /// fills listGO, which OnPressVipGift and RefreshGiftTime index into.
    /// </summary>
    public override void OnInit()
    {
        // Both flags are read only here, so a later change in luxuryCanaryData does not reach the
        // buttons until a new mediator runs OnInit.
        isHideluxurycanary = ALDAREX.GameDataMgr.luxuryCanaryData.Luxuryenable;
        //是否隐藏OPPO社区按钮
        isHideOPPOCommUnity = ALDAREX.GameDataMgr.luxuryCanaryData.OPPOCommUnityenable;
        // Sets up the unlock data before the first refresh below reads IsOpeningOfFuntion from it.
        ALDAREX.GameDataMgr.mainUIFunctionData.InitUnOpenFunction();
        InitUIAnchor();
        InitUIGroupingData();
        RefreshUIGrounpShow();
        RegisterButtonEvent();
        RegisterNotifyEvent();
        // FirstTimesRequestServer runs half a second later; its id goes into delayIdList_init so
        // OnDestroy can cancel it if the panel is destroyed first.
        delayIdList_init.Add(BehaviourUtil.DelayCall(0.5f, FirstTimesRequestServer));
        ALDAREX.ShowAnimMgr.Init();
        InitUIGroupingNewTips();
        // Resets pet adventure, cross-boss, GVE and chat-list data that the timers and buttons
        // read; OnDestroy resets some of the same data again.
        InitData();
    }

    /// <summary>
    /// Runs on every open. Each listener added here has a matching removal in OnClose except
    /// EV_VIP_UPDATE_TIME, which only OnDestroy removes. The direct calls that follow the listeners
    /// rebuild buttons, labels and bubbles from current data, with null standing in for the event
    /// argument.
    /// </summary>
    public override void OnOpen()
    {
        // Zero makes the one-second block in ZUpdate run on the first frame after this open
        // instead of waiting up to a second.
        lastDownTimeKeeping = 0.0d;
        // Turning the root off and on makes Unity run OnDisable and then OnEnable on its
        // components, so anything set up in OnEnable happens again for this open.
        view.mTransform.gameObject.SetActive(false);
        view.mTransform.gameObject.SetActive(true);
        // From here until OnClose, ZUpdate is called every frame.
        AllUpdate.AddUpdate(this);
        // Union-war bubble state changes arrive on this event and are applied by UnionQiPao.
        ZEventCenter.AddEventListener("GRABINTERSERVICE_15110", UnionQiPao);
        ZEventCenter.AddEventListener("EV_WEIDU_UPDATA", weiDuYouJianUpData);
        ZEventCenter.AddEventListener(MAIN_BUBBLE_TIP, OpenBubbleTip);
        ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        // Activity-list updates and level-ups both rerun the unlock check and the full button
        // refresh.
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", RegisterSystemOpenEvent);
        ZEventCenter.AddEventListener("PLYAER_UP_LEVEL", RegisterSystemOpenEvent);
        // These data events only rebuild the button groups through RefreshUIGrounpZevent.
        ZEventCenter.AddEventListener("EV_VIP_FIRST_RECHARGE_REWARDS", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("EV_VIP_BUY_REWARD_BAG", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("EV_VIP_UPDARA", vipUpData);
        ZEventCenter.AddEventListener("EV_SHAKE_13801", ResShakeData);
        ZEventCenter.AddEventListener("EV_JIJIANGKAIFANG_UPDATA", jiJiangKaiFangUpData);
        ZEventCenter.AddEventListener("EV_14002", hongBaoTuiSong);
        // New chat messages update the bubble above the chat entry through setQiPao.
        ZEventCenter.AddEventListener("EV_LIAOTIAN_QIPAO", setQiPao);
        // Two handlers share this event: one requests union envelope data, the other rebuilds the
        // buttons further down.
        ZEventCenter.AddEventListener("EV_SHILI_CHENGYUAN", shiLiHongbaoRedHint);
        ZEventCenter.AddEventListener("EV_PETADVINFOOK", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("EV_VIP_UPDATE_TIME", RefreshGiftTime);
        ZEventCenter.AddEventListener("EV_VIP_UPDATE_GIFT", GiftActive);
        ZEventCenter.AddEventListener("EV_CROSSBOSSPVPNF", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("EV_SHILI_CHENGYUAN", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("EV_CSPUSHCBACTIVITYOVER", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("HAREM_MAINICONACTIVATION", RefreshUIGrounpZevent);
        ZEventCenter.AddEventListener("ACTIVITY_NEWFIRSTRECHARGE", RefreshUIGrounpZevent);

        // Must come after the listeners so that an unlock chain started here can be continued by
        // later level-up events. It also gives the first layout of this open.
        RegisterSystemOpenEvent();
        // Decides whether to pop the advertisement face after a short delay.
        OpenAdveritsementFace();
        ALDAREX.ShowAnimMgr.ShowHeroModelInfo();
        // Sends the per-open requests and red-dot checks; several of them are delayed and not
        // tracked by id.
        ManyTimesRequestServer();
        ResShakeData(null);
        // The upcoming-function detail panel starts closed, and the small icon starts hidden until
        // setJiJiangKaiFang finds a matching entry.
        view.xiangQingJieMian_go.SetActive(false);
        view.jiJiangKaiFang_sp.gameObject.SetActive(false);
        setJiJiangKaiFang(null);
        // Cleared after OpenAdveritsementFace read it above, so its first-open condition holds for
        // only one open.
        ALDAREX.GameDataMgr.playerData.isFirstOpenMain = false;
        ALDAREX.GameDataMgr.faceGotoData.ClearAimPropData();
        weiDuYouJianUpData(null);
        // Replays the slide-in of the main buttons from their tween start positions.
        UIDongHua();
        // The chat bubble and the open-envelope object start hidden on each open.
        view.qiPao_go.gameObject.SetActive(false);
        view.OpenHongBao_go.SetActive(false);
        // Shows the tip once now if its conditions hold; ZUpdate repeats it every 30 s.
        PlayBCSTips();
        UnionQiPao(null);
        GiftActive(null);
    }

    /// <summary>
    /// Puts each main button back at its tween's from position, rewinds the tween and starts it
    /// again. The task button is started through PlayForward, the others by enabling the tweener.
    /// The panel is refreshed once after all buttons are reset.
    /// </summary>
    private void UIDongHua()
    {
        view.Button_recruit_go.transform.localPosition = view.Button_recruit_tp.from;
        view.Button_recruit_tp.ResetToBeginning();
        view.Button_recruit_tp.enabled = true;

        view.Button_team_go.transform.localPosition = view.Button_team_tp.from;
        view.Button_team_tp.ResetToBeginning();
        view.Button_team_tp.enabled = true;

        view.Button_hero_go.transform.localPosition = view.Button_hero_tp.from;
        view.Button_hero_tp.ResetToBeginning();
        view.Button_hero_tp.enabled = true;

        view.Button_bag_go.transform.localPosition = view.Button_bag_tp.from;
        view.Button_bag_tp.ResetToBeginning();
        view.Button_bag_tp.enabled = true;

        view.Button_train_go.transform.localPosition = view.Button_train_tp.from;
        view.Button_train_tp.ResetToBeginning();
        view.Button_train_tp.enabled = true;

        view.Button_union_go.transform.localPosition = view.Button_union_tp.from;
        view.Button_union_tp.ResetToBeginning();
        view.Button_union_tp.enabled = true;

        view.Button_dustbin_go.transform.localPosition = view.Button_dustbin_tp.from;
        view.Button_dustbin_tp.ResetToBeginning();
        view.Button_dustbin_tp.enabled = true;

        view.Button_sweep_go.transform.localPosition = view.Button_sweep_tp.from;
        view.Button_sweep_tp.ResetToBeginning();
        view.Button_sweep_tp.enabled = true;

        view.Button_task_go.transform.localPosition = view.Button_task_tp.from;
        view.Button_task_tp.ResetToBeginning();
        view.Button_task_tp.PlayForward();

        view.Button_email_go.transform.localPosition = view.Button_email_tp.from;
        view.Button_email_tp.ResetToBeginning();
        view.Button_email_tp.enabled = true;

        view.Button_more_go.transform.localPosition = view.Button_more_tp.from;
        view.Button_more_tp.ResetToBeginning();
        view.Button_more_tp.enabled = true;

        view.Button_pvp_go.transform.localPosition = view.Button_pvp_tp.from;
        view.Button_pvp_tp.ResetToBeginning();
        view.Button_pvp_tp.enabled = true;

        view.Button_challenge_go.transform.localPosition = view.Button_challenge_tp.from;
        view.Button_challenge_tp.ResetToBeginning();
        view.Button_challenge_tp.enabled = true;

        view.Button_level_go.transform.localPosition = view.Button_level_tp.from;
        view.Button_level_tp.ResetToBeginning();
        view.Button_level_tp.enabled = true;
        // Refreshes the panel once after all the positions above have changed.
        view.panel.Refresh();
    }

    /// <summary>
    /// Shows the latest chat message from liaoTianData as a bubble. It does nothing while the small
    /// chat panel is open and in its panel state, and it hides the bubble for system messages.
    /// Otherwise it picks a format id for each of five channels; any other channel leaves the id at
    /// 0, so no bubble is shown, though the emote sprite can still be set below.
    /// </summary>
    public void setQiPao(ZEvent go)
    {
        if (ALDAREX.FaceCenter.chatSmallFaceMdt.isOpen && ALDAREX.FaceCenter.chatSmallFaceMdt.isPanelState())
            return;
        if (ALDAREX.GameDataMgr.liaoTianData.chatQiPao != ChatType.System)
        {
            string bubbleContent = ALDAREX.GameDataMgr.liaoTianData.qiPaoContent;
            // A message that contains either marker string is an emote: its text part is left
            // empty and only the emote sprite shows.
            bool isbiaoqing = bubbleContent.Contains("！*y^(%￥&*&%￥#@") || bubbleContent.Contains("！*Y^(%￥&*&%￥#@");
            int TXT_ID = 0;
            // Long text is cut. A 25-character message shows its first 19 characters with "..."
            // passed in chatcontent1. A message of exactly 20 characters shows whole, because the
            // test is length greater than 20.
            string chatcontent = isbiaoqing ? "" : bubbleContent.Length > 20 ? bubbleContent.Substring(0, 19) : bubbleContent;
            string chatcontent1 = isbiaoqing ? "" : bubbleContent.Length > 20 ? "..." : "";
            switch (ALDAREX.GameDataMgr.liaoTianData.chatQiPao)
            {
                case ChatType.World:
                    TXT_ID = 60255; break;
                case ChatType.privateChat:
                    TXT_ID = 60253; break;
                case ChatType.Union:
                    TXT_ID = 60254; break;
                case ChatType.CampChat:
                    TXT_ID = 60265; break;
                case ChatType.CrossChat:
                    TXT_ID = 200347; break;
            }
            if (TXT_ID != 0)
            {
                // Each shown message schedules its own hide; qiPaoDelayId keeps only the newest
                // id, and OnDestroy stops that one.
                view.qiPao_go.gameObject.SetActive(true);
                view.qiPaoWenZi_txt.gameObject.SetActive(true);
                (view.qiPaoBiaoQing_sp).gameObject.SetActive(isbiaoqing);
                view.qiPaoWenZi_txt.text = JSUtil.FormatUIString(TXT_ID, chatcontent, chatcontent1);
                // The bubble hides itself after 3 s.
                qiPaoDelayId = BehaviourUtil.DelayCall(3f, () =>{
                    view.qiPao_go.gameObject.SetActive(false);
                });
            }

            // Emote lookup runs even when no bubble was shown above.
            if (isbiaoqing)
            {
                // The emote id is the second '@'-separated part. It is used only if it parses as
                // an int and exists in the emote config; otherwise the parts are logged as an
                // error and the sprite keeps its previous name.
                string[] split = JSUtil.SplitStr(bubbleContent, '@');
                int id = 0;
                if (split.Length > 1 && int.TryParse(split[1], out id) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(id))
                    view.qiPaoBiaoQing_sp.spriteName = CfgMgr.Instance.GetBrowCfg(id).brow_name;
				else
					Debug.LogError(EString.EFormat("主界面收到聊天异常，split[0]:{0},split[1]:{1}。", split[0], split.Length > 1 ? split[1] : string.Empty));
            }
        }
        else
        {
            view.qiPao_go.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the chat on the channel of the message the bubble currently shows.
    /// </summary>
    void OnClickQiPao(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ALDAREX.GameDataMgr.liaoTianData.chatQiPao);
    }

    /// <summary>
    /// A push for a new envelope shows the grab button at once. ZUpdate's one-second block later
    /// sets the button's visibility again from the grab list and function 57.
    /// </summary>
    public void hongBaoTuiSong(ZEvent go)
    {
        view.Button_redBags_go.SetActive(true);
    }

    /// <summary>
    /// Requests dice and envelope data only when both union functions are open and the union's
    /// isMainMsg flag is set.
    /// </summary>
    public void shiLiHongbaoRedHint(ZEvent e)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLi(false) && ALDAREX.GameDataMgr.shiLiData.isMainMsg && ALDAREX.GameDataMgr.functionData.IsOpenShiLiHuoDong(false))
        {
            MsgYaoshaizi.Instance.ReqYaoshaiziInfo();
            MsgShiLiHongBao.Instance.ReqQingQiuHongBao();
            MsgShiLiHongBao.Instance.ReqHuoQuLingQuXinXi();
        }
    }

    /// <summary>
    /// After a VIP change, VIP state and sign-in info are requested again and the soul-box red dot
    /// is recomputed from local card data.
    /// </summary>
    void vipUpData(ZEvent go)
    {
        MsgActivity.Instance.ReqVip_HuoQuZhuangTai();
        MsgQianDao.Instance.ReqHuoQuXinXi();
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SoulBox, ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
    }

    //进入设置，默认进入主界面 2,1界面的处理
    public void OpenAdveritsementFace()
    {
        // isCanOpen becomes true in two cases: isLastPass2_1 is false and checkpoint 1008 has a
        // nonzero star count, or this is the first main open of a first login. The next test also
        // requires the checkpoint's stars in the second case.
        bool isCanOpen = false;
        if (!ALDAREX.GameDataMgr.playerData.isLastPass2_1 && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(1008).stars != 0)
            isCanOpen = true;
        isCanOpen = isCanOpen || (ALDAREX.GameDataMgr.playerData.isFirstOpenMain && ALDAREX.GameDataMgr.playerData.isFirstLogin);
        if (isCanOpen && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(1008).stars != 0)
        {
            //只有引导完成或在第一步时 才会弹出
            if (ALDAREX.GameDataMgr.guideData.GetGuideVOByPanelID(1) == null || ALDAREX.GameDataMgr.guideData.GetGuideVOByPanelID(1).cfg.id == 10001)
            {
                // Without advertisement textures nothing opens. Otherwise the last_pass2_1 setting
                // is written with 1 and the face opens half a second later, unless OnClose stops
                // the call through advDelayId.
                if (ALDAREX.GameDataMgr.activityData.GetADTexName().Count > 0)//如果没有活动关闭加载且不为空
                {
                    advDelayId = BehaviourUtil.DelayCall(0.5f, () =>
                    {
                        ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.last_pass2_1, 1);
                        ALDAREX.FaceCenter.OpenAdvertisementFace();
                    });
                }
            }
        }
    }

    /// <summary>
    /// True when the player's level is at least the int_value of config entry 1097, a BCS activity
    /// exists, and the VIP allowance for it is above the times already used. For example, an
    /// allowance of 5 with 3 used gives true, and 5 with 5 gives false.
    /// </summary>
    private bool IsOpenBCSTipsEffect()
    {
        if (ALDAREX.GameDataMgr.playerData.Level < CfgMgr.Instance.GetAllConfigCfg(1097).int_value)
        {
            return false;
        }
        ActivityUnit baicaishenUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.BCS);
        if (baicaishenUnit != null)
        {
            // The worship record is used without a null check, so one must exist for the BCS
            // activity id.
            WorshipData tempData = ALDAREX.GameDataMgr.caiShenData.GetWorshipDataByActivityId((uint)baicaishenUnit.activityID);
            int timeCount = ALDAREX.GameDataMgr.caiShenData.GetCoutByVip((int)ALDAREX.GameDataMgr.playerData.VipLevel, baicaishenUnit.activityID);
            return timeCount > tempData.times;
        }
        return false;
    }

    //百财神开启提示特效
    void PlayBCSTips()
    {
        // Runs on open and every 30 s from ZUpdate. Each run adds new alpha and position tweens
        // that fade the tip in while moving it from y −230 to y −136 over 0.5 s.
        if (IsOpenBCSTipsEffect())
        {
            view.bcsTips_go.SetActive(true);
            spAlpha = view.bcsTips_go.AddComponent<TweenAlpha>();
            spAlpha.duration = 0.5f;
            spAlpha.from = 0;
            spAlpha.to = 1;
            spPosition = view.bcsTips_go.AddComponent<TweenPosition>();
            spPosition.duration = 0.5f;
            spPosition.from = new Vector3(-40, -230, 0);
            spPosition.to = new Vector3(-40, -136, 0);
            txtAlpha = view.bcsTips_txt.AddComponent<TweenAlpha>();
            txtAlpha.duration = 0.5f;
            txtAlpha.from = 0;
            txtAlpha.to = 1;
            // After 2.5 s the tip hides and the three tween components are destroyed. The lambda
            // reads the fields when it fires, so it destroys whatever tweens they hold at that
            // time. OnDestroy can stop it through bcsTipsDelayId.
            bcsTipsDelayId = BehaviourUtil.DelayCall(2.5f, () =>
            {
                view.bcsTips_go.SetActive(false);
                UnityEngine.Object.Destroy(spAlpha);
                UnityEngine.Object.Destroy(spPosition);
                UnityEngine.Object.Destroy(txtAlpha);
            });
        }
    }

    /// <summary>
    /// Ids of the tip's and the chat bubble's delayed hides, and the tweens that the tip's hide
    /// destroys.
    /// </summary>
    private uint bcsTipsDelayId, qiPaoDelayId;
    private TweenAlpha spAlpha;
    private TweenAlpha txtAlpha;
    private TweenPosition spPosition;

    /// <summary>
    /// Per-frame work while open. It replays the effect every 30 s, runs ShowAnimMgr's main-UI
    /// action, requests hidden activities every 300 s of Time.time, and once per second of server
    /// time updates each visible countdown and sends the timed requests.
    /// </summary>
    public void ZUpdate()
    {
        baicaisheneffecttime += Time.deltaTime;
        // Turning the effect object off and on restarts it. The counter goes back to exactly 0, so
        // a long frame that passes 30 s still gives one replay, not several.
        if (baicaisheneffecttime >= 30f)   //每30秒刷到一个新的效果
        {
            view.baicaishenBtnEffect_go.SetActive(false);
            view.baicaishenBtnEffect_go.SetActive(true);
            PlayBCSTips();
            baicaisheneffecttime = 0;
        }
        ALDAREX.ShowAnimMgr.MainUIAction();
        #region  SDK在活动结束后，请求活动列表更新活动界面
        // hideReqTime is shared with ManyTimesRequestServer, so a request from either place delays
        // the next one from the other by 300 s.
        if (Time.time - ALDAREX.GameDataMgr.activityData.hideReqTime > 300)
        {
            ALDAREX.GameDataMgr.activityData.hideReqTime = Time.time;
            ALDAREX.JSSDKMgr.ReqHttpHideActivity();
        }
        #endregion

        // One-second gate on server time. lastDownTimeKeeping is set to the current time, not
        // advanced by one second, so after a stall the block runs once rather than catching up.
        if (ZMG.TimeMgr.serverTime - lastDownTimeKeeping >= TXT_GRP_TIME)
        {
            lastDownTimeKeeping = ZMG.TimeMgr.serverTime;

            // Countdowns clamp at zero: with endTime 1000 and server time 1010 the label shows 0
            // rather than −10. Entry 7 of right_up_2 is the super-gift entry.
            if (uiFunDic[UIGroupType.right_up_2][7].IsOpening)  //超级礼包
            {
                view.superGift_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.activityData.superGiftData.endTime >= (int)ZMG.TimeMgr.serverTime
                    ? (ALDAREX.GameDataMgr.activityData.superGiftData.endTime - (int)ZMG.TimeMgr.serverTime) : 0);
            }

            // Entries 10 and 11 of right_up_2 are the lucky-draw and open-egg entries; their
            // labels count down the same way.
            if (uiFunDic[UIGroupType.right_up_2][10].IsOpening) //幸运寻宝时间 
            {
                view.luckyDraw_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.luckyDrawData.endtime >= (int)ZMG.TimeMgr.serverTime
                    ? (ALDAREX.GameDataMgr.luckyDrawData.endtime - (int)ZMG.TimeMgr.serverTime) : 0);
            }

            if (uiFunDic[UIGroupType.right_up_2][11].IsOpening) //开蛋按钮时间
            {
                view.Label_openEggTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.openEggData.EndTime >= (int)ZMG.TimeMgr.serverTime
                    ? (ALDAREX.GameDataMgr.openEggData.EndTime - (int)ZMG.TimeMgr.serverTime) : 0);
            }

            // 红包按钮
            if (ALDAREX.GameDataMgr.playerData.isQiangHongBao)
            {
                if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(57, false) && ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count > 0)
                {
                    // In review mode the button stays hidden even when envelopes can be grabbed,
                    // while the count object is still shown.
                    view.Button_redBags_go.SetActive(!VersionMgr.Instance.isReview);
                    for (int i = 0; i < ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count; i++)
                    {
                        // Envelopes sent more than 86400 s (one day) before the current server
                        // time are removed from the grab list before the count is shown.
                        if (ALDAREX.GameDataMgr.redEnvelopesData.canGrabList[i].sendTime + 86400 < (int)ZMG.TimeMgr.serverTime)
                        {
                            ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Remove(ALDAREX.GameDataMgr.redEnvelopesData.canGrabList[i]);
                        }
                    }
                    view.Obj_HongBaoShuLiang_go.SetActive(true);
                    // Counts above 99 show as "99+".
                    view.hongBaoShuLiang.text = ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count > 99 ? "99+" : ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count.ToString();
                }
                else
                {
                    view.Button_redBags_go.SetActive(false);
                    view.Obj_HongBaoShuLiang_go.gameObject.SetActive(false);
                }
            }
            else
            {
                view.Button_redBags_go.SetActive(false);
                view.Obj_HongBaoShuLiang_go.gameObject.SetActive(false);
            }
            // 限时返利剩余
            if (uiFunDic[UIGroupType.right_up_2][19].IsOpening)
            {
                LimitTimePreData _limitTimePreData = ALDAREX.GameDataMgr.limitTimePreData;
                view.LimitTimePre_txt.text = JSUtil.FormatStrTime(_limitTimePreData.endTime >= (int)ZMG.TimeMgr.serverTime ? (_limitTimePreData.endTime - (int)ZMG.TimeMgr.serverTime) : 0);
                // Once the offer has ended, EV_HUODONGGUANLI_UPDATA is dispatched, and this
                // mediator handles it with RegisterSystemOpenEvent. That refresh sets entry 19's
                // IsOpening false once server time is past endTime, which stops the dispatch on
                // the next tick. An endTime of 0 skips the dispatch.
                if (_limitTimePreData.endTime != 0 && ZMG.TimeMgr.serverTime > _limitTimePreData.endTime)
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
                }
            }

            //等级直购
            if (uiFunDic[UIGroupType.right_up_2][22].IsOpening)
            {
                // Entry 22's countdown is computed in server-time units, then limitLvBuyingData
                // updates its own time state.
                view.DeTime_txt.text = JSUtil.FormatStrTime((ALDAREX.GameDataMgr.limitLvBuyingData.endTime >= ZMG.TimeMgr.serverTime) ? (int)(ALDAREX.GameDataMgr.limitLvBuyingData.endTime - ZMG.TimeMgr.serverTime) : 0);
                ALDAREX.GameDataMgr.limitLvBuyingData.UpdateTime();

                // A fresh remaining time is requested once 307 s of server time have passed since
                // lastReqTime; how lastReqTime moves is up to limitLvBuyingData and the reply.
                if ((ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.limitLvBuyingData.lastReqTime) >= 307)
                {
                    MsgLimitLvGift.Instance.ReqDownTime(ALDAREX.GameDataMgr.limitLvBuyingData.openingID, ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
                }
            }

            //全民福利单对活动
            if (uiFunDic[UIGroupType.right_up_2][25].IsOpening)
            {
                // Entry 25's countdown label reads the national activity's end time.
                view.NationalDeTime_txt.text = JSUtil.FormatStrTime((ALDAREX.GameDataMgr.nationalData.activityEndTime >= ZMG.TimeMgr.serverTime) ? (int)(ALDAREX.GameDataMgr.nationalData.activityEndTime - ZMG.TimeMgr.serverTime) : 0);
            }

            // While function 117 is open, pet adventure info is requested again once 127 s of
            // server time have passed since its lastReqTime.
            if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(117)) // 冒险列表中领取进度
            {
                if (ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.petAdventureData.lastReqTime >= 127)
                {
                    MsgPetAdventure.Instance.ReqPetAdvInfo();
                }
            }

            //跨服boss
            if (uiFunDic[UIGroupType.right_up_1][8].IsOpening)
            {
                if (ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.Ready)
                {
                    view.crossbossTime_txt.text = JSUtil.FormatStrTime_Minutes((int)ALDAREX.GameDataMgr.crossBossData.ActivityLeftTime);
                }
                else if (ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.ReadyOK ||
                         ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.Battle)
                {
                    view.crossbossTime_txt.text = JSUtil.FormatUIString(200203);
                }
                else
                {
                    view.crossbossTime_txt.text = JSUtil.FormatUIString(348);
                }
            }

            //合服活动
            if (uiFunDic[UIGroupType.right_up_2][28].IsOpening)
            {
                view.MergeServerTime_txt.text = JSUtil.FormatStrTime((ALDAREX.GameDataMgr.grabInServerBackData.activityEndTime >= ZMG.TimeMgr.serverTime) ? (int)(ALDAREX.GameDataMgr.grabInServerBackData.activityEndTime - ZMG.TimeMgr.serverTime) : 0);
            }

            // 限时特惠剩余
            if (uiFunDic[UIGroupType.right_up_2][29].IsOpening)
            {
                LevelSpecialData _levelSpecialData = ALDAREX.GameDataMgr.levelSpecialData;
                view.LevelSpecialTimePre_txt.text = JSUtil.FormatStrTime(_levelSpecialData.endTime >= (int)ZMG.TimeMgr.serverTime ? (_levelSpecialData.endTime - (int)ZMG.TimeMgr.serverTime) : 0);
                if (_levelSpecialData.endTime != 0 && ZMG.TimeMgr.serverTime > _levelSpecialData.endTime)
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
                }
            }

            // 主界面请求一次
            if (uiFunDic[UIGroupType.right_up_2][31].IsOpening && ReqOne)
            {
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.ChallengeGift))
                {
                    MsgActivity.Instance.ReqEnjoyAndChallengeInfo(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ChallengeGift));
                }
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.CumulativeLogin))
                {
                    MsgActivity.Instance.ReqReceiveCumulativeLogin((int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CumulativeLogin));
                }
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.EveryDayRecharge))
                {
                    MsgActivity.Instance.ReqEveryDarrecharge(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.EveryDayRecharge));
                }
            }
            // 签到按钮红点
            if (uiFunDic[UIGroupType.right_up_2][32].IsOpening && ReqOne)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_CanReceive, true);
            }

            if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(131) && ReqOne)
            {
                ALDAREX.GameDataMgr.haremData.OnInitBeauty();
                MsgHarem.Instance.ReqBeautyInfo();
            }

            if (uiFunDic[UIGroupType.right_up_1][5].IsOpening && ReqOne)
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NF_FirstRecharge, true);
            }

            if (ReqOne)
            {
                MsgArmsCourt.Instance.ReqArmsBookInfo();
            }
            // Cleared after the first tick whether or not any gated entry was open. An entry that
            // opens later does not get these one-time requests until OnDestroy sets ReqOne back to
            // true.
            ReqOne = false;
            //挖宝倒计时
            if (uiFunDic[UIGroupType.right_up_2][33].IsOpening)
            {
                view.DigDeTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.digTreasureData.activityEndTime >= ZMG.TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.digTreasureData.activityEndTime - ZMG.TimeMgr.serverTime) : 0);
            }

            //新服开荒倒计时
            if (uiFunDic[UIGroupType.right_up_2][34].IsOpening)
            {
                view.NewServerRankDeTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.newServerRankData.activityEndTime >= ZMG.TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.newServerRankData.activityEndTime - ZMG.TimeMgr.serverTime) : 0);
            }
            //充值商城活动倒计时
            if (uiFunDic[UIGroupType.right_up_2][35].IsOpening)
            {
                view.ChargeMallDeTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.chargeMallData.activityEndTime >= ZMG.TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.chargeMallData.activityEndTime - ZMG.TimeMgr.serverTime) : 0);
            }

            // Entry 12 of right_up_1 counts down the newest boss unit. When its endTime has
            // passed, the entry is marked closed and that unit is removed. The button is not laid
            // out again here; its IsOpening is recomputed on the next RefreshUIGrounpShow.
            if (uiFunDic[UIGroupType.right_up_1][12].IsOpening)
            {
                if ((int)(ALDAREX.GameDataMgr.haremData.RetrunNewBossUnit().endTime - ZMG.TimeMgr.serverTime) > 0)
                {
                    view.haremBeautyTime_txt.text = JSUtil.FormatStrTime((int)(ALDAREX.GameDataMgr.haremData.RetrunNewBossUnit().endTime - ZMG.TimeMgr.serverTime));
                }
                else
                {
                    uiFunDic[UIGroupType.right_up_1][12].IsOpening = false;
                    ALDAREX.GameDataMgr.haremData.RemoveBoss(ALDAREX.GameDataMgr.haremData.RetrunNewBossUnit());
                }
            }
        }
    }

    /// <summary>
    /// Debug key shortcuts. Holding O and pressing A or B adds open functions or activities and
    /// refreshes the buttons. K, J and L send batches of GM command strings, spaced one second
    /// apart with DelayCall.
    /// </summary>
    void GMOnTest()
    {
        if (Input.GetKey(KeyCode.O))
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                ALDAREX.GameDataMgr.mainUIFunctionData.AddOpenFunction();
                RegisterSystemOpenEvent();
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                ALDAREX.GameDataMgr.mainUIFunctionData.AddOpenActive();
                RegisterSystemOpenEvent();
            }
            if (Input.GetKeyDown(KeyCode.K))
            {
                MsgMisc.Instance.ReqGM("801_lv_100");
                BehaviourUtil.DelayCall(1, () =>
                {
                    MsgMisc.Instance.ReqGM("809_items");
                });
            }
            if (Input.GetKeyDown(KeyCode.J))
            {
                //公会碎片
                MsgMisc.Instance.ReqGM("803_3065011_7");
                BehaviourUtil.DelayCall(1, () =>
                {
                    MsgMisc.Instance.ReqGM("803_3065012_7");
                });
                BehaviourUtil.DelayCall(2, () =>
                {
                    MsgMisc.Instance.ReqGM("803_3065013_7");
                });
                BehaviourUtil.DelayCall(3, () =>
                {
                    MsgMisc.Instance.ReqGM("803_3065014_7");
                });
                BehaviourUtil.DelayCall(4, () =>
                {
                    //绿色碎片
                    MsgMisc.Instance.ReqGM("803_1300018_100");
                });
                BehaviourUtil.DelayCall(5, () =>
                {
                    //卡碎片
                    MsgMisc.Instance.ReqGM("803_1300016_100");
                });
            }
            if (Input.GetKeyDown(KeyCode.L))
            {
                //碎片精铁白铁
                MsgMisc.Instance.ReqGM("803_1110004_1000000");
                BehaviourUtil.DelayCall(1, () =>
                {
                    MsgMisc.Instance.ReqGM("803_1140004_1000000");
                });
                BehaviourUtil.DelayCall(2, () =>
                {
                    MsgMisc.Instance.ReqGM("803_2031000_1000000");
                });
            }

        }
    }

    /// <summary>
    /// Undoes OnOpen. It stops the per-frame update and listeners, stops the pending advertisement
    /// open and icon slide-back, hides hero models and bubbles, and folds any drop-down left open
    /// so the next open starts folded.
    /// </summary>
    public override void OnClose()
    {
        lastDownTimeKeeping = 0.0d;
        // Without this, ZUpdate would keep writing labels on the closed view.
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("GRABINTERSERVICE_15110", UnionQiPao);
        ZEventCenter.RemoveEventListener("EV_WEIDU_UPDATA", weiDuYouJianUpData);
        ZEventCenter.RemoveEventListener(MAIN_BUBBLE_TIP, OpenBubbleTip);
        ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", RegisterSystemOpenEvent);
        ZEventCenter.RemoveEventListener("PLYAER_UP_LEVEL", RegisterSystemOpenEvent);
        ZEventCenter.RemoveEventListener("EV_VIP_BUY_REWARD_BAG", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("EV_VIP_FIRST_RECHARGE_REWARDS", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("EV_VIP_UPDARA", vipUpData);
        ZEventCenter.RemoveEventListener("EV_SHAKE_13801", ResShakeData);
        ZEventCenter.RemoveEventListener("EV_JIJIANGKAIFANG_UPDATA", jiJiangKaiFangUpData);
        ZEventCenter.RemoveEventListener("EV_14002", hongBaoTuiSong);
        ZEventCenter.RemoveEventListener("EV_LIAOTIAN_QIPAO", setQiPao);
        ZEventCenter.RemoveEventListener("EV_SHILI_CHENGYUAN", shiLiHongbaoRedHint);
        ZEventCenter.RemoveEventListener("EV_PETADVINFOOK", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("EV_VIP_UPDATE_GIFT", GiftActive);
        ZEventCenter.RemoveEventListener("EV_CROSSBOSSPVPNF", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("EV_SHILI_CHENGYUAN", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("EV_CSPUSHCBACTIVITYOVER", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("HAREM_MAINICONACTIVATION", RefreshUIGrounpZevent);
        ZEventCenter.RemoveEventListener("ACTIVITY_NEWFIRSTRECHARGE", RefreshUIGrounpZevent);

        // Both delayed calls would otherwise fire after closing: one opens the advertisement face,
        // the other refreshes the upcoming-function icon.
        BehaviourUtil.StopCoroutine(delayid);
        BehaviourUtil.StopCoroutine(advDelayId);

        ALDAREX.ShowAnimMgr.HideHeroModelInfo();
        CloseBubbleTip();

        // A drop-down counts as open only at alpha 1. It is folded by setting alpha and scale to
        // zero directly and rewinding its tweens, so no closing animation plays. A panel caught
        // mid-tween at another alpha is left as it is.
        if (view.Sprite_train_sp.alpha == 1)
        {
            view.Button_zhedang_go.gameObject.SetActive(false);
            view.Sprite_train_sp.alpha = 0;
            view.Sprite_train_sp.transform.localScale = Vector3.zero;
            for (int i = 0; i < tweenTrainArr.Length; i++)
            {
                tweenTrainArr[i].ResetToBeginning();
            }
        }

        if (view.Sprite_more_sp.alpha == 1)
        {
            view.Button_zhedang_go.gameObject.SetActive(false);
            view.Sprite_more_sp.alpha = 0;
            view.Sprite_more_sp.transform.localScale = Vector3.zero;
            // Puts back the More button's folded icon, which OnClickMoreBtn swaps when it expands.
            view.Button_more_go.GetComponent<UISprite>().spriteName = "功能图标-更多";
            for (int i = 0; i < tweenMoreArr.Length; i++)
            {
                tweenMoreArr[i].ResetToBeginning();
            }
        }

        if (view.Sprite_MergeServer_sp.alpha == 1)
        {
            view.Button_zhedang_go.gameObject.SetActive(false);
            view.Sprite_MergeServer_sp.alpha = 0;
            view.Sprite_MergeServer_sp.transform.localScale = Vector3.zero;
            for (int i = 0; i < tweenMergeServerArr.Length; i++)
            {
                tweenMergeServerArr[i].ResetToBeginning();
            }
        }


        // Destroying the shift tweens mid-flight leaves the moved icons where they had reached.
        for (int i = 0; i < tweenMoveList.Count; i++)
        {
            UnityEngine.Object.Destroy(tweenMoveList[i]);
        }
        tweenMoveList.Clear();

        // Dropping the cached unit means the next unlock step will not mark that entry open. The
        // next RefreshUIGrounpShow computes IsOpening from data instead.
        if (cacheFunctionUt != null)
        {
            cacheFunctionUt = null;
        }
        if (funtionOpenTip != null)
        {
            funtionOpenTip.Clear();
        }

        // The small chat face that RefreshUIGrounpShow opens is closed with the panel.
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    /// <summary>
    /// Final release. It removes the listener OnClose leaves in place, destroys bubble tips,
    /// empties the groups, releases the shake box and cached tweeners, stops every delayed call
    /// still held by id, destroys the unlock tip, and resets ReqOne so a new instance repeats the
    /// one-time requests.
    /// </summary>
    public override void OnDestroy()
    {
        ALDAREX.FaceCenter.CloseChatSmallFace();
        ZEventCenter.RemoveEventListener("EV_VIP_UPDATE_TIME", RefreshGiftTime);
        ALDAREX.ShowAnimMgr.Clear();
        DestroyBubbleTip();
        // Lists are cleared in place before the dictionary. faceGotoData.mianFaceRight2, which
        // RefreshUIFunGrouping fills from these entries, is cleared as well.
        foreach (var item in uiFunDic)
        {
            item.Value.Clear();
        }
        uiFunDic.Clear();
        listGO.Clear();
        ALDAREX.GameDataMgr.faceGotoData.mianFaceRight2.Clear();

        if (shakeBox != null)
        {
            shakeBox.OnDestroy();
            shakeBox = null;
        }
        // Setting these to null makes the next drop-down click read its tweeners again from the
        // sprite.
        if (tweenMoreArr != null)
        {
            tweenMoreArr = null;
        }
        if (tweenTrainArr != null)
        {
            tweenTrainArr = null;
        }
        if (tweenMergeServerArr != null)
        {
            tweenMergeServerArr = null;
        }

        // Stops the tip's and the bubble's hiding and the delayed first request in case they have
        // not fired yet.
        BehaviourUtil.StopCoroutine(bcsTipsDelayId);
        BehaviourUtil.StopCoroutine(qiPaoDelayId);
        for (int i = 0; i < delayIdList_init.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIdList_init[i]);
        }
        delayIdList_init.Clear();

        if (funtionOpenTip != null)
        {
            funtionOpenTip.OnDestroy();
            funtionOpenTip = null;
        }
        // Reset so that a later instance can start an unlock chain.
        isFunctionTipOpening = false;

        soulBoxTip = null;

        // Set back so that the first one-second tick of a new instance sends the one-time requests
        // again.
        ReqOne = true;
        // Resets data set up during this panel's life: hallMapData's config from
        // RegisterNotifyEvent, and cross-boss and GVE state from InitData.
        ALDAREX.GameDataMgr.hallMapData.ResetCfgData();
        ALDAREX.GameDataMgr.crossBossData.Reset();
        ALDAREX.GameDataMgr.gveData.OnDestroy();

    }

    /// <summary>
    /// Adds a UIAnchor to each screen-area container, attached to the left or right side with a
    /// pixel offset from the given parent. The More and Train drop-down sprites use the overlay
    /// panel as that parent instead of the root.
    /// </summary>
    private void InitUIAnchor()
    {
        JSUtil.AddUIAnchorByPixel(view.Obj_left_go, UIAnchor.Side.Left, new Vector2(95, 210), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Obj_left_down_go, UIAnchor.Side.Left, new Vector2(91, -444.7f), go, -1);
        JSUtil.AddUIAnchorByPixel(view.Obj_right_go, UIAnchor.Side.Left, new Vector2(90, -280), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Sprite_more_sp.gameObject, UIAnchor.Side.Left, new Vector2(160, -18), view.Panel_zhedang_pn.gameObject, 0);
        JSUtil.AddUIAnchorByPixel(view.Sprite_train_sp.gameObject, UIAnchor.Side.Left, new Vector2(756, -367), view.Panel_zhedang_pn.gameObject, 0);
        JSUtil.AddUIAnchorByPixel(view.jiJiangKaiFang_sp.gameObject, UIAnchor.Side.Right, new Vector2(-100, -120), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Obj_right_down_go, UIAnchor.Side.Right, new Vector2(-419, -451), go, -1);
        JSUtil.AddUIAnchorByPixel(view.Obj_right_top1_go, UIAnchor.Side.Right, new Vector2(-698, 384.5f), go, 1);
        JSUtil.AddUIAnchorByPixel(view.Obj_right_top2_go, UIAnchor.Side.Right, new Vector2(-80, 246.5f), go, 1);
    }

    /// <summary>
    /// Builds five button groups plus the merge-server sub-group. Each UISysFuncData pairs a slot
    /// index, a button and its entrance type. Activity buttons also carry up to two activity types,
    /// which isShowInMainFace checks.
    /// </summary>
    private void InitUIGroupingData()
    {
        uiFunDic = new Dictionary<UIGroupType, List<UISysFuncData>>();

        List<UISysFuncData> rightUp1List = new List<UISysFuncData>();
        rightUp1List.Add(new UISysFuncData(0, view.Button_store_go, FunctionEntranceType.FET_Shop));
        rightUp1List.Add(new UISysFuncData(1, view.Button_sign_go, FunctionEntranceType.FET_Sign));
        rightUp1List.Add(new UISysFuncData(2, view.Button_action_go, FunctionEntranceType.FET_Active));
        rightUp1List.Add(new UISysFuncData(3, view.Button_vipPackage_go, FunctionEntranceType.FET_VipPackage));
        rightUp1List.Add(new UISysFuncData(4, view.Button_recharge_go, FunctionEntranceType.FET_Recharge));
        rightUp1List.Add(new UISysFuncData(5, view.Button_firstRecharge_go, FunctionEntranceType.FET_FirstRecharge));
        rightUp1List.Add(new UISysFuncData(6, view.Button_petadv_go, FunctionEntranceType.FET_PetAdvtrue));
        rightUp1List.Add(new UISysFuncData(7, view.Button_luxurycanary_go, FunctionEntranceType.FET_Luxurycanary));
        rightUp1List.Add(new UISysFuncData(8, view.Button_crossboss_go, FunctionEntranceType.FET_CrossBoss));
        rightUp1List.Add(new UISysFuncData(9, view.Button_dailyGift_go, FunctionEntranceType.FET_DailyGift));
        rightUp1List.Add(new UISysFuncData(10, view.Button_oppoCommUnity_go, FunctionEntranceType.FET_OPPOCommUnity));
        rightUp1List.Add(new UISysFuncData(11, view.Button_oppoEveryDaySign_go, FunctionEntranceType.FET_OppoEveryDaySign));
        rightUp1List.Add(new UISysFuncData(12, view.Button_haremBeauty_go, FunctionEntranceType.FET_HaremBeauty));
        // The right_up_1 positions 0 to 12 are read by number in RefreshUIGrounpShow and ZUpdate.
        uiFunDic.Add(UIGroupType.right_up_1, rightUp1List);

        List<UISysFuncData> rightUp2List = new List<UISysFuncData>();
        rightUp2List.Add(new UISysFuncData(0, view.Button_damaoxian_go, FunctionEntranceType.FET_Damaoxian, ActitityType.SGDMX));
        rightUp2List.Add(new UISysFuncData(1, view.Button_baicaishen_go, FunctionEntranceType.FET_Baicaishen, ActitityType.BCS));
        rightUp2List.Add(new UISysFuncData(2, view.Button_xianShiBaoXiang_go, FunctionEntranceType.FET_Xianshibaoxiang, ActitityType.XSBX_NEW, ActitityType.XSBX_OLD));
        rightUp2List.Add(new UISysFuncData(3, view.Button_zhanLiBiPin_go, FunctionEntranceType.FET_Zhanlibipin, ActitityType.ZLBP));
        rightUp2List.Add(new UISysFuncData(4, view.Button_jiaNianHua_go, FunctionEntranceType.FET_Jianianhua, ActitityType.JNH));
        // The half-month entry is built with ActitityType.JNH, but RefreshUIGrounpShow decides its
        // visibility from DynaActityIdType.BYQD instead.
        rightUp2List.Add(new UISysFuncData(5, view.Button_banyueqingdian_go, FunctionEntranceType.FET_Banyueqingdian, ActitityType.JNH));
        rightUp2List.Add(new UISysFuncData(6, view.Button_growthFund_go, FunctionEntranceType.FET_Chengzhangjijin, ActitityType.CZJJ));
        rightUp2List.Add(new UISysFuncData(7, view.Button_superGift_go, FunctionEntranceType.FET_Chaojilibao, ActitityType.CJLB));
        rightUp2List.Add(new UISysFuncData(8, view.Button_tuijianzhenrong_go, FunctionEntranceType.FET_Tuijianzhenrong));
        rightUp2List.Add(new UISysFuncData(9, view.Button_xiaofeipaihang_go, FunctionEntranceType.FET_Xiaofenpaihang, ActitityType.XFPH));
        rightUp2List.Add(new UISysFuncData(10, view.Button_luckyDraw_go, FunctionEntranceType.FET_Xingyunxunbao, ActitityType.LuckyDraw));
        rightUp2List.Add(new UISysFuncData(11, view.Button_openEgg_go, FunctionEntranceType.FET_OpenEgg, ActitityType.OpenEgg));
        rightUp2List.Add(new UISysFuncData(12, view.Button_KingInvestment_go, FunctionEntranceType.FET_Wangzhetouzi, ActitityType.KingInvestment));
        rightUp2List.Add(new UISysFuncData(13, view.Button_RaidersTurntable_go, FunctionEntranceType.FET_Duobaozhuanpan, ActitityType.RaidersTurntable));
        rightUp2List.Add(new UISysFuncData(14, view.Button_DoubleRechange_go, FunctionEntranceType.FET_Doublerechage, ActitityType.DoubleRecharge));
        rightUp2List.Add(new UISysFuncData(15, view.Button_DeluxeSign_go, FunctionEntranceType.FET_DeluxeSign, ActitityType.HHQD));
        rightUp2List.Add(new UISysFuncData(16, view.Button_SmallRechange_go, FunctionEntranceType.FET_SmallRechange, ActitityType.XECZ));
        rightUp2List.Add(new UISysFuncData(17, view.Button_HolidayActivity_go, FunctionEntranceType.FET_HolidayActivity, ActitityType.HolidayActivity));
        rightUp2List.Add(new UISysFuncData(18, view.Button_MoneyTree_go, FunctionEntranceType.FET_MoneyTree, ActitityType.Moneytree));
        rightUp2List.Add(new UISysFuncData(19, view.Button_LimitTimePre_go, FunctionEntranceType.FET_LimitTimePre, ActitityType.LimitTimePre));
        rightUp2List.Add(new UISysFuncData(20, view.Button_IntegralDraw_go, FunctionEntranceType.FET_IntegralDraw, ActitityType.IntegralCircleDraw));
        rightUp2List.Add(new UISysFuncData(21, view.Button_SecretTreasure_go, FunctionEntranceType.FET_SecretTreasure, ActitityType.SecretTreasure, ActitityType.SecretTreasureCross));
        rightUp2List.Add(new UISysFuncData(22, view.Button_LimitLvBuying_go, FunctionEntranceType.FET_LimitLvBuying, ActitityType.LimitLvBuying));
        rightUp2List.Add(new UISysFuncData(23, view.Button_GoldX5_go, FunctionEntranceType.FET_GoldX5, ActitityType.GoldX5));
        rightUp2List.Add(new UISysFuncData(24, view.Button_GodWillTreasures_go, FunctionEntranceType.FET_GodWillTreasure, ActitityType.GodWillTreasure_new, ActitityType.GodWillTreasure_old));
        rightUp2List.Add(new UISysFuncData(25, view.Button_National_go, FunctionEntranceType.FET_National, ActitityType.National));
        rightUp2List.Add(new UISysFuncData(26, view.Button_RechargeRank_go, FunctionEntranceType.FET_RechargeRank, ActitityType.RechargeRank));
        rightUp2List.Add(new UISysFuncData(27, view.Button_ConsumptionRank_go, FunctionEntranceType.FET_ConsumptionRank, ActitityType.ConsumptionRank));
        rightUp2List.Add(new UISysFuncData(28, view.Button_MergeServerActivity_go, FunctionEntranceType.FET_MergeServerActivity, ActitityType.MergeServerActivity));
        rightUp2List.Add(new UISysFuncData(29, view.Button_LevelSpecial_go, FunctionEntranceType.FET_LevelSpecial, ActitityType.LevelSperical));
        rightUp2List.Add(new UISysFuncData(30, view.Button_NewHolidayPack_go, FunctionEntranceType.FET_NewHolidayPack, ActitityType.NewHolidayPack));
        rightUp2List.Add(new UISysFuncData(31, view.Button_ReturnGifts_go, FunctionEntranceType.FET_Returnifts, ActitityType.ReturnGifts));
        rightUp2List.Add(new UISysFuncData(32, view.Button_CheckInGiftGiving_go, FunctionEntranceType.FET_CheckInGift, ActitityType.CheckInGiftGiving));
        rightUp2List.Add(new UISysFuncData(33, view.Button_DigTreasure_go, FunctionEntranceType.FET_DigTreasure, ActitityType.DigTreasure));
        rightUp2List.Add(new UISysFuncData(34, view.Button_NewServerRank_go, FunctionEntranceType.FET_NewServerRank, ActitityType.NewServerRank));
        rightUp2List.Add(new UISysFuncData(35, view.Button_ChargeMall_go, FunctionEntranceType.FET_ChargeMall, ActitityType.ChargeMall));
        rightUp2List.Add(new UISysFuncData(36, view.Button_GiveAwaySSS_go, FunctionEntranceType.FET_GiveAwaySSS, ActitityType.GiveAwaySSS));
        rightUp2List.Add(new UISysFuncData(37, view.Button_WushengTreasure_go, FunctionEntranceType.FET_WushengTreasure, ActitityType.WuShengTreasure));
        rightUp2List.Add(new UISysFuncData(38, view.Button_StarQuest_go, FunctionEntranceType.FET_StarQuest, ActitityType.StarQuest));


        // Activity buttons get starting x offsets 140 px apart, going left: entry 0 at x 0, entry
        // 3 at x −420.
        for (int i = 0; i < rightUp2List.Count; i++)
        {
            rightUp2List[i].SetInitPosition(new Vector3(-140 * i, 0, 0));
        }
        uiFunDic.Add(UIGroupType.right_up_2, rightUp2List);

        // Merge-server sub-buttons. RefreshRightUp2LvBtn shows them inside their drop-down, while
        // GetGroupType and GetFunctionObject search this group like the others.
        List<UISysFuncData> hefuList = new List<UISysFuncData>();
        hefuList.Add(new UISysFuncData(0, view.Button_GrabInServerBack_go, FunctionEntranceType.FET_GrabInServerBack, ActitityType.GrabInServerBack));
        hefuList.Add(new UISysFuncData(1, view.Button_GrabInServerShopping_go, FunctionEntranceType.FET_GrabInServerShopping, ActitityType.GrabInServerShopping));
        hefuList.Add(new UISysFuncData(2, view.Button_GrabInServerArea_go, FunctionEntranceType.FET_GrabInServerArea, ActitityType.GrabInServerArea));
        uiFunDic.Add(UIGroupType.right_down_hefu, hefuList);


        List<UISysFuncData> rightDownList = new List<UISysFuncData>();
        rightDownList.Add(new UISysFuncData(0, view.Button_level_go, FunctionEntranceType.FET_Check));
        rightDownList.Add(new UISysFuncData(1, view.Button_challenge_go, FunctionEntranceType.FET_Tiaozhan));
        rightDownList.Add(new UISysFuncData(2, view.Button_pvp_go, FunctionEntranceType.FET_Pvp));
        uiFunDic.Add(UIGroupType.right_down, rightDownList);

        List<UISysFuncData> leftUpList = new List<UISysFuncData>();
        leftUpList.Add(new UISysFuncData(0, view.Button_task_go, FunctionEntranceType.FET_Task));
        leftUpList.Add(new UISysFuncData(1, view.Button_email_go, FunctionEntranceType.FET_Email));
        leftUpList.Add(new UISysFuncData(2, view.Button_more_go, FunctionEntranceType.FET_More));
        uiFunDic.Add(UIGroupType.left_up, leftUpList);

        List<UISysFuncData> leftDownList = new List<UISysFuncData>();
        leftDownList.Add(new UISysFuncData(0, view.Button_recruit_go, FunctionEntranceType.FET_Jiuguan));
        leftDownList.Add(new UISysFuncData(1, view.Button_team_go, FunctionEntranceType.FET_Team));
        leftDownList.Add(new UISysFuncData(2, view.Button_hero_go, FunctionEntranceType.FET_Hero));
        leftDownList.Add(new UISysFuncData(3, view.Button_bag_go, FunctionEntranceType.FET_Bag));
        leftDownList.Add(new UISysFuncData(4, view.Button_train_go, FunctionEntranceType.FET_Train));
        leftDownList.Add(new UISysFuncData(5, view.Button_union_go, FunctionEntranceType.FET_Shili));
        leftDownList.Add(new UISysFuncData(6, view.Button_dustbin_go, FunctionEntranceType.FET_Huishou));
        // The sweep entry reuses slot index 6, the same as the entry before it, while it sits at
        // list position 7. RefreshUIGrounpShow sets it through position 7, and in
        // RefreshUIFunGrouping its scan of earlier entries stops at the entry that shares its
        // index.
        leftDownList.Add(new UISysFuncData(6, view.Button_sweep_go, FunctionEntranceType.FET_Sweep));
        uiFunDic.Add(UIGroupType.left_down, leftDownList);
    }

    /// <summary>
    /// Every right_up_2 activity button gets the shared click handling from AddPublicClick. In
    /// OnInit this runs after RegisterButtonEvent has set their own handlers.
    /// </summary>
    private void InitUIGroupingNewTips()
    {
        List<UISysFuncData> rightUpList = uiFunDic[UIGroupType.right_up_2];
        for (int i = 0; i < rightUpList.Count; i++)
        {
            rightUpList[i].AddPublicClick();
        }
    }


    /// <summary>
    /// Recomputes IsOpening for each group from current data and lays each group out with
    /// RefreshUIFunGrouping. OnInit calls it, RegisterSystemOpenEvent calls it on each open and
    /// unlock, and RefreshUIGrounpZevent calls it on several data events.
    /// </summary>
    private void RefreshUIGrounpShow()
    {
        // 设定几个默认关闭界面
        view.Button_redBags_go.SetActive(false);
        view.Button_chat_go.SetActive(false);
        // Each refresh hides the envelope and chat buttons and opens the small chat face for the
        // main UI again.
        ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.MainUI, false, -1);
        view.actionNewTips_go.SetActive(ALDAREX.GameDataMgr.activityData.isActivityHaveNewtips());

        // A −1 in hideActivityType hides the VIP, recharge and direct-gift entries of right_up_1;
        // without it they follow the rules below.
        bool ishideActivityType = ALDAREX.GameDataMgr.activityData.hideActivityType.Contains(-1);  //是否隐藏，默认全部显示

        #region  1号类型排序

        uiFunDic[UIGroupType.right_up_1][0].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(21);
        uiFunDic[UIGroupType.right_up_1][1].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.right_up_1][2].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);//活动
        uiFunDic[UIGroupType.right_up_1][3].IsOpening = ishideActivityType ? false : true; //VIP特权
        uiFunDic[UIGroupType.right_up_1][4].IsOpening = ishideActivityType ? false : true;
        // The first-recharge entry needs the new first-recharge activity to exist and its
        // isFinished to be 0.
        uiFunDic[UIGroupType.right_up_1][5].IsOpening = ALDAREX.GameDataMgr.newFirstRechargeData.isFinished == 0 && ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewFirstRecharge);  //新首充翻牌按钮
        // The pet adventure entry needs function 117 and at least one scene that
        // isHaveBattleOKScene reports.
        uiFunDic[UIGroupType.right_up_1][6].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(117) && ALDAREX.GameDataMgr.petAdventureData.isHaveBattleOKScene();//宠物冒险 --无活动
        uiFunDic[UIGroupType.right_up_1][7].IsOpening = isHideluxurycanary; // 豪华黄钻
        // The cross-server entry needs review mode off, function 120 open and an activity state of
        // Ready, ReadyOK or Battle; ZUpdate formats its label for the same states.
        uiFunDic[UIGroupType.right_up_1][8].IsOpening = !VersionMgr.Instance.isReview && ALDAREX.GameDataMgr.functionData.IsOpenFunction(120, false) &&
            (ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.Ready ||
            ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.ReadyOK ||
            ALDAREX.GameDataMgr.crossBossData.ActivityState == CrossBossType.Battle);  // 跨服BOSS
        uiFunDic[UIGroupType.right_up_1][9].IsOpening = ishideActivityType? false : ALDAREX.GameDataMgr.vipData.isDailyGift; // 直购礼包
        uiFunDic[UIGroupType.right_up_1][10].IsOpening = isHideOPPOCommUnity; //OPPO社区
        uiFunDic[UIGroupType.right_up_1][11].IsOpening = ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen();
        // The beauty-boss entry needs functions 131 and 110, a newest boss unit, and review mode
        // off.
        uiFunDic[UIGroupType.right_up_1][12].IsOpening = ALDAREX.GameDataMgr.functionData.IsOpenFunction(131, false) && ALDAREX.GameDataMgr.functionData.IsOpenFunction(110, false) && ALDAREX.GameDataMgr.haremData.RetrunNewBossUnit() != null && !VersionMgr.Instance.isReview;

        RefreshUIFunGrouping(UIGroupType.right_up_1);
        #endregion

        #region  2号类型排序

        // Most activity buttons show when isShowInMainFace is true for their activity types. The
        // cases below add conditions: a purchase still allowed with server time not past endTime,
        // the offer being open, review mode off, or at least 10000 credit gold.
        for (int i = 0; i < uiFunDic[UIGroupType.right_up_2].Count; i++)
        {
            FunctionEntranceType ft = uiFunDic[UIGroupType.right_up_2][i].funcitonType;
            switch (ft)
            {
                // The recommended-team entry is always hidden by this refresh.
                case FunctionEntranceType.FET_Tuijianzhenrong:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = false;
                    break;
                case FunctionEntranceType.FET_Jianianhua:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((int)ActitityType.JNH);
                    break;
                case FunctionEntranceType.FET_Banyueqingdian:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((int)DynaActityIdType.BYQD);
                    break;
                case FunctionEntranceType.FET_GrabInServerShopping:  //新服抢购
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType,
                    (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;
                case FunctionEntranceType.FET_LimitTimePre://限时优惠
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2) &&
                    ALDAREX.GameDataMgr.limitTimePreData.JudgeCanBuy() && ZMG.TimeMgr.serverTime <= ALDAREX.GameDataMgr.limitTimePreData.endTime;
                    break;

                case FunctionEntranceType.FET_LimitLvBuying: //限时抢购
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2)
                        && ALDAREX.GameDataMgr.limitLvBuyingData.isOpenActivity();

                    // The level label is filled only when the entry opens, from the current
                    // offer's configured level.
                    if (uiFunDic[UIGroupType.right_up_2][i].IsOpening)
                    {
                        view.LV_txt.text = ALDAREX.GameDataMgr.limitLvBuyingData.Cfg.level.ToString();
                    }
                    break;

                case FunctionEntranceType.FET_GoldX5:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2)
                        && ALDAREX.GameDataMgr.goldX5Data.isOpenActivity();
                    break;

                case FunctionEntranceType.FET_National: //全民福利
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;

                case FunctionEntranceType.FET_MergeServerActivity: //合服庆典
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;

                case FunctionEntranceType.FET_SecretTreasure:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = VersionMgr.Instance.isReview ? false :
                        ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType
                        , (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;

                case FunctionEntranceType.FET_LevelSpecial://限时特惠
                    LevelSpecialData _levelSpecialData = ALDAREX.GameDataMgr.levelSpecialData;
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType, (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2) &&
                                    _levelSpecialData.JudgeCanBuy() && ZMG.TimeMgr.serverTime <= _levelSpecialData.endTime;
                    break;

                case FunctionEntranceType.FET_ChargeMall: //充值商城
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = VersionMgr.Instance.isReview ? false :
                        ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType
                        , (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;

                // Both review mode and less than 10000 credit gold hide this entry whatever
                // isShowInMainFace says.
                case FunctionEntranceType.FET_GiveAwaySSS: //发放SSS卡
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = (VersionMgr.Instance.isReview || ALDAREX.GameDataMgr.playerData.CreditGoldNum < 10000) ? false :
                        ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType
                        , (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;

                default:
                    uiFunDic[UIGroupType.right_up_2][i].IsOpening = ALDAREX.GameDataMgr.activityData.isShowInMainFace((ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType
                      , (ActitityType)uiFunDic[UIGroupType.right_up_2][i].ActiveType2);
                    break;
            }
        }
        RefreshUIFunGrouping(UIGroupType.right_up_2);
        #endregion

        #region  3号类型排序

        // Bottom-right and top-left entries open by IsOpeningOfFuntion; the More drop-down's
        // contents are refreshed before its group is laid out.
        uiFunDic[UIGroupType.right_down][0].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.right_down][1].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.right_down][2].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        RefreshUIFunGrouping(UIGroupType.right_down);
        #endregion

        #region  4号类型排序
        uiFunDic[UIGroupType.left_up][0].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_up][1].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_up][2].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        RefreshLeftUp2LvBtn();
        #endregion
        RefreshUIFunGrouping(UIGroupType.left_up);

        #region  5号类型排序
        // Bottom-left entries use unlock ids 24, 11, 22 and 138 for the recruit, union, recycle
        // and sweep buttons, and −1 for the rest.
        uiFunDic[UIGroupType.left_down][0].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(24);
        uiFunDic[UIGroupType.left_down][1].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_down][2].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_down][3].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_down][4].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1);
        uiFunDic[UIGroupType.left_down][5].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(11);
        uiFunDic[UIGroupType.left_down][6].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(22);
        uiFunDic[UIGroupType.left_down][7].IsOpening = ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(138);
        RefreshLeftDown2LvBtn();
        #endregion
        RefreshUIFunGrouping(UIGroupType.left_down);
    }

    //刷新 左上二级列表
    private void RefreshLeftUp2LvBtn()
    {
        //竞技场显示
        view.Button_arenaInterServiceTop_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(65) && !VersionMgr.Instance.isReview);
        //跨服排行版
        view.Button_CrossRank_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(115) && !VersionMgr.Instance.isReview);
        //好友显示
        view.Button_friend_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(23));
        //排行榜显示
        view.Button_leaderboards_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(4));
        //推荐阵型显示
        view.Button_reteam_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(58));
        //红包显示
        view.Button_RedEnvelopes_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(119) && !VersionMgr.Instance.isReview);
        // Resizes all three drop-down backgrounds from their active children, so it has to run
        // after the SetActive calls above.
        SetAggregateBtnBgLen();
    }

    //刷新 左下二级列表
    private void RefreshLeftDown2LvBtn()
    {
        //英雄抽卡
        view.Button_heroStar_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(-1));
        //八阵图
        view.Button_bazhentu_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(7));
        //命格
        view.Button_mingge_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(20));
        //宠物
        view.Button_pet_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(65));
        //成就
        view.Button_achievement_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(68));
        //装备升级
        view.Button_equipUpgrade_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(70));
        //图腾
        view.Button_Totem_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(112));
        //点金
        view.Button_goldbody_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(111));
        //更替
        view.Button_HeroFlyUp_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(116));
        //天赋图鉴
        view.Button_HandBook_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(121));
        //官职
        view.Button_OfficeSystem_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(125));
        //战鼓
        view.Button_DrumSystem_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(128) &&
                                            ALDAREX.GameDataMgr.drumSystemData.IsOpenDrum && !VersionMgr.Instance.isReview); 

        //忠魂
        view.Button_LoyaltySoul_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(133));
        // The harem and drum entries, like the ranking and envelope entries of the other list, are
        // hidden in review mode.
        view.Button_Harem_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(131) && !VersionMgr.Instance.isReview); 
        view.Button_ArmsCourt_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(134));
        SetAggregateBtnBgLen();
    }

    //刷新 右上二级列表
    private void RefreshRightUp2LvBtn()
    {
        // Each merge-server sub-button is shown from its own single activity type; icons are
        // refreshed before the drop-down is resized.
        view.Button_GrabInServerBack_go.SetActive(ALDAREX.GameDataMgr.activityData.isShowInMainFace
            (ActitityType.GrabInServerBack, ActitityType.None));
        view.Button_GrabInServerArea_go.SetActive(ALDAREX.GameDataMgr.activityData.isShowInMainFace
            (ActitityType.GrabInServerArea, ActitityType.None));
        view.Button_GrabInServerShopping_go.SetActive(ALDAREX.GameDataMgr.activityData.isShowInMainFace
            (ActitityType.GrabInServerShopping, ActitityType.None));

        List<UISysFuncData> uiDatas = uiFunDic[UIGroupType.right_down_hefu];
        for (int i = 0; i < uiDatas.Count; i++)
        {
            uiDatas[i].RefreshIcon();
        }

        SetAggregateBtnBgLen();
    }

    //按钮加监听
    private void RegisterButtonEvent()
    {
        // Each line replaces the button's onClick, so each button gets exactly one handler here.
        // Button_zhedang_go is left out because each drop-down handler sets itself on it when it
        // expands, so a click outside folds the panel that is open.
        UIEventListener.Get(view.Button_redBags_go).onClick = OnClickRedBagsBtn;
        UIEventListener.Get(view.Button_task_go).onClick = OnClickTaskBtn;
        UIEventListener.Get(view.Button_email_go).onClick = OnClickEmailBtn;
        UIEventListener.Get(view.Button_more_go).onClick = OnClickMoreBtn;
        UIEventListener.Get(view.Button_friend_go).onClick = OnClickFriendBtn;
        UIEventListener.Get(view.Button_arenaInterServiceTop_go).onClick = OnClickArenaInterServiceTopBtn;
        UIEventListener.Get(view.Button_CrossRank_go).onClick = OnClickCrossRankBtn;
        UIEventListener.Get(view.Button_reteam_go).onClick = OnClickReTeamBtn;
        UIEventListener.Get(view.Button_leaderboards_go).onClick = OnClickLeaderboardsBtn;
        UIEventListener.Get(view.Button_train_go).onClick = OnClickTrainBtn;
        UIEventListener.Get(view.Button_union_go).onClick = OnClickUnionBtn;
        UIEventListener.Get(view.Button_mingge_go).onClick = OnClickMinggeBtn;
        UIEventListener.Get(view.Button_pet_go).onClick = OnClickPetBtn;
        UIEventListener.Get(view.Button_achievement_go).onClick = OnClickAchievementBtn;
        UIEventListener.Get(view.Button_equipUpgrade_go).onClick = OnClickEquipUpgradeBtn;
        UIEventListener.Get(view.Button_Totem_go).onClick = OnClickTotumBtn;
        UIEventListener.Get(view.Button_bazhentu_go).onClick = OnClicBazhentuBtn;
        UIEventListener.Get(view.Button_bag_go).onClick = OnClickBagBtn;
        UIEventListener.Get(view.Button_team_go).onClick = OnClickTeamBtn;
        UIEventListener.Get(view.Button_hero_go).onClick = OnClickHeroBtn;
        UIEventListener.Get(view.Button_recruit_go).onClick = OnClickRecruitBtn;
        UIEventListener.Get(view.Button_dustbin_go).onClick = OnClickDustbinBtn;// 分解
        UIEventListener.Get(view.Button_sweep_go).onClick = OnClickSweepBtn;// 扫荡
        UIEventListener.Get(view.Button_recharge_go, 224).onClick = OnClickRechargeBtn;
        UIEventListener.Get(view.Button_vipPackage_go).onClick = OnClickVipPackageBtn;
        UIEventListener.Get(view.Button_action_go).onClick = OnClickActionBtn;
        UIEventListener.Get(view.Button_sign_go).onClick = OnClickSignBtn;
        UIEventListener.Get(view.Button_store_go).onClick = OnClickStoreBtn;
        UIEventListener.Get(view.Button_growthFund_go).onClick = OnClickGrowthFundBtn;
        UIEventListener.Get(view.Button_jiaNianHua_go).onClick = OnClickJianianhuaBtn;
        UIEventListener.Get(view.Button_banyueqingdian_go).onClick = OnClickBanYueQingDianBtn;
        UIEventListener.Get(view.Button_zhanLiBiPin_go).onClick = OnClickZhanlibipinBtn;
        UIEventListener.Get(view.Button_xianShiBaoXiang_go).onClick = OnClickXianshibaoxiangBtn;
        UIEventListener.Get(view.Button_baicaishen_go).onClick = OnClickBaicaishenBtn;
        UIEventListener.Get(view.Button_tuijianzhenrong_go).onClick = OnClickTuiJianZhenRongBtn;
        UIEventListener.Get(view.Button_xiaofeipaihang_go).onClick = OnClickXiaofeipaihangBtn;
        UIEventListener.Get(view.Button_damaoxian_go).onClick = OnClickDamaoxianBtn;
        UIEventListener.Get(view.Button_pvp_go, 223).onClick = OnClickPvpBtn;
        UIEventListener.Get(view.Button_level_go, 223).onClick = OnClickLevelBtn;
        UIEventListener.Get(view.Button_challenge_go, 223).onClick = OnClickChallengeBtn;
        UIEventListener.Get(view.Button_chat_go).onClick = OnClickChatBtn;
        // The upcoming-function icon toggles its detail panel, and the close sprite only hides it.
        UIEventListener.Get(view.jiJiangKaiFang_sp.gameObject).onClick = OnClickJiJiangKaiFangBtn;
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = OnClickGuanBiJiJiangKaiFang;
        UIEventListener.Get(view.Button_superGift_go).onClick = OnClickSuperGiftBtn;
        UIEventListener.Get(view.qiPao_go).onClick = OnClickQiPao;
        UIEventListener.Get(view.Button_heroStar_go).onClick = OnClickHeroStarBtn;
        UIEventListener.Get(view.Button_luckyDraw_go).onClick = OnClickLuckyDrawBtn;
        UIEventListener.Get(view.Button_openEgg_go).onClick = OnClickOpenEggBtn;
        UIEventListener.Get(view.Button_KingInvestment_go).onClick = OnClickOpenKingInvestmentBtn;
        UIEventListener.Get(view.Button_RaidersTurntable_go).onClick = OnClickOpenRaidersTurntableBtn;
        UIEventListener.Get(view.Button_DoubleRechange_go).onClick = OnClickOpenDoubleRechangeBtn;
        UIEventListener.Get(view.Button_DeluxeSign_go).onClick = OnClickOpenDeluxeSignBtn;
        UIEventListener.Get(view.Button_SmallRechange_go).onClick = OnClickOpenSmallRechangeBtn;
        UIEventListener.Get(view.Button_HolidayActivity_go).onClick = OnClickOpenHolidayBtn;
        UIEventListener.Get(view.Button_MoneyTree_go).onClick = OnClickOpenMoneyTreeBtn;
        UIEventListener.Get(view.Button_GrabInServerShopping_go).onClick = OnClickOpenGrabInServerShoppingBtn;
        UIEventListener.Get(view.Button_GrabInServerArea_go).onClick = OnClickOpenGrabInServerAreaBtn;
        UIEventListener.Get(view.Button_LimitTimePre_go).onClick = OnClickOpenLimitTimePreBtn;
        UIEventListener.Get(view.Button_IntegralDraw_go).onClick = OnClickOpenIntegralDrawBtn;
        UIEventListener.Get(view.Button_goldbody_go).onClick = OnClickOpenGoldBodyBtn;
        UIEventListener.Get(view.Button_SecretTreasure_go).onClick = OnClickOpenSecretTreasureBtn;
        UIEventListener.Get(view.Button_WushengTreasure_go).onClick = OnClickOpenWuShengTreasureBtn;
        UIEventListener.Get(view.Button_LimitLvBuying_go).onClick = OnClickOpenLimitLvBuyingBtn;
        UIEventListener.Get(view.Button_GoldX5_go).onClick = OnClickOpenGoldX5Btn;
        UIEventListener.Get(view.Button_HeroFlyUp_go).onClick = OnClickHeroFlyUpBtn;
        UIEventListener.Get(view.Button_HandBook_go).onClick = OnClickHandBookBtn;
        UIEventListener.Get(view.Button_OfficeSystem_go).onClick = OnClickOfficeBtn;
        UIEventListener.Get(view.Button_DrumSystem_go).onClick = OnClickDrumBtn;
        UIEventListener.Get(view.Button_LoyaltySoul_go).onClick = OnClickLoyaltySoulBtn;
        UIEventListener.Get(view.Button_GodWillTreasures_go).onClick = OnClickGodWillTreasureBtn;
        UIEventListener.Get(view.Button_National_go).onClick = OnClickNationalBtn;
        UIEventListener.Get(view.Button_petadv_go).onClick = OnClickPetAdvBtn;
        UIEventListener.Get(view.Button_RedEnvelopes_go).onClick = OnClickRedEnvelopesBtn;
        UIEventListener.Get(view.Button_luxurycanary_go).onClick = OnClickLuxurycanaryBtn;
        UIEventListener.Get(view.Button_crossboss_go).onClick = OnClickCrossBossBtn;
        UIEventListener.Get(view.Button_dailyGift_go).onClick = OnClickDailyGiftBtn;
        UIEventListener.Get(view.Button_MergeServerActivity_go).onClick = OnClickMergeServerBtn;
        UIEventListener.Get(view.Button_GrabInServerBack_go).onClick = OnClickOpenGrabInServerBackBtn;
        UIEventListener.Get(view.Button_LevelSpecial_go).onClick = OnClickOpenLevelSpecialBtn;
        UIEventListener.Get(view.Button_oppoCommUnity_go).onClick = OnClickOPPOCommUnityBtn;
        UIEventListener.Get(view.Button_oppoEveryDaySign_go).onClick = OnClickOppoEveryDaySign;

        // The first five children of Obj_gift_go are the gift slots. listGO keeps them in child
        // order, so a slot's position there is its index into _ownGiftList. Obj_gift_go must have
        // at least five children. Presses, not clicks, are handled so the tip shows while held.
        for (int i = 0; i < 5; i++)//新手礼包
        {
            listGO.Add(view.Obj_gift_go.transform.GetChild(i).gameObject);
            UIEventListener.Get(view.Obj_gift_go.transform.GetChild(i).gameObject).onPress = OnPressVipGift;//监听代码
        }

        UIEventListener.Get(view.Button_RechargeRank_go).onClick = OnClickRechargeRankBtn;
        UIEventListener.Get(view.Button_ConsumptionRank_go).onClick = OnClickConsumptionRankBtn;
        UIEventListener.Get(view.Button_NewHolidayPack_go).onClick = OnClickOpenNewHolidayPackBtn;
        UIEventListener.Get(view.Button_ReturnGifts_go).onClick = OnClickReturnGifts;
        UIEventListener.Get(view.Button_CheckInGiftGiving_go).onClick = OnClickOpenCheckInGiftGivingBtn;
        UIEventListener.Get(view.Button_DigTreasure_go).onClick = OnClickOpenDigTreasureBtn;
        UIEventListener.Get(view.Button_NewServerRank_go).onClick = OnClickOpenNewServerRankBtn;
        UIEventListener.Get(view.Button_ChargeMall_go).onClick = OnClickOpenChargeMallBtn;
        UIEventListener.Get(view.Button_GiveAwaySSS_go).onClick = OpenGiveAwaySSSFaceBtn;
        UIEventListener.Get(view.Button_Harem_go).onClick = OnClickOpenHaremMainFace;
        UIEventListener.Get(view.Button_haremBeauty_go).onClick = OnClickOpenCrossCityBossFace;
        UIEventListener.Get(view.Button_firstRecharge_go).onClick = OnClickOpenNewRechargeFace;
        UIEventListener.Get(view.Button_StarQuest_go).onClick = OnClickStarQuestFace;
        UIEventListener.Get(view.Button_ArmsCourt_go).onClick = OnClickArmsCourtFace;
    }

    /// <summary>
    /// Re-reads the expiry of the gift in the slot pressed last. index is 0 until a slot is
    /// pressed, so the first owned gift is used until then; _ownGiftList must have an entry at that
    /// index.
    /// </summary>
    void RefreshGiftTime(ZEvent ev)
    {
        ALDAREX.GameDataMgr.vipData.giftTime = ALDAREX.GameDataMgr.vipData._ownGiftList[index].overTime;
    }

    /// <summary>
    /// Attaches red-dot markers to buttons, each with a list of notify types. A parent button's
    /// list joins its children's lists so it lights whenever a child would. For example, More joins
    /// the friend and envelope types, and Train joins six child lists. Depth 200 and offset (40,
    /// 40) apply to every marker except the union button's.
    /// </summary>
    private void RegisterNotifyEvent()
    {
        Vector3 offSetPos = new Vector3(40f, 40f, 0f);
        int addDepth = 200;  //设定默认红点层级，最大500，最小0

        List<NotifyType> notifyTypeArrChat = new List<NotifyType>(); //按钮上红点数组
        notifyTypeArrChat.Add(NotifyType.NT_siLiao);
        notifyTypeArrChat.Add(NotifyType.NT_shiLiLiaoTian);
        notifyTypeArrChat.Add(NotifyType.NT_shiJianLiaoTian);
        notifyTypeArrChat.Add(NotifyType.NT_campfightLiaotian);
        notifyTypeArrChat.Add(NotifyType.NT_kuaFuLiaoTian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_chat_go, addDepth, notifyTypeArrChat, offSetPos);

        List<NotifyType> NotifyTypeArr_task = new List<NotifyType>();
        NotifyTypeArr_task.Add(NotifyType.NT_TASK_PERFORM);
        NotifyTypeArr_task.Add(NotifyType.NT_TASK_BOX);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_task_go, addDepth, NotifyTypeArr_task, offSetPos);

        List<NotifyType> notifyTypeArrFried = new List<NotifyType>();
        notifyTypeArrFried.Add(NotifyType.NT_Buddy_GetGift);
        notifyTypeArrFried.Add(NotifyType.NT_Buddy_Waiting);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_friend_go, addDepth, notifyTypeArrFried, offSetPos);

        List<NotifyType> notifyTypeArrReTeam = new List<NotifyType>();
        notifyTypeArrReTeam.Add(NotifyType.NotifyTip_RecommendTeam);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_reteam_go, addDepth, notifyTypeArrReTeam, offSetPos);

        List<NotifyType> notifyTypeArrInvestTeam = new List<NotifyType>();
        notifyTypeArrInvestTeam.Add(NotifyType.NotifyTip_RecommendTeam);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_tuijianzhenrong_go, addDepth, notifyTypeArrInvestTeam, offSetPos);

        List<NotifyType> notifyTypeArrXFPH = new List<NotifyType>();
        notifyTypeArrXFPH.Add(NotifyType.NT_XFPH);//消费活动：消费排行红点
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_xiaofeipaihang_go, addDepth, notifyTypeArrXFPH, offSetPos);

        List<NotifyType> notifyTypeArrRedEnvelopes = new List<NotifyType>();
        notifyTypeArrRedEnvelopes.Add(NotifyType.NT_RedEnvelopes_Grab);
        notifyTypeArrRedEnvelopes.Add(NotifyType.NT_RedEnvelopes_Out);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_RedEnvelopes_go, addDepth, notifyTypeArrRedEnvelopes, offSetPos);

        List<NotifyType> notifyTypeArrCross = new List<NotifyType>();
        notifyTypeArrCross.Add(NotifyType.NT_CrossRank);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_CrossRank_go, addDepth, notifyTypeArrCross, offSetPos);

        List<NotifyType> notifyTypeArrMore = new List<NotifyType>();
        // The friend and envelope lists are reused so More lights for the same types as the
        // buttons inside it.
        notifyTypeArrMore.AddRange(notifyTypeArrFried);
        notifyTypeArrMore.AddRange(notifyTypeArrRedEnvelopes);
        notifyTypeArrMore.Add(NotifyType.NotifyTip_RecommendTeam);
        notifyTypeArrMore.Add(NotifyType.NotifyTip_RecommendTeam);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_more_go, addDepth, notifyTypeArrMore, offSetPos);

        List<NotifyType> notifyTypeArrMingGe = new List<NotifyType>();
        notifyTypeArrMingGe.Add(NotifyType.NT_mingGe_qiYuan);
        notifyTypeArrMingGe.Add(NotifyType.NT_mingGe_keZhuangBei);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_mingge_go, addDepth, notifyTypeArrMingGe, offSetPos);

        List<NotifyType> notifyTypeArrPet = new List<NotifyType>();
        notifyTypeArrPet.Add(NotifyType.NT_Pet_compose);
        notifyTypeArrPet.Add(NotifyType.NT_Pet_upLv);
        notifyTypeArrPet.Add(NotifyType.NT_Pet_upStar);
        notifyTypeArrPet.Add(NotifyType.NT_Pet_upTrian);
        notifyTypeArrPet.Add(NotifyType.NT_Pet_awakening);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_pet_go, addDepth, notifyTypeArrPet, offSetPos);

        List<NotifyType> notifyTypeArrAchievement = new List<NotifyType>();
        notifyTypeArrAchievement.Add(NotifyType.NT_Achievement_up);
        notifyTypeArrAchievement.Add(NotifyType.NT_Achievement_reward);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_achievement_go, addDepth, notifyTypeArrAchievement, offSetPos);

        List<NotifyType> notifyTypeArrEquipUpgrade = new List<NotifyType>();
        notifyTypeArrEquipUpgrade.Add(NotifyType.NT_Equip_Upgrade);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_equipUpgrade_go, addDepth, notifyTypeArrEquipUpgrade, offSetPos);

        List<NotifyType> notifyTypeArrBazhen = new List<NotifyType>();
        notifyTypeArrBazhen.Add(NotifyType.NotifyTip_SanGuoZhi);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_bazhentu_go, addDepth, notifyTypeArrBazhen, offSetPos);

        List<NotifyType> notifyTypeArrHeroStar = new List<NotifyType>();
        notifyTypeArrHeroStar.Add(NotifyType.NT_heroStar_active);
        notifyTypeArrHeroStar.Add(NotifyType.NT_heroStar_artifice);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_heroStar_go, addDepth, notifyTypeArrHeroStar, offSetPos);


        //列表里的红点和自己的红点都放出来 - 默认添加所属系统提示
        List<NotifyType> NotifyTypeArr = new List<NotifyType>();
        // Train's list joins the lists of the buttons inside the Train drop-down.
        NotifyTypeArr.AddRange(notifyTypeArrMingGe);
        NotifyTypeArr.AddRange(notifyTypeArrBazhen);
        NotifyTypeArr.AddRange(notifyTypeArrHeroStar);
        NotifyTypeArr.AddRange(notifyTypeArrAchievement);
        NotifyTypeArr.AddRange(notifyTypeArrEquipUpgrade);
        NotifyTypeArr.AddRange(notifyTypeArrPet);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_train_go, addDepth, NotifyTypeArr, offSetPos);

        //图重红点
        List<NotifyType> notifyTypeArrBagEquip = new List<NotifyType>();
        notifyTypeArrBagEquip.Add(NotifyType.NT_prop_chip_com);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_bag_go, addDepth, notifyTypeArrBagEquip, offSetPos);

        List<NotifyType> NotifyTypeArr_teamSelect = new List<NotifyType>();
        NotifyTypeArr_teamSelect.Add(NotifyType.NT_hero_exchange_equip);
        NotifyTypeArr_teamSelect.Add(NotifyType.NT_hero_streng_refine_equip);
        NotifyTypeArr_teamSelect.Add(NotifyType.NT_heroSetTeam);
        NotifyTypeArr_teamSelect.Add(NotifyType.NT_hero_exchange_hallows);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_team_go, addDepth, NotifyTypeArr_teamSelect, offSetPos);

        List<NotifyType> NotifyTypeArr_hero_upstar = new List<NotifyType>();
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_compose);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_jinhua);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_shengxing);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_shengji);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_skill_upgrade);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_peiyang);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_heroSetTeam);
        NotifyTypeArr_hero_upstar.Add(NotifyType.NT_hero_zhanhun_upgrade);
        // The hero button also lights for the hero-star types.
        NotifyTypeArr_hero_upstar.AddRange(notifyTypeArrHeroStar);  //英雄添加抽卡红点
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_hero_go, addDepth, NotifyTypeArr_hero_upstar, offSetPos);

        List<NotifyType> notifyTypeArrCard = new List<NotifyType>();
        notifyTypeArrCard.Add(NotifyType.NT_Card_CommonFree);
        notifyTypeArrCard.Add(NotifyType.NT_Card_EliteFree);
        // The recruit button shares the mingGe_qiYuan type with the mingGe button, and also
        // carries the soul-box type that RegisterSystemOpenEvent and vipUpData set.
        notifyTypeArrCard.Add(NotifyType.NT_mingGe_qiYuan);
        notifyTypeArrCard.Add(NotifyType.NT_Card_CommonTenFree);
        notifyTypeArrCard.Add(NotifyType.NT_Card_EliteTenFree);
        notifyTypeArrCard.Add(NotifyType.NT_SoulBox);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_recruit_go, addDepth, notifyTypeArrCard, offSetPos);

        List<NotifyType> notifyTypeArrVip = new List<NotifyType>();
        notifyTypeArrVip.Add(NotifyType.NT_vip);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_vipPackage_go, addDepth, notifyTypeArrVip, offSetPos);

        List<NotifyType> notifyTypeArrSign = new List<NotifyType>();
        notifyTypeArrSign.Add(NotifyType.NT_QianDao);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_sign_go, addDepth, notifyTypeArrSign, offSetPos);

        // The activity button joins the types of the many activity pages it opens, including the
        // consumption-ranking type also used by its own button.
        List<NotifyType> notifyTypeArrEvent = new List<NotifyType>();
        notifyTypeArrEvent.Add(NotifyType.NT_HuoDong_PTYueKa);
        notifyTypeArrEvent.Add(NotifyType.NT_HuoDong_ZZYueKa);
        notifyTypeArrEvent.Add(NotifyType.NT_VIPLiBaoFree);
        notifyTypeArrEvent.Add(NotifyType.NT_VIPMeiZhouFree);
        notifyTypeArrEvent.Add(NotifyType.NT_ChongZhiFanLiFree);
        notifyTypeArrEvent.Add(NotifyType.NT_DoubleRechange);
        notifyTypeArrEvent.Add(NotifyType.NT_HaoHuaQianDao);
        notifyTypeArrEvent.Add(NotifyType.NT_XiaoECHongZhiFree);
        notifyTypeArrEvent.Add(NotifyType.NT_DengLuJiangLiFree);
        notifyTypeArrEvent.Add(NotifyType.NT_DengLuJiangLiFree_new);
        notifyTypeArrEvent.Add(NotifyType.NT_ChengZhangJiJingFree);
        notifyTypeArrEvent.Add(NotifyType.NT_ChaoJiChengZhangJiJing);
        notifyTypeArrEvent.Add(NotifyType.NT_ReceiveStrenthgAndEnergy);
        notifyTypeArrEvent.Add(NotifyType.NT_ShuaBaoJiuGuan);
        notifyTypeArrEvent.Add(NotifyType.NT_QiYuanSongLi);
        notifyTypeArrEvent.Add(NotifyType.NT_FuShiQiYuan);
        notifyTypeArrEvent.Add(NotifyType.NT_LimitGodCard);
        notifyTypeArrEvent.Add(NotifyType.NT_RushLevel);
        notifyTypeArrEvent.Add(NotifyType.NT_LeiJiXiaoFei);
        notifyTypeArrEvent.Add(NotifyType.NT_LeiJiChongZhi);
        notifyTypeArrEvent.Add(NotifyType.NT_JBFBSB);
        notifyTypeArrEvent.Add(NotifyType.NT_JYFBSB);
        notifyTypeArrEvent.Add(NotifyType.NT_ZBJLSB);
        notifyTypeArrEvent.Add(NotifyType.NT_BWJYSB);
        notifyTypeArrEvent.Add(NotifyType.NT_BWJLSB);
        notifyTypeArrEvent.Add(NotifyType.NT_GKCCSB);
        notifyTypeArrEvent.Add(NotifyType.NT_XFPH);//消费活动：消费排行红点
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_action_go, addDepth, notifyTypeArrEvent, offSetPos);

        List<NotifyType> notifyTypeArrGrowthFund = new List<NotifyType>();
        notifyTypeArrGrowthFund.Add(NotifyType.NT_ChengZhangJiJingFree);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_growthFund_go, addDepth, notifyTypeArrGrowthFund, offSetPos);

        List<NotifyType> notifyTypeArrPvp = new List<NotifyType>();
        notifyTypeArrPvp.Add(NotifyType.NT_PVP_fightfor);
        notifyTypeArrPvp.Add(NotifyType.NotityTip_Challenge_Arena);
        notifyTypeArrPvp.Add(NotifyType.NotityTip_Challenge_Arena_Inter_Service);
        notifyTypeArrPvp.Add(NotifyType.NT_pvp_biaoche);
        notifyTypeArrPvp.Add(NotifyType.NT_pvp_campfight);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_pvp_go, addDepth, notifyTypeArrPvp, offSetPos);

        List<NotifyType> notifyTypeArrLevel = new List<NotifyType>();
        notifyTypeArrLevel.Add(NotifyType.NT_Level_box);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_level_go, addDepth, notifyTypeArrLevel, offSetPos);

        List<NotifyType> notifyTypeArrChall = new List<NotifyType>();
        notifyTypeArrChall.Add(NotifyType.NT_Challenge_friend_boss);
        notifyTypeArrChall.Add(NotifyType.NotifyTip_Challenge_Rob);
        notifyTypeArrChall.Add(NotifyType.NotifyTip_Challenge_Kruunu);
        notifyTypeArrChall.Add(NotifyType.NT_dailyDekaron);
        notifyTypeArrChall.Add(NotifyType.NotifyTip_ProvingGrounps);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_challenge_go, addDepth, notifyTypeArrChall, offSetPos);

        //嘉年华
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_jiaNianHua_go, addDepth, NotifyType.NT_JiaNianHua, offSetPos);
        //半月清单
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_banyueqingdian_go, addDepth, NotifyType.NT_BanYueQingDian, offSetPos);
        //回收人员
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_dustbin_go, addDepth, NotifyType.NT_Recovery, offSetPos);

        //势力
        List<NotifyType> proType = new List<NotifyType>();
        proType.Add(NotifyType.NT_SHILI_SHENGQINGJIARU);
        proType.Add(NotifyType.NT_SHILI_YAOSHAIZI);
        proType.Add(NotifyType.NT_SHILI_HONGBAO);
        proType.Add(NotifyType.NT_SHILI_DALIYREWARD);
        proType.Add(NotifyType.NT_SHILI_UNION_ZHAN);
        proType.Add(NotifyType.NT_SHILI_BUILD);
        proType.Add(NotifyType.NT_SHILI_SCIENCE);
        // The union button uses depth 80 instead of the shared 200.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_union_go.gameObject, 80, proType, new Vector3(40f, 40f, 0f));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_openEgg_go, addDepth, NotifyType.NT_open_egg, offSetPos);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_KingInvestment_go, addDepth, NotifyType.NT_KingInvestment, offSetPos);
        //双倍充值
        List<NotifyType> NotifyDoubleRechangeList = new List<NotifyType>();
        NotifyDoubleRechangeList.Add(NotifyType.NT_DoubleRechange);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_DoubleRechange_go, addDepth, NotifyDoubleRechangeList, offSetPos);
        //豪华签到
        List<NotifyType> NotifyDeluxeSignList = new List<NotifyType>();
        NotifyDeluxeSignList.Add(NotifyType.NT_HaoHuaQianDao);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_DeluxeSign_go, addDepth, NotifyDeluxeSignList, offSetPos);
        //全民福利(除了有领取奖励的红点，还加上挑战礼包的红点)
        List<NotifyType> NotifyOpenHolidayList = new List<NotifyType>();
        NotifyOpenHolidayList.Add(NotifyType.NT_NationalWelfare);
        NotifyOpenHolidayList.Add(NotifyType.NT_ChallengeGifts);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_HolidayActivity_go, addDepth, NotifyOpenHolidayList, offSetPos);
        //摇钱树
        List<NotifyType> NotifyOpenMoneyTreeList = new List<NotifyType>();
        NotifyOpenMoneyTreeList.Add(NotifyType.NT_MoneyTree);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_MoneyTree_go, addDepth, NotifyOpenMoneyTreeList, offSetPos);

        //符石升级
        List<NotifyType> notifyTypeArrRune = new List<NotifyType>();
        notifyTypeArrRune.Add(NotifyType.NotifyTip_TOTEM);
        notifyTypeArrRune.Add(NotifyType.NotifyTip_RUNE);
        notifyTypeArrRune.Add(NotifyType.NotifyTip_RUNESHOP);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_Totem_go, addDepth, notifyTypeArrRune, offSetPos);
        List<NotifyType> notifyTypeArrGoldBody = new List<NotifyType>();
        notifyTypeArrGoldBody.Add(NotifyType.NT_GoldBody);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_goldbody_go, addDepth, notifyTypeArrGoldBody, offSetPos);
        //九重天红点
        ALDAREX.GameDataMgr.hallMapData.InitCfgData();
        List<NotifyType> NotifyOpenNationalWelfareList = new List<NotifyType>();
        NotifyOpenNationalWelfareList.Add(NotifyType.NationalRedPoint);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_National_go, addDepth, NotifyOpenNationalWelfareList, offSetPos);

        List<NotifyType> notifyTypeArrReturnGifts = new List<NotifyType>();
        notifyTypeArrReturnGifts.Add(NotifyType.NT_CumulativeLogin);
        notifyTypeArrReturnGifts.Add(NotifyType.NT_ChallengeGift);
        notifyTypeArrReturnGifts.Add(NotifyType.NT_EveryDayRecharge);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_ReturnGifts_go, addDepth, notifyTypeArrReturnGifts, offSetPos);
        //连续签到
        List<NotifyType> notifyTypeArrCheckInGiftGiving = new List<NotifyType>();
        notifyTypeArrCheckInGiftGiving.Add(NotifyType.NT_CanReceive);
        notifyTypeArrCheckInGiftGiving.Add(NotifyType.NT_CanCheckIn);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_CheckInGiftGiving_go, addDepth, notifyTypeArrCheckInGiftGiving, offSetPos);
        //官职
        List<NotifyType> notifyTypeArrOfficeSystem = new List<NotifyType>();
        notifyTypeArrOfficeSystem.Add(NotifyType.NT_RedOfficeSystem);
        // These types are appended to the list already passed for the Train button, after that
        // call was made.
        NotifyTypeArr.AddRange(notifyTypeArrOfficeSystem);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_OfficeSystem_go, addDepth, notifyTypeArrOfficeSystem, offSetPos);
        //忠魂
        List<NotifyType> notifyTypeArrSoulBackPack = new List<NotifyType>();
        notifyTypeArrSoulBackPack.Add(NotifyType.NT_RedLoyaltySoul);
        NotifyTypeArr.AddRange(notifyTypeArrSoulBackPack);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_LoyaltySoul_go, addDepth, notifyTypeArrSoulBackPack, offSetPos);
        //战鼓
        List<NotifyType> notifyTypeArrDrumSystem = new List<NotifyType>();
        notifyTypeArrDrumSystem.Add(NotifyType.NT_RedWarDrumSystem);
        NotifyTypeArr.AddRange(notifyTypeArrDrumSystem);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_DrumSystem_go, addDepth, notifyTypeArrDrumSystem, offSetPos);
        //挖宝
        List<NotifyType> notifyTypeArrDigTreasure = new List<NotifyType>();
        notifyTypeArrDigTreasure.Add(NotifyType.NF_DigMain);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_DigTreasure_go, addDepth, notifyTypeArrDigTreasure, offSetPos);
        //新服开荒
        List<NotifyType> notifyTypeArrNewServerRank = new List<NotifyType>();
        notifyTypeArrNewServerRank.Add(NotifyType.NF_NewServerRankMain);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_NewServerRank_go, addDepth, notifyTypeArrNewServerRank, offSetPos);
        //充值商城
        List<NotifyType> notifyTypeArrChargeMall = new List<NotifyType>();
        notifyTypeArrChargeMall.Add(NotifyType.NF_ChargeMallMain);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_ChargeMall_go, addDepth, notifyTypeArrChargeMall, offSetPos);
        //发放SSS卡
        List<NotifyType> NotifyTypeArr_GiveAwaySSS = new List<NotifyType>();
        NotifyTypeArr_GiveAwaySSS.Add(NotifyType.NF_GiveAway);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_GiveAwaySSS_go, addDepth, NotifyTypeArr_GiveAwaySSS, offSetPos);
        //万美奋斗
        List<NotifyType> notifyTypeArrHarem = new List<NotifyType>();
        notifyTypeArrHarem.Add(NotifyType.NT_RedHarem);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_Harem_go, addDepth, notifyTypeArrHarem, offSetPos);
        //新首充翻牌
        List<NotifyType> notifyTypeArrFirstRecharge = new List<NotifyType>();
        notifyTypeArrFirstRecharge.Add(NotifyType.NF_FirstRecharge);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_firstRecharge_go, addDepth, notifyTypeArrFirstRecharge, offSetPos);
        //将魂塔
        List<NotifyType> notifyTypeArrArmsCourt = new List<NotifyType>();
        notifyTypeArrArmsCourt.Add(NotifyType.NT_ArmsCourt);
        NotifyTypeArr.AddRange(notifyTypeArrArmsCourt);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_ArmsCourt_go, addDepth, notifyTypeArrArmsCourt, offSetPos);
    }

    /// <summary>
    /// Resets data that this screen's buttons and timers read: pet adventure config, cross-boss and
    /// GVE state, and the chat system list.
    /// </summary>
    private void InitData()
    {
        ALDAREX.GameDataMgr.petAdventureData.ResetCfgData();
        ALDAREX.GameDataMgr.crossBossData.Init();
        ALDAREX.GameDataMgr.gveData.OnInit();
        ALDAREX.GameDataMgr.liaoTianData.ResetSystemShowList();
    }


    //系统开启处理
    private void RegisterSystemOpenEvent(ZEvent go = null)
    {
        // Handler for activity updates and level-ups, and also called directly on open, which is
        // why its event parameter defaults to null. A pending unlock starts the tip chain only
        // when none is running. The button refresh always follows, then the soul-box dot and its
        // bubble on the recruit button are recomputed.
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsHaveOpenFuntion && isFunctionTipOpening == false)
        {
            OpenFunctionIcon();
        }
        RefreshUIGrounpShow();

        //九龙点击红点
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SoulBox, ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
        // The bubble shows when a SoulBox activity exists and function 62 is open, and is closed
        // otherwise.
        SetOpenSoulBoxBubbleTip(ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox) && ALDAREX.GameDataMgr.functionData.IsOpenFunction(62, false));
    }

    //第一时间拉取服务器数据
    private void FirstTimesRequestServer()
    {
        // Runs 0.5 s after OnInit. Under the same checkpoint and guide conditions as
        // OpenAdveritsementFace, and only while isFirstOpenMain is set, it waits for EV_12911 to
        // decide whether to pop the super gift.
        if (ALDAREX.GameDataMgr.playerData.isFirstOpenMain && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(1008).stars != 0)
        {
            //只有引导完成或在第一步时 才会弹出
            if (ALDAREX.GameDataMgr.guideData.GetGuideVOByPanelID(1) == null || ALDAREX.GameDataMgr.guideData.GetGuideVOByPanelID(1).cfg.id == 10001)
            {
                ZEventCenter.AddEventListener("EV_12911", OpenSuperGift);
            }
        }
    }

    //等待第一时间服务器数据加载完成后弹出，超级礼包
    void OpenSuperGift(ZEvent e)
    {
        // Two-stage one-shot listener. On EV_12911 it unsubscribes and, if the super gift is not
        // fully bought, opens it at once. If the advertisement face is open or opening, it instead
        // subscribes to UIMgr_CLOSE_PANEL and opens the gift when that face closes.
        if (e.name == "EV_12911") //七日登录
        {
            ZEventCenter.RemoveEventListener("EV_12911", OpenSuperGift);

            if (!ALDAREX.GameDataMgr.activityData.superGiftData.IsAllBuy()) //超级礼包没买完打开界面
            {
                if (ALDAREX.UIMgr.isOpenFace(PanelID.AdvertisementFace) || ALDAREX.UIMgr.isOpeningFace(PanelID.AdvertisementFace))    //超级礼包和七日登录冲突延后弹出
                {
                   ZEventCenter.AddEventListener("UIMgr_CLOSE_PANEL", OpenSuperGift);
                    return;
                }
                ALDAREX.FaceCenter.OpenSuperGift();
            }
        }
        else if (e.name == "UIMgr_CLOSE_PANEL") //ZEventCenter会删除上面的监听，打开的还是上面的弹框
        {
            // e.arg is cast to PanelVO, so each UIMgr_CLOSE_PANEL dispatch seen here must carry
            // one. Closes of other panels are ignored and the listener stays attached.
            if (((PanelVO)e.arg).id == PanelID.AdvertisementFace)
            {
                ZEventCenter.RemoveEventListener("UIMgr_CLOSE_PANEL", OpenSuperGift);
                ALDAREX.FaceCenter.OpenSuperGift();
            }
        }
    }

    //多次拉取服务器数据
    private void ManyTimesRequestServer()
    {
        //红包
        if (ALDAREX.GameDataMgr.functionData.isOpenRedEnvelopes(false))
        {
            // Called on every open to send requests and recompute red dots for unlocked systems.
            // The envelope request waits 1800 s (30 minutes). None of the delayed calls here is
            // kept by id, so they still fire after the panel closes.
            BehaviourUtil.DelayCall(1800, () =>
            {
                MsgRedEnvelopes.Instance.ReqRedEnvelopesPersonalData();
            });
        }

        if (ALDAREX.GameDataMgr.functionData.IsOpenMingGe(false)) 
        {
            MsgMingGe.Instance.ReqqiFu();
        }

        if (ALDAREX.GameDataMgr.functionData.IsOpenCard(false)) 
        {
            MsgCard.Instance.ReqFaceInfo();
        }
        if (ALDAREX.GameDataMgr.functionData.IsOpenMingGe(false)) 
        {
            ALDAREX.GameDataMgr.mingGeData.RuneRedHint();
        }
        // Union member info is requested 3 s later, and only for a player whose UnionID is above
        // 0.
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLi(false) && ALDAREX.GameDataMgr.playerData.UnionID > 0 && ALDAREX.GameDataMgr.shiLiData.isMainMsg)
        {
            BehaviourUtil.DelayCall(3, () =>
            {
                MsgShiLi.Instance.ReqChenYuanXinXi();
            });
        }

        MsgQianDao.Instance.ReqHuoQuXinXi();

        #region  SDK在活动结束后，请求活动列表更新活动界面
        // Shares hideReqTime with ZUpdate, so opening the panel also counts toward the 300-second
        // spacing.
        if (Time.time - ALDAREX.GameDataMgr.activityData.hideReqTime > 300)
        {
            ALDAREX.GameDataMgr.activityData.hideReqTime = Time.time;
            ALDAREX.JSSDKMgr.ReqHttpHideActivity();
        }
        #endregion
        //12341  请求图腾升级红点
        if (ALDAREX.GameDataMgr.functionData.isOpenTotem(false))
        {
            // These red-dot checks wait 3 s, and the office list 3.1 s, so they run after the
            // immediate requests above.
            BehaviourUtil.DelayCall(3, () =>
            {
                ALDAREX.GameDataMgr.totemData.NotifyTotemGrowUp();
                ALDAREX.GameDataMgr.totemData.NotifyRuneLvUp();
                ALDAREX.GameDataMgr.runeShopData.NotifyRuneShop();
            });
        }
        //黄金瞬贝红点
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(111))
        {
            BehaviourUtil.DelayCall(3, () =>
            {
                ALDAREX.GameDataMgr.hallMapData.SetMainRedPoint();
            });
        }
        //冒险红点
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(117))
        {
            MsgPetAdventure.Instance.ReqPetAdvInfo();
        }

        //请求跨服BOSS红点
        MsgCrossBoss.Instance.ReqCanJoining();

        // Opening the main screen marks the player as outside the GVE UI.
        ALDAREX.GameDataMgr.gveData.isInGveUI = false;

        //请求官职列表信息获得红点
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(125))
        {
            BehaviourUtil.DelayCall(3.1f, () =>
            {
                MsgOfficeSystem.Instance.ReqOfficeList();
            });
        }

        //请求战鼓信息
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(128) && ALDAREX.GameDataMgr.drumSystemData.IsOpenDrum)
        {
            BehaviourUtil.DelayCall(3, () =>
            {
                // The drum dot lights when the drum is not active yet, or when
                // IsAllowLevelStarJunTuan allows a level-up.
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedWarDrumSystem, !ALDAREX.GameDataMgr.drumSystemData.IsActiveDrum ||
                    ALDAREX.GameDataMgr.drumSystemData.IsAllowLevelStarJunTuan(false));
            });
        }

        //请求忠魂红点
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(133))
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Recovery, ALDAREX.GameDataMgr.recoveryData.IsLoyaltyRedPoint());
        }

        ALDAREX.GameDataMgr.armsCourtData.ArmsBookMainRedPoint();
    }

    //接收任务奖励
    private void TaskRewardBack(ZEvent e)
    {
        // Reads the reward list of the task id stored in taskData before that entry is deleted,
        // queues each reward for the rewards face, then opens it.
        uint id = ALDAREX.GameDataMgr.taskData.taskRwardId;
        List<PropUnit> propReward = ALDAREX.GameDataMgr.taskData.GetRewardList(id);
        ALDAREX.GameDataMgr.taskData.DeleteArchieveUnit(id);
        for (int i = 0; i < propReward.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(propReward[i]);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    /// <summary>
    /// The event arg must be a FucMainBubbleTip; with any other arg the as-cast yields null. One
    /// prefab instance is made for each mainIconType on first use, parented under the view, and
    /// reused for later tips of that type.
    /// </summary>
    private void OpenBubbleTip(ZEvent e)
    {
        FucMainBubbleTip bubbleTip = e.arg as FucMainBubbleTip;

        if (!bubbleTipDic.ContainsKey(bubbleTip.mainIconType))
        {
           GameObject bubbleTipGo = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/MainUI/MainBubbleTip.prefab"));
            bubbleTipGo.ChangeParent(view.mTransform.gameObject);

            MainBubbleTip bubbleTipCtrl = new MainBubbleTip();
            bubbleTipCtrl.OnAwake(bubbleTipGo);

            bubbleTipDic.Add(bubbleTip.mainIconType, bubbleTipCtrl);
        }

        // Passes true here; the soul-box path passes false.
        bubbleTipDic[bubbleTip.mainIconType].OpenBubbleTip(bubbleTip, true);
    }

    /// <summary>
    /// Shows or hides the recruit-button bubble. Showing makes sure its controller exists,
    /// activates the recruit target and copies that target's world position into the tip. Hiding
    /// acts only if a controller was made earlier, so the target stays as it was otherwise.
    /// </summary>
    private void SetOpenSoulBoxBubbleTip(bool isOpen)
    {
        if (soulBoxTip == null)
        {
            soulBoxTip = new FucMainBubbleTip(70022, 70022, 2);
        }
        if (isOpen)
        {
            if (!bubbleTipDic.ContainsKey(soulBoxTip.mainIconType))
            {
                GameObject bubbleTipGo = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/MainUI/MainBubbleTip.prefab"));
                bubbleTipGo.ChangeParent(view.mTransform.gameObject);

                MainBubbleTip bubbleTipCtrl = new MainBubbleTip();
                bubbleTipCtrl.OnAwake(bubbleTipGo);

                bubbleTipDic.Add(soulBoxTip.mainIconType, bubbleTipCtrl);
            }
            view.Target_recruit_go.SetActive(true);
            soulBoxTip.pos = view.Target_recruit_go.transform.position;
            bubbleTipDic[soulBoxTip.mainIconType].OpenBubbleTip(soulBoxTip, false);
        }
        else
        {
            if (bubbleTipDic.ContainsKey(soulBoxTip.mainIconType))
            {
                bubbleTipDic[soulBoxTip.mainIconType].CloseBubbleTip();
                view.Target_recruit_go.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides every bubble but keeps the controllers for the next open.
    /// </summary>
    private void CloseBubbleTip()
    {
        var enumerator = bubbleTipDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.CloseBubbleTip();
        }
    }

    /// <summary>
    /// Destroys every controller and empties the map, so the next tip builds a new instance.
    /// </summary>
    private void DestroyBubbleTip()
    {
        var enumerator = bubbleTipDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.OnDestroy();
        }
        bubbleTipDic.Clear();
    }

    /// <summary>
    /// Sets SoonSceneID from BattleOKSceneID, then rebuilds all button groups.
    /// </summary>
    void RefreshUIGrounpZevent(ZEvent ev)
    {
       ALDAREX.GameDataMgr.petAdventureData.SoonSceneID = ALDAREX.GameDataMgr.petAdventureData.BattleOKSceneID();
       RefreshUIGrounpShow();
    }

    /// <summary>
    /// Outside review mode, copies whether function 105 is open into shakeData.isOpenFunction. When
    /// it is open, the shake box is created once and updated with CanShake. In review mode nothing
    /// changes.
    /// </summary>
    private void ResShakeData(ZEvent ev)
    {
        if (!VersionMgr.Instance.isReview)
        {
            if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(105, false))
            {
                ALDAREX.GameDataMgr.shakeData.isOpenFunction = true;
                if (shakeBox == null)
                {
                   GameObject shakeTipBoxGo = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/MainUI/ShakeTipBox.prefab"));
                    shakeTipBoxGo.ChangeParent(view.mTransform.gameObject);

                    shakeBox = new ShakeTipBox();
                    shakeBox.OnAwake(shakeTipBoxGo);
                }
                shakeBox.UpdateView(ALDAREX.GameDataMgr.shakeData.CanShake());
            }
            else
            {
                ALDAREX.GameDataMgr.shakeData.isOpenFunction = false;
            }
        }
    }

    /// <summary>
    /// Lays out one group. Each entry is first passed to faceGotoData. Each open entry is placed at
    /// its own slot and its icon refreshed. Then the earlier entries are scanned, stopping at one
    /// with the same index, for an entry flagged isSlotNull. The first one found gives up its slot
    /// and the two flags swap. Closed entries are not moved.
    /// </summary>
    private void RefreshUIFunGrouping(UIGroupType type)
    {
        List<UISysFuncData> uiList = uiFunDic[type];
        for (int i = 0; i < uiList.Count; i++)
        {
            ALDAREX.GameDataMgr.faceGotoData.UpdateMianFaceRight2((ActitityType)uiList[i].ActiveType, uiList[i]);
            if (uiList[i].IsOpening)
            {
                uiList[i].SetPosition(uiList[i].loadPos, uiList[i].index);
                uiList[i].RefreshIcon();

                for (int j = 0; j < uiList.Count; j++)
                {
                    // Example: with entries 0 to 3 where only entry 1 has isSlotNull true, open
                    // entry 3 moves to entry 1's loadPos with slot 1, then entry 3 is flagged and
                    // entry 1 unflagged.
                    if (uiList[i].index == uiList[j].index) break;

                    if (uiList[j].isSlotNull == true)
                    {
                        uiList[i].SetPosition(uiList[j].loadPos, uiList[j].index);
                        uiList[i].isSlotNull = true;
                        uiList[j].isSlotNull = false;
                        break;
                    }
                }
            }
        }
    }

    //开启功能显示 - start
    private void OpenFunctionIcon()
    {
        // One step of the unlock-tip chain. It first marks the previous step's tree-level-1 entry
        // as open, then either ends the chain or takes the top pending unit and plays its tip.
        // OpenFunctionIcon is passed to the tip's Init as its callback, so the next step is
        // started by the tip, not by a loop here.
        if (cacheFunctionUt != null)
        {
            // GetFunctionObject uses its last two arguments only in its log message.
            var prevFuntionUi = GetFunctionObject(cacheFunctionUt.GetFunctionType(), cacheFunctionUt.type, cacheFunctionUt.id);
            prevFuntionUi.IsOpening = true;
            prevFuntionUi.isSlotNull = false;
            cacheFunctionUt = null;
        }

        if (!ALDAREX.GameDataMgr.mainUIFunctionData.IsHaveOpenFuntion)
        {
            // With nothing pending, the chain ends: the flag is cleared so a later unlock can
            // start a new chain, and the guide resumes.
            isFunctionTipOpening = false;
            ALDAREX.GuideMgr.AgainGuide();
            return;
        }

        FunctionUnit fut = ALDAREX.GameDataMgr.mainUIFunctionData.TopFuntionUnit();
        // A null top unit returns and leaves isFunctionTipOpening as it was.
        if (fut == null)
        {
            return;
        }

        var fdata = GetFunctionObject(fut.GetFunctionType(), fut.type, fut.id);

        //非活动都计入
        if (fut.GetUITreeLevel() == 1)
        {
            // Only tree-level-1 units are cached, so only their entries are marked open by the
            // next step.
            cacheFunctionUt = new FunctionUnit(fut.id, fut.type);
        }

        isFunctionTipOpening = true;
        if (funtionOpenTip == null)
        {
            funtionOpenTip = new FunctionOpenTip();
            funtionOpenTip.OnAwake(view.FunctionOpenTipUI_go);
        }

        // An entry that is not open yet gets room in its group first, by shifting the later open
        // entries.
        if (fut.GetUITreeLevel() == 1 && !fdata.IsOpening)
        {
            PlayFuntionMoveAnimation(GetGroupType(fut.GetFunctionType(), fut.type, fut.id), fdata.index);
        }

        // Init and Play run 0.02 s later with the entry's object and the unit's icon data; this
        // call's id is not kept.
        BehaviourUtil.DelayCall(0.02f, () =>
        {
            funtionOpenTip.Init(fdata.gameobject, fut.GetIconAtlas(), fut.GetIcon(), fut.GetIconWidth(), fut.GetIconHeight(), fut.GetUITreeLevel(), OpenFunctionIcon);
            funtionOpenTip.Play();
        });
        EDebug.Log(EString.EFormat("开启功能：{0}", fut.GetName()));
    }

    //调整列表按钮长度
    private void SetAggregateBtnBgLen()
    {
        // Sizes the three drop-down backgrounds from how many grid children are active. It uses
        // 136 px per column, adjusted by (n−2)·(136−cellWidth), plus a small margin; one row is
        // 146 px high and two rows 292 px.
        var findAllActive_more = new List<GameObject>();
        for (int i = 0; i < view.Grid_more_grd.transform.childCount; i++)
        {
            if (view.Grid_more_grd.transform.GetChild(i).gameObject.activeSelf)
            {
                findAllActive_more.Add(view.Grid_more_grd.transform.GetChild(i).gameObject);
            }
        }
        // Up to four items sit in one row. With three items and a cellWidth of 120, the width is
        // 136·3 + 2 − 1·16 = 394. Above four, items wrap into two rows of (n+1)/2 columns, so
        // seven items give four per line.
        if (findAllActive_more.Count <= 4)
        {
            int lenth = findAllActive_more.Count;
            view.Sprite_more_sp.SetDimensions(136 * lenth + 2 - (lenth - 2) * (136 - (int)view.Grid_more_grd.cellWidth), 146);
            view.Grid_more_grd.transform.localPosition = new Vector3(78f, 3f, 0f);
            view.Grid_more_grd.repositionNow = true;
        }
        else
        {
            int lenth = (findAllActive_more.Count + 1) / 2;
            view.Grid_more_grd.maxPerLine = lenth;
            view.Sprite_more_sp.SetDimensions(136 * lenth + 2 - (lenth - 2) * (136 - (int)view.Grid_more_grd.cellWidth), 292);
            view.Grid_more_grd.transform.localPosition = new Vector3(78f, 60f, 0f);
            view.Grid_more_grd.repositionNow = true;
        }


        var findAllActive_mergeServer = new List<GameObject>();
        for (int i = 0; i < view.Grid_MergeServer_grd.transform.childCount; i++)
        {
            if (view.Grid_MergeServer_grd.transform.GetChild(i).gameObject.activeSelf)
            {
                findAllActive_mergeServer.Add(view.Grid_MergeServer_grd.transform.GetChild(i).gameObject);
            }
        }
        // Exactly three merge-server items form one row at a wider offset, two or fewer one row at
        // a narrower offset, and four or more wrap into two rows. The last test sees only counts
        // of four or more, because three is caught first.
        if (findAllActive_mergeServer.Count == 3)
        {
            view.Grid_MergeServer_grd.maxPerLine = 0;
            int lenth = findAllActive_mergeServer.Count;
            view.Sprite_MergeServer_sp.SetDimensions(136 * lenth + 5 - (lenth - 2) * (136 - (int)view.Grid_MergeServer_grd.cellWidth), 146);
            view.Grid_MergeServer_grd.transform.localPosition = new Vector3(-133f, -71f, 0f);
            view.Grid_MergeServer_grd.repositionNow = true;
        }
        else if (findAllActive_mergeServer.Count <= 2)
        {
            view.Grid_MergeServer_grd.maxPerLine = 0;
            int lenth = findAllActive_mergeServer.Count;
            view.Sprite_MergeServer_sp.SetDimensions(136 * lenth + 5 - (lenth - 2) * (136 - (int)view.Grid_MergeServer_grd.cellWidth), 146);
            view.Grid_MergeServer_grd.transform.localPosition = new Vector3(-64f, -71f, 0f);
            view.Grid_MergeServer_grd.repositionNow = true;
        }
        else if (findAllActive_mergeServer.Count > 2)
        {
            int lenth = (findAllActive_mergeServer.Count + 1) / 2;
            view.Grid_MergeServer_grd.maxPerLine = lenth;
            view.Sprite_MergeServer_sp.SetDimensions(136 * lenth + 5 - (lenth - 2) * (136 - (int)view.Grid_MergeServer_grd.cellWidth), 292);
            view.Grid_MergeServer_grd.transform.localPosition = new Vector3(80f, 213f, 0f);
            view.Grid_MergeServer_grd.repositionNow = true;
        }

        var findAllActive_train = new List<GameObject>();
        for (int i = 0; i < view.Grid_train_grd.transform.childCount; i++)
        {
            if (view.Grid_train_grd.transform.GetChild(i).gameObject.activeSelf)
            {
                findAllActive_train.Add(view.Grid_train_grd.transform.GetChild(i).gameObject);
            }
        }
        // The Train panel keeps up to eight items in one row; eleven items wrap into two rows of
        // six columns.
        if (findAllActive_train.Count <= 8)
        {
            view.Grid_train_grd.maxPerLine = 0;
            int lenth = findAllActive_train.Count;
            view.Sprite_train_sp.SetDimensions(136 * lenth + 5 - (lenth - 2) * (136 - (int)view.Grid_train_grd.cellWidth), 146);
            view.Grid_train_grd.transform.localPosition = new Vector3(80f, 73f, 0f);
            view.Grid_train_grd.repositionNow = true;
        }
        else
        {
            int lenth = (findAllActive_train.Count + 1) / 2;
            view.Grid_train_grd.maxPerLine = lenth;
            view.Sprite_train_sp.SetDimensions(136 * lenth + 5 - (lenth - 2) * (136 - (int)view.Grid_train_grd.cellWidth), 292);
            view.Grid_train_grd.transform.localPosition = new Vector3(80f, 213f, 0f);
            view.Grid_train_grd.repositionNow = true;
        }
    }

    private UIGroupType GetGroupType(FunctionEntranceType fet, int id, int type)
    {
        // Returns the group of the first entry with the given entrance type, going through the
        // lists in dictionary order, the merge-server group included. A type found in no list is
        // logged and gives UIGroupType.none, which is not a key of uiFunDic.
        var uiFunDicEnumerator = uiFunDic.GetEnumerator();
        while (uiFunDicEnumerator.MoveNext())
        {
            var uiList = uiFunDicEnumerator.Current.Value;

            for (int i = 0; i < uiList.Count; i++)
            {
                if (uiList[i].funcitonType == fet)
                {
                    return uiFunDicEnumerator.Current.Key;
                }
            }
        }

        EDebug.Log("" + EString.EFormat("{0}表-ID{1}的“function({2})”配置错误！", type == 0 ? "funciton" : "active", id, fet));
        return UIGroupType.none;
    }

    private UISysFuncData GetFunctionObject(FunctionEntranceType fet, int id, int type)
    {
        // Same search as GetGroupType, but it returns the entry itself, or null after logging when
        // no list holds the type.
        var uiFunDicEnumerator = uiFunDic.GetEnumerator();
        while (uiFunDicEnumerator.MoveNext())
        {
            var uiList = uiFunDicEnumerator.Current.Value;

            for (int i = 0; i < uiList.Count; i++)
            {
                if (uiList[i].funcitonType == fet)
                {
                    return uiList[i];
                }
            }
        }
        EDebug.Log("" + EString.EFormat("{0}表-ID{1}的“function({2})”配置错误！", type == 0 ? "funciton" : "active", id, fet));
        return null;
    }

    private void PlayFuntionMoveAnimation(UIGroupType type, int index)
    {
        // Makes room for a newly unlocked entry, with index used as a list position. Its tweeners
        // are disabled, then it takes the slot of the first later open entry, and each later open
        // entry is tweened one slot along. If no later entry is open, it takes the first slot
        // flagged isSlotNull instead, without animation.
        int lastEmptyIndex = -1;
        var uiList = uiFunDic[type];


        var uis = uiList[index].gameobject.GetComponents<UITweener>();
        if (uis != null)
        {
            for (int i = 0; i < uis.Length; i++)
            {
                uis[i].enabled = false;
            }
        }

        for (int i = 0; i < uiList.Count; i++)
        {
            if (uiList[i].index > index && uiList[i].IsOpening)
            {
                // Example: entry 2 is new, and entries 3 and 4 are open at curIndex 2 and 3. Entry
                // 2 takes entry 2's loadPos; then entry 3 tweens to entry 3's loadPos and entry 4
                // to entry 4's, with curIndex 3 and 4.
                lastEmptyIndex = uiList[i].curIndex;
                uiList[index].SetPosition(uiList[lastEmptyIndex].loadPos, lastEmptyIndex);
                uiList[index].isSlotNull = true;
                uiList[lastEmptyIndex].isSlotNull = false;
                break;
            }
        }

        if (lastEmptyIndex == -1)
        {
            for (int i = 0; i < uiList.Count; i++)
            {
                if (uiList[i].isSlotNull == true)
                {
                    uiList[index].SetPosition(uiList[i].loadPos, uiList[i].index);
                    uiList[index].isSlotNull = true;
                    uiList[i].isSlotNull = false;
                    return;
                }
            }
            return;
        }
        else
        {
            for (int i = 0; i < uiList.Count; i++)
            {
                if (uiList[i].index > index && uiList[i].IsOpening)
                {
                    lastEmptyIndex++;
                    TweenPosition tween = uiList[i].gameobject.AddComponent<TweenPosition>();
                    tween.from = uiList[i].gameobject.transform.localPosition;
                    tween.to = uiList[lastEmptyIndex].loadPos;
                    // Each shift waits one second and then lasts 0.3 s.
                    tween.delay = 1f;
                    tween.duration = 0.3f;
                    // The finish callback is attached only to the tween of the list's last entry,
                    // so PlayeMoveFinish runs only when that entry is one of those shifted.
                    // Otherwise the tweens stay in tweenMoveList until OnClose.
                    if (i == uiList.Count - 1)
                    {
                        tween.SetOnFinished(PlayeMoveFinish);
                    }
                    tween.PlayForward();
                    tweenMoveList.Add(tween);
                    uiList[i].curIndex = lastEmptyIndex;
                    uiList[i].isSlotNull = true;
                    uiList[lastEmptyIndex].isSlotNull = false;
                }
            }
        }
    }

    private void PlayeMoveFinish()
    {
        // Removes the shift tweens once the last one finishes, so a later shift starts from new
        // components.
        for (int i = 0; i < tweenMoveList.Count; i++)
        {
            UnityEngine.Object.Destroy(tweenMoveList[i]);
        }
        tweenMoveList.Clear();
    }
    #region 刷新未读邮件
    private void weiDuYouJianUpData(ZEvent go)
    {
        // setWeiDuShuLiang returns the unread count. Above zero the badge shows it, as "99+" above
        // 99; otherwise the badge hides.
        if (ALDAREX.GameDataMgr.youJianData.setWeiDuShuLiang() > 0)
        {
            view.Obj_emailReadPoint_go.SetActive(true);
            view.Obj_emailReadPoint_go.GetComponentInChildren<UILabel>().text = ALDAREX.GameDataMgr.youJianData.weiDuShuLiang > 99 ? "99+" : ALDAREX.GameDataMgr.youJianData.weiDuShuLiang.ToString();
        }
        else
        {
            view.Obj_emailReadPoint_go.SetActive(false);
        }
    }
    #endregion 刷新未读邮件

    #region 军团开启
    /// <summary>
    /// 军团齐跑显示
    /// </summary>
    /// <param name="ev"></param>
    private void UnionQiPao(ZEvent ev)
    {
        // Needs function 67; without it the bubble hides. unionStartTime 0 lights the union-war
        // dot and bubble, −1 clears both, and any other value is a delay in seconds. After that
        // delay the value is set to 0 and both light, so 120 shows them two minutes later. That
        // delayed call is not kept by id.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(67, false))
        {
            view.unionqiPao_go.SetActive(false);
            return;
        }
        int timeCount = ALDAREX.GameDataMgr.grabInterServiceData.unionStartTime;
        if (timeCount == 0)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_UNION_ZHAN, true);
            view.unionqiPao_go.SetActive(true);
        }
        else if (timeCount == -1)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_UNION_ZHAN, false);
            view.unionqiPao_go.SetActive(false);
        }
        else
        {
            BehaviourUtil.DelayCall(timeCount, () =>
            {
                ALDAREX.GameDataMgr.grabInterServiceData.unionStartTime = 0;
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_UNION_ZHAN, true);
                view.unionqiPao_go.SetActive(true);
            });
        }
    }
    #endregion 军团开启

    #region UIButtonEvent
    private void OnClickChatBtn(GameObject go)
    {
        // The chat button opens on the world channel, unlike the bubble, which opens on the
        // message's channel.
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
    }

    private void OnClickLevelBtn(GameObject go)
    {       
        ALDAREX.GameDataMgr.levelData.curChapterId = 0;//打开关卡界面都默认为第0章
        ALDAREX.GameDataMgr.levelData.functionType = FunctionType.LEVEL;
        ALDAREX.FaceCenter.OpenSceneFace();
    }

    private void OnClickChallengeBtn(GameObject go)
    {
        // Each gated click checks its function with the one-argument call and opens the face only
        // on true.
        if (ALDAREX.GameDataMgr.functionData.IsOpenChallenge())
        {
            ALDAREX.FaceCenter.OpenChallengeFace();
        }
    }

    private void OnClickRecruitBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenCard())
        {
            ALDAREX.FaceCenter.OpenCardFace(CardFaceMdt.CardToggle.Card);
        }
    }

    private void OnClickDustbinBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRecoveryFace();
    }

    private void OnClickSweepBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(138))
        {
            ALDAREX.FaceCenter.OpenQuickSweepFace();
        }
    }

    private void OnClickPvpBtn(GameObject go)
    {
        // Existing choices are overwritten, so each pvp click starts on index 0.
        ALDAREX.GameDataMgr.levelData.PvpIndex = 0;//默认打开的都是普通竞技场
        ALDAREX.FaceCenter.OpenPvpFace();
    }

    private void OnClickStoreBtn(GameObject go)
    {
        // Function 0 must be open, and shop page 1 opens only at or above its configured
        // openLevel. Below that level a floating text shows the required level.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(0, false))
        {
            return;
        }
        var shopCfg = CfgMgr.Instance.GetShoppingCfg(1); // 商城系统默认展示页 1.(169产品决定是固定的值)
        if (ALDAREX.GameDataMgr.playerData.Level >= shopCfg.openLevel)
        {
            ALDAREX.FaceCenter.OpenShopFace(1);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(127, shopCfg.openLevel));
        }
    }

    private void OnClickActionBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.YK);
    }

    private void OnClickJianianhuaBtn(GameObject go)
    {
        // Opens the dynamic activity face with the JNH unit; without a unit nothing happens.
        ActivityUnit _actUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.JNH);
        if (_actUnit != null)
        {
            ALDAREX.FaceCenter.OpenDynamicActivitiesFace(_actUnit, true);
        }
        else
        {
            return;
        }
    }

    private void OnClickBanYueQingDianBtn(GameObject go)
    {
        // The half-month button looks its unit up by DynaActityIdType.BYQD, matching its
        // visibility rule.
        ActivityUnit _actUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)DynaActityIdType.BYQD);
        if (_actUnit != null)
        {
            ALDAREX.FaceCenter.OpenDynamicActivitiesFace(_actUnit, true);
        }
        else
        {
            return;
        }
    }

    private void OnClickZhanlibipinBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenZhanLiBiPinFace();
    }

    private void OnClickXianshibaoxiangBtn(GameObject go)
    {
        // Opens the box face with the current box activity, or shows message 10000 when that
        // activity is not open.
        if (ALDAREX.GameDataMgr.activityData.isOpenXianShiBaoXiang())
        {
            ActivityUnit XianShiBaoXiangData = ALDAREX.GameDataMgr.activityData.GetXianShiBaoXiang();
            ALDAREX.FaceCenter.OpenXianShiBaoXiangFace(XianShiBaoXiangData);
            return;
        }
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(10000));
    }

    private void OnClickSignBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenQianDao();
    }

    private void OnClicBazhentuBtn(GameObject go)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(7))
        {
            return;
        }
        ALDAREX.FaceCenter.OpenEmbattleFace();
    }

    private void OnClickLeaderboardsBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTopInfoFace(101);
    }

    private void OnClickRedBagsBtn(GameObject go)
    {
        RedEnvelopesData tempData = ALDAREX.GameDataMgr.redEnvelopesData;

        // Grabs the first envelope in the list. It sends the request, marks the envelope robbed in
        // the personal dictionary, which must already hold its lmUID, removes it from the list and
        // sets the effect flag. With an empty list, a message shows and the button hides.
        if (tempData.canGrabList.Count > 0)
        {
            MsgRedEnvelopes.Instance.ReqGrabRedEnvelopes(tempData.canGrabList[0].lmUID);
            tempData._grabRedEnvelopesPersonalDic[tempData.canGrabList[0].lmUID].isRobbed = 1;
            tempData.canGrabList.Remove(tempData.canGrabList[0]);
            tempData.isEffectOpen = 1;
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(60249));
            view.Button_redBags_go.SetActive(false);
        }

    }

    private void OnClickTaskBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTaskFace(0);
    }

    private void OnClickEmailBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenYouJian();
    }

    private void OnClickMoreBtn(GameObject go)
    {
        // Toggles the More drop-down by its alpha. At 0 it expands: the icon is swapped, and the
        // overlay is placed above the UITile panel and given this handler so a click outside folds
        // it. At 1 it folds. At any alpha in between, while a tween runs, the click does nothing.
        if (tweenMoreArr == null)
        {
            tweenMoreArr = view.Sprite_more_sp.GetComponents<UITweener>();
        }
        if (view.Sprite_more_sp.alpha == 0)
        {
            view.Button_more_go.GetComponent<UISprite>().spriteName = "功能图标-更多(收起)";
            for (int i = 0; i < tweenMoreArr.Length; i++)
            {
                tweenMoreArr[i].PlayForward();
            }
            UIEventListener.Get(view.Button_zhedang_go).onClick = OnClickMoreBtn;
            // The UITile object must exist at this path each time a drop-down expands.
            int depth = GameObject.Find("UI Root/Camera/UITile(Clone)").GetComponent<UIPanel>().depth + 1;
            view.Panel_zhedang_pn.depth = depth;
            view.Button_zhedang_go.gameObject.SetActive(true);
            RefreshLeftUp2LvBtn(); //刷新 左上二级列表
        }
        else if (view.Sprite_more_sp.alpha == 1)
        {
            view.Button_more_go.GetComponent<UISprite>().spriteName = "功能图标-更多";
            for (int i = 0; i < tweenMoreArr.Length; i++)
            {
                tweenMoreArr[i].PlayReverse();
            }
            view.Button_zhedang_go.gameObject.SetActive(false);
        }

        //保存当前时间
        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(115) && !VersionMgr.Instance.isReview && Time.time - ALDAREX.GameDataMgr.crossRankData.reqTime > 30 * 60)
        {
            ALDAREX.GameDataMgr.crossRankData.reqTime = Time.time;
            MsgCrossRank.Instance.ReqCrossRankInfo();
        }
    }

    private void OnClickReTeamBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenRecommendTeam())
        {
            // Calls the More toggle first, which folds the drop-down when it is fully open, then
            // opens the recommended-team face.
            OnClickMoreBtn(null);
            ALDAREX.FaceCenter.OpenRecommendTeamFace();
        }
    }

    private void OnClickFriendBtn(GameObject go)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenBuddy())
        {
            return;
        }
        ALDAREX.FaceCenter.OpenBuddyFace();
    }

    private void OnClickCrossRankBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossRankFace();
    }

    private void OnClickArenaInterServiceTopBtn(GameObject go)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArenaInterService())
        {
            return;
        }
        // One-shot listener: it is added before the request and removed by its handler when reply
        // 15015 arrives, which opens the rank face with the reply's args.
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15015", OnOpenArenaInterServiceRankInfoFace);
        MsgArenaInterService.Instance.Req15015(-1);
    }

    private void OnOpenArenaInterServiceRankInfoFace(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenArenaInterServiceRankInfoFace(ev.args);
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15015", OnOpenArenaInterServiceRankInfoFace);
    }

    private void OnClickTrainBtn(GameObject go)
    {
        // Same toggle as the More button, for the Train drop-down, refreshing its contents before
        // expanding.
        if (tweenTrainArr == null)
        {
            tweenTrainArr = view.Sprite_train_sp.GetComponents<UITweener>();
        }
        if (view.Sprite_train_sp.alpha == 0)
        {
            for (int i = 0; i < tweenTrainArr.Length; i++)
            {
                tweenTrainArr[i].PlayForward();
            }
            UIEventListener.Get(view.Button_zhedang_go).onClick = OnClickTrainBtn;
            int depth = GameObject.Find("UI Root/Camera/UITile(Clone)").GetComponent<UIPanel>().depth + 1;
            view.Panel_zhedang_pn.depth = depth;
            view.Button_zhedang_go.gameObject.SetActive(true);
            RefreshLeftDown2LvBtn(); //刷新 左下二级列表
        }
        else if (view.Sprite_train_sp.alpha == 1)
        {
            for (int i = 0; i < tweenTrainArr.Length; i++)
            {
                tweenTrainArr[i].PlayReverse();
            }
            view.Button_zhedang_go.gameObject.SetActive(false);
        }
    }

    private void OnClickUnionBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLi())
        {
            // UnionID above 0 opens OpenShiLiJieZhu; otherwise OpenShiLi(false) opens.
            if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
            {
                ALDAREX.FaceCenter.OpenShiLiJieZhu();
            }
            else
            {
                ALDAREX.FaceCenter.OpenShiLi(false);
            }
        }
    }

    private void OnClickMinggeBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenMingGe())
        {
            ALDAREX.FaceCenter.OpenMingGeFace();
        }
    }

    private void OnClickPetBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenPetListFace(0);
    }

    private void OnClickAchievementBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenAchievementFace();
    }

    private void OnClickEquipUpgradeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenEquipUpgradeFace();
    }

    private void OnClickTotumBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTotemFace();
    }

    private void OnClickHeroBtn(GameObject go)
    {
        // The hero face opens on the WEI tab on every click.
        ALDAREX.GameDataMgr.heroData.curHeroPanelTog = HERO_COUNTRY.WEI;
        ALDAREX.FaceCenter.OpenHeroFace();
    }

    private void OnClickBagBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenEquipFace(EquipFaceMdt.EquipFaceToggle.Prop);
    }

    private void OnClickTeamBtn(GameObject go)
    {
        // Selects the hero in the first fighting slot, so Fighting must have at least one entry.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID;
        ALDAREX.FaceCenter.OpenTeamFace(0, false);
    }


    private void OnClickRechargeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(1);
    }

    private void OnClickVipPackageBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(0);
    }

    private void OnClickGrowthFundBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.CZJJ);
    }

    private void OnClickTuiJianZhenRongBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenRecommendTeam())
        {
            ALDAREX.FaceCenter.OpenRecommendTeamFace();
        }
    }

    private void OnClickXiaofeipaihangBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.XFPH))
        {
            ALDAREX.FaceCenter.OpenHuoDong(ActitityType.XFPH);
            return;
        }
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(50324));
    }

    private void OnClickBaicaishenBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.BCS))
        {
            ALDAREX.FaceCenter.OpenCaiShenFace();
            return;
        }
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(10000));
    }

    private void OnClickDamaoxianBtn(GameObject go)
    {
        // This button only shows message 10001.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(10001));
    }

    private void OnClickHeroStarBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHeroStarTrainFace(1);
    }

    private void OnClickLuckyDrawBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLuckyDrawFace();
    }

    private void OnClickOpenEggBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenEggMainUIFace();
    }

    private void OnClickOpenKingInvestmentBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenKingInvestmentFace();
    }

    private void OnClickOpenRaidersTurntableBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRaidersTurntableFace();
    }

    private void OnClickOpenDoubleRechangeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.DoubleRecharge);
    }

    private void OnClickOpenDeluxeSignBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.HHQD);
    }

    private void OnClickOpenSmallRechangeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.XECZ);
    }

    private void OnClickOpenHolidayBtn(GameObject go)
    {
        // The holiday face opens with NationalWelfare preselected.
        ALDAREX.GameDataMgr.activityData.curSeleteType = ActitityType.NationalWelfare;
        ALDAREX.FaceCenter.OpenHolidayActivityFace();
    }
    private void OnClickOpenMoneyTreeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenMoneytreeFace();
    }

    private void OnClickOpenGrabInServerShoppingBtn(GameObject go)
    {
        // The merge-server shopping sub-button opens shop page 11.
        ALDAREX.FaceCenter.OpenShopFace(11);
    }

    private void OnClickOpenGrabInServerAreaBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHuoDong(ActitityType.GrabInServerArea);
    }

    private void OnClickOpenLimitTimePreBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLimitTimePreOnClickFace();
    }
    private void OnClickOpenIntegralDrawBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenIntegralCircleDrawFace();
    }

    private void OnClickOpenGoldBodyBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGoldBodyMainFace();
    }

    private void OnClickOpenSecretTreasureBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenSecretTreasureFace();
    }

    private void OnClickOpenWuShengTreasureBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenWuShengTreasureFace();
    }

    private void OnClickOpenLimitLvBuyingBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLimitLvBuyingFace();
    }

    private void OnClickOpenGoldX5Btn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGoldX5Face();
    }

    private void OnClickHeroFlyUpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHeroFlyUpFace();
    }

    private void OnClickHandBookBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHandBook(0);
    }

    private void OnClickOfficeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenOfficeSystemFace();
    }

    private void OnClickDrumBtn(GameObject go)
    {
        // An active drum opens the drum face; otherwise the buy face opens.
        if (ALDAREX.GameDataMgr.drumSystemData.IsActiveDrum)
        {
            ALDAREX.FaceCenter.OpenDrumSystemFace();
        }
        else
        {
            ALDAREX.FaceCenter.OpenDrumBuyFace();
        }
    }

    private void OnClickLoyaltySoulBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLoyaltySoulBackPackFace();
    }

    private void OnClickGodWillTreasureBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGodWillTreasuresFace();
    }

    private void OnClickNationalBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenNationalMainFace();
    }

    private void OnClickPetAdvBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenPetAdventureMainFace();
    }

    private void OnClickRedEnvelopesBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRedEnvelopesFace(0);
    }

    private void OnClickLuxurycanaryBtn(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent(OPEN_QQ_LUXURYCANARY));
        EDebug.Log("点击黄钻");
    }

    private void OnClickCrossBossBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossReadyFace();
    }

    private void OnClickDailyGiftBtn(GameObject go)
    {
        EDebug.Log("点击直购礼包按钮");
        // Clears isDailyGift, which hides this entry on the next RefreshUIGrounpShow, and sets
        // isCanMainOpenGift before opening VIP face page 1.
        ALDAREX.GameDataMgr.vipData.isDailyGift = false;
        ALDAREX.GameDataMgr.vipData.isCanMainOpenGift = true;
        ALDAREX.FaceCenter.OpenVipFace(1);
    }

    void OnCloseGiftPop(GameObject go)
    {
        ALDAREX.GameDataMgr.vipData.isActMainTime = false;
        view.bg_gift_go.gameObject.SetActive(false);
    }

    private void OnClickRechargeRankBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRechargeRankFace();
    }

    private void OnClickConsumptionRankBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenConsumptionRankFace();
    }

    private void OnClickOPPOCommUnityBtn(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent(OPEN_OPPO_COMMUNITY));
        EDebug.Log("点击OPPO社区");
    }

    private void OnClickOppoEveryDaySign(GameObject go)
    {
        if (ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen())
        {
            ALDAREX.FaceCenter.OpenHuoDong(ActitityType.OppoEveryDaySign);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT_3, 0, JSUtil.FormatUIString(50324));
        }
    }

    private void OnPressVipGift(GameObject go, bool state)
    {
        // A press shows the gift tip and a release hides it. While pressed, isActMainTime is true.
        if (state)
        {
            // IndexOf gives the slot's position in listGO, which is the index into _ownGiftList;
            // the list must have an entry there.
            index = listGO.IndexOf(go);
            ALDAREX.GameDataMgr.vipData.giftTime = ALDAREX.GameDataMgr.vipData._ownGiftList[index].overTime;
            view.Button_gift_txt.gameObject.SetActive(true);
            view.Button_gift_txt.color = Color.green;
            ALDAREX.GameDataMgr.vipData.isActMainTime = true;
            view.bg_gift_go.gameObject.SetActive(true);

            view.gift1_txt.text = CfgMgr.Instance.GetActivityDailyGiftCfg((int)ALDAREX.GameDataMgr.vipData._ownGiftList[index].rightsGiftID).Txt_right;
            // With more than one day left the label shows whole days, so 200000 s shows
            // Floor(2.31) = 2 d. Otherwise it shows a countdown clamped at zero.
            if (ALDAREX.GameDataMgr.vipData.giftTime >= ZMG.TimeMgr.serverTime
                && ((ALDAREX.GameDataMgr.vipData.giftTime - ZMG.TimeMgr.serverTime) / (60 * 60 * 24) > 1))
            {
                view.Button_gift_txt.text = Mathf.Floor((float)(ALDAREX.GameDataMgr.vipData.giftTime - ZMG.TimeMgr.serverTime) / (60 * 60 * 24)) + " d";
            }
            else
            {
                view.Button_gift_txt.text = JSUtil.FormatStrTime((ALDAREX.GameDataMgr.vipData.giftTime >= ZMG.TimeMgr.serverTime) ? (int)(ALDAREX.GameDataMgr.vipData.giftTime - ZMG.TimeMgr.serverTime) : 0);
            }

            // Once the time has passed, the label is replaced with message 500029 in red.
            if (ALDAREX.GameDataMgr.vipData.giftTime - ZMG.TimeMgr.serverTime <= 0)
            {
                view.Button_gift_txt.text = JSUtil.FormatUIString(500029);
                view.Button_gift_txt.color = Color.red;
            }
        }
        else
        {
            ALDAREX.GameDataMgr.vipData.isActMainTime = false;
            view.bg_gift_go.gameObject.SetActive(false);
        }
    }

    private void OnClickMergeServerBtn(GameObject go)
    {
        // The drop-down is placed 881 px right of and 170 px above the button's local position on
        // every click, since RefreshUIFunGrouping can move that button.
        view.Sprite_MergeServer_sp.gameObject.transform.localPosition = new Vector2(view.Button_MergeServerActivity_go.transform.localPosition.x + 881, view.Button_MergeServerActivity_go.transform.localPosition.y + 170);

        if (tweenMergeServerArr == null)
        {
            tweenMergeServerArr = view.Sprite_MergeServer_sp.GetComponents<UITweener>();
        }

        // Same alpha toggle as More and Train, for the merge-server drop-down, refreshing its
        // sub-buttons before expanding.
        if (view.Sprite_MergeServer_sp.alpha == 0)
        {
            for (int i = 0; i < tweenMergeServerArr.Length; i++)
            {
                tweenMergeServerArr[i].PlayForward();
            }

            UIEventListener.Get(view.Button_zhedang_go).onClick = OnClickMergeServerBtn;
            int depth = GameObject.Find("UI Root/Camera/UITile(Clone)").GetComponent<UIPanel>().depth + 1;
            view.Panel_zhedang_pn.depth = depth;
            view.Button_zhedang_go.gameObject.SetActive(true);
            RefreshRightUp2LvBtn(); //刷新 合服活动列表
        }
        else if (view.Sprite_MergeServer_sp.alpha == 1)
        {
            for (int i = 0; i < tweenMergeServerArr.Length; i++)
            {
                tweenMergeServerArr[i].PlayReverse();
            }
            view.Button_zhedang_go.gameObject.SetActive(false);
        }
    }

    private void OnClickOpenGrabInServerBackBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGrabInServerBackFace();
    }

    private void OnClickOpenLevelSpecialBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLevelSpecialOnClickFace();
    }

    private void OnClickOpenNewHolidayPackBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenNewHolidayPackFace();
    }

    private void OnClickReturnGifts(GameObject go)
    {
        // The return-gifts face opens with CumulativeLogin preselected.
        ALDAREX.GameDataMgr.activityData.curSeleteType = ActitityType.CumulativeLogin;
        ALDAREX.FaceCenter.OpenReturnGiftsFace();
    }

    private void OnClickOpenCheckInGiftGivingBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCheckInGiftGivingFace();
    }

    private void OnClickOpenDigTreasureBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenDigTreasureFace();
    }

    private void OnClickOpenNewServerRankBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenNewServerRankFace();
    }


    private void OnClickOpenChargeMallBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenChargeMallFace();
    }

    private void OpenGiveAwaySSSFaceBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGiveAwaySSSFace();
    }

    private void OnClickOpenHaremMainFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHaremMainFace();
    }

    private void OnClickOpenCrossCityBossFace(GameObject go)
    {
        // Sets openMethod to 0 and requests entry into the cross-city war; the face is not opened
        // from here.
        ALDAREX.GameDataMgr.haremData.openMethod = 0;
        MsgCrossCityWar.Instance.ReqCrossCityWarInto();
    }

    private void OnClickOpenNewRechargeFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenNewRechargeFace();
    }

    private void OnClickArmsCourtFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenArmsCourtFace();
    }

    private void OnClickStarQuestFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenStarQuestFace();
    }

    #endregion
    #region  新手引导
    public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        // Finds a transform for the guide. Only BTNTYPE_MAINUI_HEROSTAR is handled: the hero-info
        // child whose ID matches itemID, narrowed to btnPath below it when a path is given. Any
        // other type logs and returns null, as does an ID with no match or a path that Find cannot
        // resolve.
        Transform _tr = null;

        if (type == (int)GuideBtnType.BTNTYPE_MAINUI_HEROSTAR)
        {
            var uiHeros = view.mTransform.GetComponentsInChildren<MainUIHeroInfo>();
            for (int i = 0; i < uiHeros.Length; i++)
            {
                if (uiHeros[i].ID == itemID)
                {
                    _tr = uiHeros[i].mTransform;

                    if (_tr != null && !string.IsNullOrEmpty(btnPath))
                    {
                        _tr = uiHeros[i].mTransform.Find(btnPath);
                    }
                    break;
                }
            }
        }
        else
        {
            EDebug.Log("新手引导--获取主界面3D英雄的动态按钮类型错误或者界面ID---即param2或param1错误");
        }

        return _tr;
    }
    #endregion

    private void OnClickSuperGiftBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenSuperGift();
    }

    private void OnClickGuanBiJiJiangKaiFang(GameObject go)
    {
        // Hides only the detail panel and leaves the icon and its effect as they are.
        view.xiangQingJieMian_go.SetActive(false);
    }

    private void OnClickJiJiangKaiFangBtn(GameObject go)
    {
        // Toggles the detail panel. Its scale tween is rewound and enabled only when the panel
        // becomes visible, and the effect object follows the panel's state.
        view.xiangQingJieMian_go.SetActive(!view.xiangQingJieMian_go.activeSelf);
        view.xiangQingJieMian_go.GetComponent<TweenScale>().ResetToBeginning();
        view.xiangQingJieMian_go.GetComponent<TweenScale>().enabled = view.xiangQingJieMian_go.activeSelf;
        view.jijiangkaifangeff_go.SetActive(view.xiangQingJieMian_go.activeSelf);
    }

    public void jiJiangKaiFangUpData(ZEvent go)
    {
        // Slides the upcoming-function icon in, then 0.3 s later refreshes its content and slides
        // it back. It returns early when the player's level is below level_min and at or above
        // level_max of the last matched entry.
        JSCNewFunctionWarningCfg cfg = CfgMgr.Instance.GetNewFunctionWarningCfg(jiJiangKaiFangID);
        if (ALDAREX.GameDataMgr.playerData.Level < cfg.level_min && ALDAREX.GameDataMgr.playerData.Level >= cfg.level_max)
            return;
        view.jiJiangKaiFang_sp.gameObject.SetActive(true);
        TweenPosition tp = view.jiJiangKaiFang_sp.GetComponent<TweenPosition>();
        tp.PlayForward();
        // The id is stored so OnClose can stop the slide-back.
        delayid = BehaviourUtil.DelayCall(0.3f, () =>
        {
            setJiJiangKaiFang(null);
            tp.PlayReverse();
        });
    }

    public void setJiJiangKaiFang(ZEvent go)
    {
        // Picks the first entry, in dictionary enumeration order, whose level is below level_min
        // and at or above level_max. With level_min 30 and level_max 20, level 25 matches. The
        // match's texts and icons fill the panel; with no match the icon hides.
        var cfgDic = CfgMgr.Instance.GetNewFunctionWarningCfgDic();
        foreach (var item in cfgDic.Values)
        {
            if ((ALDAREX.GameDataMgr.playerData.Level < item.level_min && ALDAREX.GameDataMgr.playerData.Level >= item.level_max))
            {
                view.jijiangkaifang_txt.text = JSUtil.FormatUIString(341, item.level_min);
                jiJiangKaiFangID = item.id;
                view.jiJiangKaiFang_sp.gameObject.SetActive(true);
                view.icon_sp.spriteName = item.icon;
                view.icon_sp.MakePixelPerfect();
                view.biaoTi_txt.text = item.title_name;
                view.shangJieShao_txt.text = item.des_up;
                view.xiaJieShao_txt.text = item.des_down;
                view.jiJiangKaiFang_sp.spriteName = item.iconlittle;
                view.jiJiangKaiFang_sp.MakePixelPerfect();
                view.jiJiangKaiFang_sp.gameObject.SetActive(true);
                return;
            }
        }
        view.jiJiangKaiFang_sp.gameObject.SetActive(false);
    }

    public void GiftActive(ZEvent ev)
    {
        // Rebuilds the five gift slots. If gifts are owned and the stored giftTime has passed, the
        // label shows the expired text in red and new gift info is requested.
        if (ALDAREX.GameDataMgr.vipData._ownGiftList.Count >0)
        {
            if (ALDAREX.GameDataMgr.vipData.giftTime - ZMG.TimeMgr.serverTime <= 0)  //有礼包但是已经过期，需要请求新的数据来刷新
            {
                view.Button_gift_txt.text = JSUtil.FormatUIString(500029);
                view.Button_gift_txt.color = Color.red;
                MsgVip.Instance.ReqGiftInfo();
            }
        }

        int ownOpenCount = 0;
        var _rightGiftDic = ALDAREX.GameDataMgr.vipData.giftDic;
        // Open gifts are counted over the first giftDic.Count entries of _ownGiftList, which must
        // be at least that long.
        for (uint i = 0; i < _rightGiftDic.Count; i++)
        {
            if (ALDAREX.GameDataMgr.vipData._ownGiftList[(int)i].isOpen == 1)
            {
                ownOpenCount++;
            }
        }

        // The first ownOpenCount slots are shown and the rest hidden, so three open gifts show
        // slots 0 to 2 and hide 3 and 4.
        for (int j = 0; j < 5; j++)
        {
            if (j < ownOpenCount)
            {
                // A slot within the count is shown even with no owned gift at its position; it
                // then keeps its previous sprite.
                if (ALDAREX.GameDataMgr.vipData._ownGiftList.Count > j && ALDAREX.GameDataMgr.vipData._ownGiftList[j] != null)
                {
                    view.Obj_gift_go.transform.GetChild(j).gameObject.GetComponent<UISprite>().spriteName = CfgMgr.Instance.GetActivityDailyRightCfg((int)ALDAREX.GameDataMgr.vipData._ownGiftList[j].rightsGiftID).icon_image;
                }
                view.Obj_gift_go.transform.GetChild(j).gameObject.SetActive(true);
            }
            else
            {
                view.Obj_gift_go.transform.GetChild(j).gameObject.SetActive(false);
            }
        }
    }

}
