/*
 * Lays out up to two challenge-function tiles in a challenge panel and keeps their labels and red
 * dots current. OnAwake wraps the two fixed child slots in Item objects. SetData shows one tile
 * per function id and hides the rest. ZUpdata forwards per-frame label updates to the visible
 * tiles, and OnDestroy clears them. Each Item takes its sprites, reward text and notify type from
 * its function id, subscribes to event-center events that refresh its red dot, and on click opens
 * the matching face or sends the matching request. SetData must run before ZUpdata or Refreshdata,
 * because both read the list it stores.
 */
using UnityEngine;
using SharpKit.JavaScript;
using System.Collections.Generic;
using System;
using ZMG;

[JsType(JsMode.Clr, Filename = "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
[ExecuteInEditMode]
public class ChallengeItem : UI.ItemBase
{
    /// <summary>
    /// Resource path of the prefab this item is built on.
    /// </summary>
    public static string NAME = "UI/ChallengeUI/ChallengeItem.prefab";

    /// <summary>
    /// Holds two entries after OnAwake, one per child slot, and is set to null by OnDestroy.
    /// </summary>
    public Item[] items;
    /// <summary>
    /// Function ids last passed to SetData, kept so that ZUpdata and Refreshdata can reuse them; it
    /// stays null until SetData runs.
    /// </summary>
    List<int> goups;

    /// <summary>
    /// Calls the base first and then wraps the two fixed child slots; having only two slots caps
    /// how many function ids SetData can show.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        items = new Item[2];
        items[0] = new Item(mTransform.Find("Item1_sp"));
        items[1] = new Item(mTransform.Find("Item2_sp"));
    }

    /// <summary>
    /// Clears each Item first, which drops its widget references and removes its event-center
    /// listeners, then nulls the array before the base tears down.
    /// </summary>
    public override void OnDestroy()
    {
        for (int i = 0; i < items.Length; ++i)
            items[i].Clear();

        items = null;

        base.OnDestroy();
    }

    /// <summary>
    /// With ids [A], slot 0 is shown and set to A while slot 1 is hidden; ids past the second are
    /// ignored. A hidden slot keeps its previous functionId, so GetItemByFunctionId can still match
    /// it.
    /// </summary>
    public void SetData(List<int> goups)
    {
        this.goups = goups;
        for (int i = 0; i < items.Length; ++i)
        {
            if (i < goups.Count)
                items[i].Hide(false);
            else
                items[i].Hide(true);

            if (i < goups.Count)
                items[i].SetData(goups[i]);
        }
    }

    /// <summary>
    /// Ticks only the slots whose index is below the id count, which are the visible ones; SetData
    /// must have run first, since goups is read here.
    /// </summary>
    public void ZUpdata()
    {
        for (int i = 0; i < items.Length; ++i)
        {
            if (i < goups.Count)
                items[i].ZUpdate();
        }
    }

	/// <summary>
	/// Reapplies the stored ids, which reruns each visible Item's SetData so that grey-out, labels
	/// and red dots are recomputed from current game data.
	/// </summary>
	public void Refreshdata(){
		SetData (goups);
	}

    /// <summary>
    /// Linear search over both slots, hidden ones included, that returns the first matching Item or
    /// null.
    /// </summary>
    public Item GetItemByFunctionId(int id)
    {
        for (int i = 0; i < items.Length; ++i)
        {
            if (items[i].functionId == id)
                return items[i];
        }
        return null;
    }

    /// <summary>
    /// 每一个UI单元
    /// </summary>
    public class Item
    {
        /// <summary>
        /// 大图标名字
        /// </summary>
        public UISprite icon;

        /// <summary>
        /// 备用\次数
        /// </summary>
        public UILabel Info_txt;

        /// <summary>
        /// 备用/倒计时
        /// </summary>
        public UILabel Info1_txt;

        /// <summary>
        /// 详细信息
        /// </summary>
        public UILabel Info2_txt;

        /// <summary>
        /// 奖励图标
        /// </summary>
        public UISprite Reward_sp;

        /// <summary>
        /// 扫荡图标
        /// </summary>
        public UISprite sweep_sp;

        /// <summary>
        /// 奖励
        /// </summary>
        public UILabel Reward_txt;

        /// <summary>
        /// 最上层
        /// </summary>
        public GameObject item_go;

        /// <summary>
        /// 功能Id
        /// </summary>
        public int functionId;

        /// <summary>
        /// Stays true until the first SetData call whose id has a notify type creates the red-dot
        /// prefab, so the prefab is created only once per Item.
        /// </summary>
        bool IsFirstSetDataFlag;
        /// <summary>
        /// Server time of the last countdown refresh in ZUpdate, used to limit that refresh to once
        /// per second; it starts at 0, so the first call refreshes.
        /// </summary>
        double currentCountDownTime;
        /// <summary>
        /// Uses the slot's own UISprite as the big icon and finds the labels and sprites under its
        /// Info child; each of these child paths must exist under the slot.
        /// </summary>
        public Item(Transform mTransform)
        {
            item_go = mTransform.gameObject; ;

            this.IsFirstSetDataFlag = true;
            this.icon = mTransform.GetComponent<UISprite>();
            this.Info_txt = mTransform.Find("Info/Info_txt").GetComponent<UILabel>();
            this.Info1_txt = mTransform.Find("Info/Info1_txt").GetComponent<UILabel>();
            this.Info2_txt = mTransform.Find("Info/Info2_txt").GetComponent<UILabel>();
            this.Reward_sp = mTransform.Find("Info/Reward_sp").GetComponent<UISprite>();
            this.sweep_sp = mTransform.Find("Info/sweep_sp").GetComponent<UISprite>();
            this.Reward_txt = mTransform.Find("Info/Reward_txt").GetComponent<UILabel>();

            // The sweep sprite opens the GVE quick-sweep face; SetData makes it visible only for
            // the GVE function.
            UIEventListener.Get(this.sweep_sp.gameObject).onClick = QuickSweepGve;
            // The handler reads functionId at click time, so it follows whatever SetData last
            // assigned. Nothing happens unless IsOpenFunction passes with true; SetData's grey-out
            // check passes false instead.
            UIEventListener.Get(this.item_go).onClick = (GameObject go) =>
                {
                    if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(functionId, true))
                    {
                        switch (functionId)
                        {
                            case FunctionData.FUNCTION_ARENA:
                                ALDAREX.FaceCenter.OpenArenaFace();
                                break;
                            case FunctionData.FUNCTION_ROB:
                                ALDAREX.FaceCenter.OpenRobFace();
                                break;
                            case FunctionData.FUNCTION_KRUUNU:
                                ALDAREX.FaceCenter.OpenKruunnuFaceMdt();
                                break;
                            case FunctionData.FUNCTION_FRIEND_BOSS:
                                ALDAREX.FaceCenter.OpenFriendBossFace();
                                break;
                            case FunctionData.FUNCTION_DEKARON_DAILY:
                                ALDAREX.FaceCenter.OpenDailyDekaronFace();
                                break;
                            case FunctionData.FUNCTION_TAIXUHUANJIN:
                                ALDAREX.FaceCenter.OpenTaixuFace();
                                break;
                            case FunctionData.FUNCTION_PROVING_GROUPS:
                                // Proving grounds, cross-server arena, cross-city war and the 5v5
                                // function send a request here instead of opening a face directly.
                                MsgProvingGrounds.Instance.Req14031(true);
                                break;
                            case FunctionData.FUNCTION_HALLOFFAME:
                                ALDAREX.FaceCenter.OpenHallOfFameFace();
                                break;
                            case FunctionData.FUNCTION_STYUNAIR:
                                MsgArenaInterService.Instance.Req15001();
                                break;
                            case FunctionData.FUNCTION_PVP_FIGHT_FOR:
                                ALDAREX.FaceCenter.OpenFightForFace();
                                break;
                        case FunctionData.FUNCTION_CROSSBOSS:
                                ALDAREX.FaceCenter.OpenCrossReadyFace();
                                break;
                            case FunctionData.FUNCTION_GVE:
                                // When GVE is not open, a floating error text is shown instead of
                                // the week-info request.
                                if (ALDAREX.GameDataMgr.gveData.isGveOpen)
                                {
                                    MsgGve.Instance.ReqWeekInfo(true);
                                }
                                else
                                {
                                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TYPE_ERROR, 0, JSUtil.FormatUIString(200329));
                                }
                                break;
                        case FunctionData.FUNCTION_PEAK_TRIAL:
                                ALDAREX.FaceCenter.OpenPeakTrialFace();
                                break;
                            case FunctionData.FUNCTION_BIAOCHE:
                                ALDAREX.FaceCenter.OpenBiaocheMainFace();
                                break;
                        case FunctionData.FUNCTION_PVP_CAMP_FIGHT:
                                ALDAREX.FaceCenter.OpenCampFightMainFace();
                                break;
                        case FunctionData.FUNCTION_PVP_CROSS_CITY_WAR:
                        ALDAREX.GameDataMgr.haremData.openMethod = 1;
                                MsgCrossCityWar.Instance.ReqCrossCityWarInto();
                            break;
                            case FunctionData.FUNCTION_METIER:
                                MsgCrossArena5V5.Instance.ReqInto();
                                break;
                            case FunctionData.FUNCTION_EXPLORE_LAND:
                                ALDAREX.GameDataMgr.exploreLandData.isPlayEffect = true;
                                ALDAREX.FaceCenter.OpenExploreLandFace();
                                break;
                            // Any unlisted id does nothing on click.
                            default:
                                break;
                        }
                    }
                };
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="functionId"></param>
        public void SetData(int functionId)
        {
            // The id is stored first because the click handler, ZUpdate and UpDateServerList all
            // branch on it.
            this.functionId = functionId;

            // 图像灰化
            if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(functionId, false)) JSUtil.SetNotHui(icon);
            else JSUtil.SetHui(icon);

            // nfType stays NT_none for taixu, hall of fame, the 5v5 function and unlisted ids,
            // which skips red-dot prefab creation below.
            NotifyType nfType = NotifyType.NT_none;
            // The sweep button is hidden by default, and only the GVE branch may show it again.
            this.sweep_sp.gameObject.SetActive(false);

            // Every listed case sets the same offset, and an unlisted id leaves it at zero.
            UnityEngine.Vector3 nfpos = UnityEngine.Vector3.zero;
            // Each case sets the reward label from a UI string id, sets the reward and icon sprite
            // names and renames the slot GameObject. Some cases also subscribe to an event that
            // refreshes their red dot.
            switch (functionId)
            {
                case FunctionData.FUNCTION_ROB:
                    nfType = NotifyType.NotifyTip_Challenge_Rob;
                    this.Reward_txt.text = JSUtil.FormatUIString(2304);
                    this.Reward_sp.spriteName = "sptips";
                    this.icon.spriteName = "duobao";
                    this.item_go.name = "Rob";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_DEKARON_DAILY:
                    nfType = NotifyType.NT_dailyDekaron;
                    this.Reward_txt.text = JSUtil.FormatUIString(2300);
                    this.Reward_sp.spriteName = "icon_qianbi";
                    this.icon.spriteName = "richang";
                    this.item_go.name = "dailyDekaron";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_KRUUNU:
                    {
                        nfType = NotifyType.NotifyTip_Challenge_Kruunu;
                        // Remaining count is tower_charge minus resetCount, so tower_charge 3 with
                        // resetCount 1 gives 2. The count string is used only when
                        // IsOpenKruunu(false) passes.
                        JSCVipCfg vipCfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
                        int count = vipCfg.tower_charge - (int)ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount;
                        Reward_txt.text = ALDAREX.GameDataMgr.functionData.IsOpenKruunu(false) ? JSUtil.FormatUIString(2306, count) : JSUtil.FormatUIString(2303);
                        this.Reward_sp.spriteName = "icon_gongxun";
                        this.icon.spriteName = "guoguanzhanjiang";
                        this.item_go.name = "Kruunu";
                        nfpos = new UnityEngine.Vector3(150, 383, 0);
                        break;
                    }
                case FunctionData.FUNCTION_FRIEND_BOSS:
                    nfType = NotifyType.NT_Challenge_friend_boss;
                    this.Reward_txt.text = JSUtil.FormatUIString(2307);
                    this.Reward_sp.spriteName = "sptips";
                    this.icon.spriteName = "shoulingtiaozhan";
                    this.item_go.name = "friend_boss";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_TAIXUHUANJIN:
                    this.Reward_txt.text = JSUtil.FormatUIString(2301);
                    this.Reward_sp.spriteName = "icon_wuhun";
                    this.icon.spriteName = "taixuhuanjing";
                    this.item_go.name = "taixu";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_PROVING_GROUPS:
                    nfType = NotifyType.NotifyTip_ProvingGrounps;
                    Reward_txt.text = JSUtil.FormatUIString(50208);
                    this.Reward_sp.spriteName = "icon_qhscheng";
                    this.icon.spriteName = "shilianzhidi";
                    this.item_go.name = "ProvingGrounps";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_HALLOFFAME:
                    this.Reward_txt.text = JSUtil.FormatUIString(2308);
                    this.Reward_sp.spriteName = "icon_hunjing";
                    this.icon.spriteName = "mingrentang";
                    this.item_go.name = "hallOfFame";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_ARENA:
                    nfType = NotifyType.NotityTip_Challenge_Arena;
                    Reward_txt.text = JSUtil.FormatUIString(2302);
                    this.Reward_sp.spriteName = "icon_shengwang";
                    this.icon.spriteName = "jingjichang";
                    this.item_go.name = "Arena";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    // Both arena events feed Notify_Arena. These listeners are added on every
                    // SetData call for this id and removed only in Clear.
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.PVP_AREAN_INTEGRAL_INFO, Notify_Arena);
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.PVP_ARENA_BATTLE_INFO, Notify_Arena);
                    break;
                case FunctionData.FUNCTION_STYUNAIR:
                    nfType = NotifyType.NotityTip_Challenge_Arena_Inter_Service;
                    Reward_txt.text = JSUtil.FormatUIString(2302);
                    this.Reward_sp.spriteName = "icon_shengwang";
                    this.icon.spriteName = "kuafujingjichang";
                    this.item_go.name = "ArenaInterService";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.PVP_ARENAINTERSERVICE_Notify_Integral, Notify_Arena_Inter_Service);
                    break;
                case FunctionData.FUNCTION_PVP_FIGHT_FOR:
                    nfType = NotifyType.NT_PVP_fightfor;
                    Reward_txt.text = JSUtil.FormatUIString(3703);
                    this.Reward_sp.spriteName = "icon_fenglu";
                    this.icon.spriteName = "guowangzhengduozhan";
                    this.item_go.name = "fightfor";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_PVP_CAMP_FIGHT:
                    nfType = NotifyType.NT_pvp_campfight;
                    Reward_txt.text = JSUtil.FormatUIString(4022);
                    this.Reward_sp.spriteName = "0000";
                    this.icon.spriteName = "zhenyingzhan";
                    this.item_go.name = "campfight";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    break;
                case FunctionData.FUNCTION_BIAOCHE:
                    nfType = NotifyType.NT_pvp_biaoche;
                    Reward_txt.text = "";
                    this.Reward_sp.spriteName = "0000";
                    this.icon.spriteName = "KFyabiao";
                    this.item_go.name = "biaoche";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    // The listener is registered before the server-list request goes out, so
                    // UpDateServerList is in place for that event.
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.EV_BIAOCHE_SERVERLIST, UpDateServerList);
                    MsgBiaoche.Instance.ReqServerList();
                    break;
                case FunctionData.FUNCTION_PVP_CROSS_CITY_WAR:
                    nfType = NotifyType.NotityTip_Cross_City_War;
                    Reward_txt.text = JSUtil.FormatUIString(40937);
                    this.Reward_sp.spriteName = "icon_fanrong";
                    this.icon.spriteName = "kuafuchengchizhengduo";
                    this.item_go.name = "CrossCityWar";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.EV_CROSSCITYWAR_UPDATE_FACE, NotifyCrossCity);
                    // Called once directly so that the red dot reflects current data without
                    // waiting for the event.
                    NotifyCrossCity(null);
                    break;
                case FunctionData.FUNCTION_CROSSBOSS:
                    nfType = NotifyType.CrossBossPVPNf;
                    // Cross boss hides the reward sprite and centres the label at x 0, and ZUpdate
                    // then writes the countdown text into that label.
                    Reward_sp.gameObject.SetActive(false);
                    Reward_txt.pivot = UIWidget.Pivot.Center;
                    Reward_txt.transform.localPosition = new Vector3(0, Reward_txt.transform.localPosition.y, 0f);
                    this.icon.spriteName = "kuafuboss";
                    this.item_go.name = "CrossBoss";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    CEvent.ZEventCenter.AddEventListener(PanelEventID.EV_CROSSBOSSPVPNF, Notify_CrossBoss);
                    break;
                case FunctionData.FUNCTION_GVE:
                    nfType = NotifyType.GveEnterNf;
                    // When open, the reward sprite is shown, its parent's x scale is set to 0.95
                    // and the parent moves to x -25, and the label is left-pivoted at x -91. When
                    // closed, the sprite is hidden and the label is centred. The y positions are
                    // kept in both cases.
                    if (ALDAREX.GameDataMgr.gveData.isGveOpen)
                    {
                        this.Reward_sp.gameObject.SetActive(true);
                        this.Reward_sp.spriteName = "icon_shengqisuipian";
                        this.Reward_sp.parent.transform.localScale = new UnityEngine.Vector3(0.95f, 1, 1);
                        this.Reward_sp.parent.transform.localPosition = new Vector3(-25, this.Reward_sp.parent.transform.localPosition.y, 0);
                        this.Reward_txt.text = JSUtil.FormatUIString(200297);
                        this.Reward_txt.pivot = UIWidget.Pivot.Left;
                        this.Reward_txt.transform.localPosition = new Vector3(-91, this.Reward_txt.transform.localPosition.y, 0);
                    }
                    else
                    {
                        this.Reward_sp.gameObject.SetActive(false);
                        this.Reward_txt.text = JSUtil.FormatUIString(200330);
                        this.Reward_txt.pivot = UIWidget.Pivot.Center;
                        this.Reward_txt.transform.localPosition = new Vector3(0, this.Reward_txt.transform.localPosition.y, 0);
                    }

                    // The sweep button appears only when week info of type 1 exists.
                    if (ALDAREX.GameDataMgr.gveData.GetWeekInfoByType(1) == null)
                    {
                        this.sweep_sp.gameObject.SetActive(false);
                    }
                    else
                    {
                        this.sweep_sp.gameObject.SetActive(true);
                    }

                    this.icon.spriteName = "tuanduifuben";
                    this.item_go.name = "GVE";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    // Sets the GVE red dot immediately, because no event listener is registered
                    // for it.
                    Notify_Gve();
                    break;

                case FunctionData.FUNCTION_PEAK_TRIAL:
                    Reward_txt.text = JSUtil.FormatUIString(600080);
                    nfType = NotifyType.NF_PeakTrial;
                    this.Reward_sp.spriteName = "icon_minggebaoxiang";
                    this.icon.spriteName = "dianfengshilian";
                    this.item_go.name = "PeakTrial";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    Notify_PeakTrial();
                    break;

                case FunctionData.FUNCTION_METIER:
                    nfType = NotifyType.NT_none;
                    Reward_txt.text = "";
                    Info2_txt.text = JSUtil.FormatUIString(43144);
                    Reward_sp.gameObject.SetActive(false);
                    this.icon.spriteName = "5v5jingjisai";
                    this.item_go.name = "CrossArena5V5";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);

                    break;

                case FunctionData.FUNCTION_EXPLORE_LAND:
                    // Explore land reuses the peak-trial notify type and string, so its red dot
                    // follows peakTrialData.
                    nfType = NotifyType.NF_PeakTrial;
                    Reward_txt.text = JSUtil.FormatUIString(600080);
                    Reward_sp.spriteName = "";
                    icon.spriteName = "mijingtansuo";
                    item_go.name = "ExploreLand";
                    nfpos = new UnityEngine.Vector3(150, 383, 0);
                    Notify_PeakTrial();
                    break;
            }
            // Creates the red-dot prefab once per Item, at the first SetData call whose id has a
            // notify type, placed two depth levels above the icon. Later calls only update notify
            // states.
            if (nfType != NotifyType.NT_none && IsFirstSetDataFlag)
            {
                IsFirstSetDataFlag = false;
                ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(item_go, this.icon.depth + 2, nfType, nfpos);
            }
            // Runs for every function id, so each SetData call refreshes the cross-server arena
            // notify state.
            ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Challenge_Arena_Inter_Service
                        , ALDAREX.GameDataMgr.arenaInterServiceData.NotifyArenaInterService());

        }

        /// <summary>
        /// Bound in the constructor to the sweep sprite's click.
        /// </summary>
        public void QuickSweepGve(GameObject go)
        {
            ALDAREX.FaceCenter.OpenQuickSweepGveSelFace();
        }
        /// <summary>
        /// Toggles the whole slot, and true hides it.
        /// </summary>
        public void Hide(bool isHide)
        {
            item_go.SetActive(!isHide);
        }

        /// <summary>
        /// Ignores ev and recomputes from game data, which lets SetData call it with null.
        /// </summary>
        void NotifyCrossCity(CEvent.ZEvent ev)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Cross_City_War, ALDAREX.GameDataMgr.crossCityWarData.CrossRedPoint());
        }
        void Notify_Arena_Inter_Service(CEvent.ZEvent ev)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Challenge_Arena_Inter_Service, ALDAREX.GameDataMgr.arenaInterServiceData.NotifyArenaInterService());
        }
        /// <summary>
        /// Passes the event on to NotifyArena so the arena data checks can inspect it.
        /// </summary>
        void Notify_Arena(CEvent.ZEvent ev)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Challenge_Arena, NotifyArena(ev));
        }
        void Notify_CrossBoss(CEvent.ZEvent ev)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.CrossBossPVPNf, ALDAREX.GameDataMgr.crossBossData.PvPFaceNf());
        }
        /// <summary>
        /// The red dot is set only when today's entry check and the function-open check both pass.
        /// </summary>
        void Notify_Gve(CEvent.ZEvent ev = null)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.GveEnterNf, ALDAREX.GameDataMgr.gveData.isCanEnterAllFb_Today()
                        && ALDAREX.GameDataMgr.functionData.IsOpenFunction(FunctionData.FUNCTION_GVE, false));
        }
        void Notify_PeakTrial(CEvent.ZEvent ev = null)
        {
            ALDAREX.NotifyMgr.Notify(NotifyType.NF_PeakTrial, ALDAREX.GameDataMgr.peakTrialData.IsNotify());
        }
        /// <summary>
        /// Returns true as soon as the integral check passes, otherwise the battle-log check's
        /// result; ev may be null.
        /// </summary>
        bool NotifyArena(CEvent.ZEvent ev = null)
        {
            if (ALDAREX.GameDataMgr.arenaData.NotifyTip_Integral(ev))
                return true;

            if (ALDAREX.GameDataMgr.arenaData.NotifyTip_BattleLog(ev))
                return true;

            return false;
        }
        /// <summary>
        /// Acts only while this slot shows the escort function, because the listener stays
        /// subscribed until Clear even if SetData moves the slot to another id.
        /// </summary>
        void UpDateServerList(CEvent.ZEvent ev)
        {
            uint[] data = ALDAREX.GameDataMgr.biaocheData.ServerList;
            if (functionId == FunctionData.FUNCTION_BIAOCHE)
            {
                // A null or empty list shows a fallback string and clears IsHaveServerList, which
                // makes ZUpdate skip the countdown.
                if (data == null || data.Length == 0)
                {
                    Info1_txt.text = JSUtil.FormatUIString(400051);
                    ALDAREX.GameDataMgr.biaocheData.IsHaveServerList = false;
                    return;
                }
                ALDAREX.GameDataMgr.biaocheData.IsHaveServerList = true;
                uint[] serList = data;
                string serStr = string.Empty;
                // Joins every id with "、" and appends "服" after the last one, plus "...." when
                // there are more than three. For example, [5,7] gives "5、7服" and [1,2,3,4] gives
                // "1、2、3、4服....".
                for (int i = 0; i < serList.Length; ++i)
                {
                    if (i == serList.Length - 1)
                    {
                        string ss = "";
                        if (serList.Length > 3)
                        {
                            ss = "....";
                        }
                        serStr = serStr + serList[i] + "服" + ss;
                        break;
                    }
                    serStr = serStr + serList[i] + "、";
                }
                Info1_txt.text = serStr;
            }
        }
        /// <summary>
        /// Drops the widget references, resets the countdown time and removes every event-center
        /// listener that SetData can add, whether or not this Item added it.
        /// </summary>
        public void Clear()
        {
            this.icon = null;
            this.Info_txt = null;
            this.Info1_txt = null;
            this.Info2_txt = null;
            this.Reward_sp = null;
            this.sweep_sp = null;
            this.item_go = null;
            this.Reward_txt = null;
            currentCountDownTime = 0;
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PVP_AREAN_INTEGRAL_INFO, Notify_Arena);
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PVP_ARENA_BATTLE_INFO, Notify_Arena);
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PVP_ARENAINTERSERVICE_Notify_Integral
               , Notify_Arena_Inter_Service);
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.EV_CROSSCITYWAR_UPDATE_FACE, NotifyCrossCity);
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.EV_CROSSBOSSPVPNF, Notify_CrossBoss);
            CEvent.ZEventCenter.RemoveEventListener(PanelEventID.EV_BIAOCHE_SERVERLIST, UpDateServerList);
        }

        /// <summary>
        /// 用于UI上需要改变Label的数值
        /// </summary>
        public void ZUpdate()
        {
            // Only the escort and cross-boss ids update here; any other id leaves the labels
            // unchanged.
            switch (functionId)
            {
                case FunctionData.FUNCTION_BIAOCHE:
                    {
                        // Without a server list, a fallback string is written on every call and
                        // the countdown is skipped.
                        if (!ALDAREX.GameDataMgr.biaocheData.IsHaveServerList)
                        {
                            Info2_txt.text = JSUtil.FormatUIString(400050);
                            return;
                        }

                        // Limits the countdown to at most one refresh per second of server time;
                        // the initial currentCountDownTime of 0 lets the first call through.
                        if (ZMG.TimeMgr.serverTime - currentCountDownTime >= 1)
                        {
                            currentCountDownTime = ZMG.TimeMgr.serverTime;

                            // A zero start time shows a fixed string instead of the countdown.
                            if (ALDAREX.GameDataMgr.biaocheData.startTime_KuaFu == 0)
                            {
                                Info2_txt.text = JSUtil.FormatUIString(400039);
                                return;
                            }
                            // Remaining seconds are the start time minus the server time truncated
                            // to int; for example, start 1000 and server time 940.6 give 60, which
                            // FormatStrTime then formats.
                            Info2_txt.text = JSUtil.FormatUIString(400041
                                                                 , JSUtil.FormatStrTime(ALDAREX.GameDataMgr.biaocheData.startTime_KuaFu - (int)ZMG.TimeMgr.serverTime));
                        }
                    }
                    break;
                case FunctionData.FUNCTION_CROSSBOSS:
                    // ReadyOK shares the Battle string, and any other state shows a fixed string.
                    // This branch is not throttled, and the left time is truncated to int before
                    // formatting.
                    switch (ALDAREX.GameDataMgr.crossBossData.ActivityState)
                    {
                        case CrossBossType.Ready: //跨服boss：准备阶段（xx:xx:xx）
                            Reward_txt.text = JSUtil.FormatUIString(200181, JSUtil.FormatStrTime((int)ALDAREX.GameDataMgr.crossBossData.ActivityLeftTime));
                            break;
                        case CrossBossType.ReadyOK:
                        case CrossBossType.Battle: //跨服boss：战斗阶段（xx:xx:xx）
                            Reward_txt.text = JSUtil.FormatUIString(200182, JSUtil.FormatStrTime((int)ALDAREX.GameDataMgr.crossBossData.ActivityLeftTime));
                            break;
                        default:
                            Reward_txt.text = JSUtil.FormatUIString(200119);
                            break;
                    }
                    break;
            }
        }

    }

}
