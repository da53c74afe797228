/*
 * Drives a tabbed activity panel from a shared ActivityData. It reads the activity list and the
 * selected activity type, resolves a current ActivityUnit, and shows the sub-panel that matches
 * that unit's face type. OnInit picks the selection, wires click handlers and starts asynchronous
 * prefab loads that fill several recycled wrap-content lists. OnOpen subscribes event-center
 * handlers, and OnClose removes them again. A tab click (OnClickToggle) switches the sub-panel and
 * usually sends a request; event handlers then redraw that sub-panel from the updated data. Row
 * clicks dispatch on data.curSeleteType and act on data.curSeleteTaskUnit, and ZUpdate copies
 * countdown text into timer labels while isUpdate is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using Ixlarel.Asset;
using System;
using ZMG;
using CEvent;

/// <summary>
/// Implements IZUpdate so that, between the AddUpdate in OnOpen and the RemoveUpdate in OnClose,
/// AllUpdate calls ZUpdate on each tick.
/// </summary>
public class HuoDongFaceMdt : MediatorBase<HuoDongFaceView>, IZUpdate
{
    /// <summary>
    /// Holds the background atlas names that OnInit adds; OnDestroy clears the list so a reused
    /// mediator does not collect duplicate names.
    /// </summary>
    public List<string> atlasNameList = new List<string>();
    /// <summary>
    /// Filled in whatever order the asynchronous atlas loads finish, not in name order.
    /// UpdateBgIcon searches it for the atlas holding the current background sprite.
    /// </summary>
    public List<UIAtlas> atlasPrefabList = new List<UIAtlas>();
    /// <summary>
    /// Wrap callbacks only receive the recycled GameObject, so this map finds the wrapper for that
    /// object. It holds the ten toggle rows made in InitItem.
    /// </summary>
    private Dictionary<GameObject, ActivityToggleItem> activityToggleItemDic = new Dictionary<GameObject, ActivityToggleItem>();
    /// <summary>
    /// Shared by three wraps: the five Info_warp rows, the five Equipwrap rows and the four
    /// EncryptedExchange rows all sit here, keyed by their own GameObject. Each refresh callback
    /// therefore finds its item no matter which wrap it belongs to.
    /// </summary>
    private Dictionary<GameObject, HolidayActivityTaskItem> activityTaskItemDic = new Dictionary<GameObject, HolidayActivityTaskItem>();
    //充值
    private Dictionary<GameObject, RechargeItem> activityRechargeItemDic = new Dictionary<GameObject, RechargeItem>();
    /// <summary>
    /// Reassigned from data.vipRiLiBaoList on every refresh, so it always mirrors the data object
    /// rather than keeping a private copy.
    /// </summary>
    private List<VipItem> vipRiLiBaoList = new List<VipItem>();
    private List<VipItem> vipZhouLiBaoList = new List<VipItem>();
    /// <summary>
    /// Grows in ResetOppoEverydaySignFace up to the largest MaxDay seen. Rows at or past the
    /// current MaxDay are hidden, not destroyed.
    /// </summary>
    private List<OppoDayItem> oppoItemList = new List<OppoDayItem>();
    //消费排行
    private Dictionary<GameObject, ItemBase> ExpenseWeekDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> ExpenseDayDic = new Dictionary<GameObject, ItemBase>();
    //vip每日礼包item的Dictionary
    private Dictionary<GameObject, ItemBase> VipLiBaoItemDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> RechargeItemDic = new Dictionary<GameObject, ItemBase>();
    /// <summary>
    /// 1 selects the daily gift list and 2 the weekly one. setVipPanel reads it to re-apply the
    /// active tab after a data refresh.
    /// </summary>
    private int vipLiBaoLeiXing = 1;

    /// <summary>
    /// These three fixed rows show the top three of the daily expense ranking. InitItem creates
    /// them synchronously, and OnExpenseTabClick tab 2 fills them.
    /// </summary>
    private ExpenseItem expenseItem1;
    private ExpenseItem expenseItem2;
    private ExpenseItem expenseItem3;


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HuoDongFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 12;
        }
    }

    /// <summary>
    /// Set in OnInit. OnOpen and the handlers use it without a null check, so OnInit must run
    /// before OnOpen.
    /// </summary>
    private ActivityData data = null;

    /// <summary>
    /// Created at the end of OnInit over view.oppoVipIcon_go, and filled in
    /// ResetOppoEverydaySignFace once the player's VIP level is above zero.
    /// </summary>
    InstanceIconItem oppoVipIcon = null;

    /// <summary>
    /// Releases every pooled row wrapper, the three fixed expense rows and the OPPO icon, and
    /// empties the atlas lists. It relies on OnInit having created the expense items and
    /// oppoVipIcon.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        ItemBase.ClearItemBase<ActivityToggleItem>(activityToggleItemDic);
        ItemBase.ClearItemBase<HolidayActivityTaskItem>(activityTaskItemDic);
        ItemBase.ClearItemBase(VipLiBaoItemDic);
        //消费排行
        ItemBase.ClearItemBase(ExpenseWeekDic);
        ItemBase.ClearItemBase(ExpenseDayDic);
        ItemBase.ClearItemBase(RechargeItemDic);
        ItemBase.ClearItemBase<OppoDayItem>(oppoItemList);
        activityList.Clear();

        data = null;
        expenseItem1.OnDestroy();
        expenseItem1 = null;
        expenseItem2.OnDestroy();
        expenseItem2 = null;
        expenseItem3.OnDestroy();
        expenseItem3 = null;

        this.atlasPrefabList.Clear();
        this.atlasNameList.Clear();

        this.oppoVipIcon.Clear();
        this.oppoVipIcon = null;
    }

    /// <summary>
    /// Refreshed from data.GetActivityList in OnInit and OnOpen, and whenever upDataHuoDOngGuanLi
    /// sees the activity set change. Toggle rows index into it.
    /// </summary>
    private List<ActivityUnit> activityList;

    /// <summary>
    /// The activity whose sub-panel is shown. Most handlers read it without a null check, so they
    /// assume a selection was resolved.
    /// </summary>
    private ActivityUnit curActivityUnit = null;

    /// <summary>
    /// The current unit's sorted tasks. Several wraps index into it, and it is reloaded by
    /// UpdateFace, UpdateRechargeFace, upDataChengZhangJiJin and the tab 3 branch of
    /// OnExpenseTabClick.
    /// </summary>
    private List<ActivityTaskUnit> tasklist;

    /// <summary>
    /// Resolves the selection in three steps. A missing YK selection falls back to the first
    /// activity, and a missing XSTL selection is looked up in the list by type. Any remaining miss
    /// also takes the first activity, so the selection stays null only when the list is empty.
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.activityData;
        activityList = data.GetActivityList();

        curActivityUnit = data.GetActivityUnit(data.curSeleteType);

        // Example: curSeleteType is YK, no YK unit exists, and the list holds [CZFL, XECZ].
        // curSeleteType becomes CZFL and the CZFL unit is selected.
        if (curActivityUnit == null && data.curSeleteType == ActitityType.YK && activityList.Count > 0)
        {
            data.curSeleteType = activityList[0].activityType;
            curActivityUnit = activityList[0];
        }
        // GetActivityUnit may return null even when a unit of that type is in the list, so the
        // list is scanned by activityType as a second try.
        if (curActivityUnit == null && data.curSeleteType == ActitityType.XSTL)
        {
            for (int i = 0; i < activityList.Count; i++)
            {
                if (activityList[i].activityType == data.curSeleteType)
                {
                    curActivityUnit = activityList[i];
                    break;
                }
            }
        }
        // When neither fallback matched, the first activity in the list is selected; with an
        // empty list curActivityUnit stays null and the task list starts empty.
        if (curActivityUnit == null && activityList.Count > 0)
        {
            data.curSeleteType = activityList[0].activityType;
            curActivityUnit = activityList[0];
        }
        // With no activity at all, an empty list is used so that the wrap callbacks, which compare
        // indices against tasklist.Count, hide every row instead of touching null.
        tasklist = curActivityUnit != null ? curActivityUnit.GetHaveSortTaskList() : new List<ActivityTaskUnit>();

        // This order matters: InitItem's load callbacks read activityList, curActivityUnit and
        // tasklist, so these must be set before InitItem starts the loads.
        InitRedPoint();
        InitOnClick();
        InitItem();

        this.atlasNameList.Add("HuoDongNewAtlas");
        this.atlasNameList.Add("HuoDongNew02Atlas");

        // Both atlases load in parallel. Each completion appends its UIAtlas and calls
        // UpdateBgIcon, so the background can switch atlas as soon as the one that holds the
        // sprite arrives.
        for (int i = 0; i < this.atlasNameList.Count; ++i)
        {
            // C# shares one variable across all iterations of a for loop. Copying i into index
            // gives each lambda the value of its own iteration.
            int index = i;
            AssetMgr.LoadAssetAsync(EString.EFormat("Assets/Res/UI/HuoDong/{0}.prefab", this.atlasNameList[index]), (ao) =>
            {
                this.atlasPrefabList.Add(((GameObject)ao.GetAsset()).GetComponent<UIAtlas>());
                this.UpdateBgIcon();
            });
        }

        this.oppoVipIcon = new InstanceIconItem(this.view.oppoVipIcon_go, IconType.Icon_goods);
    }

    /// <summary>
    /// Set by SetFaceObj for the activity types that show a countdown; ZUpdate returns at once
    /// while it is false.
    /// </summary>
    private bool isUpdate = false;

    /// <summary>
    /// Removes the update hook and every listener added in OnOpen, so handlers do not run against a
    /// closed view. Each Remove must name the same event string and method that was added.
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_VIP_RECHARGE", goumaiYueka);
        ZEventCenter.RemoveEventListener("EV_HUODONG_UPDATA_YUEKA", upDataYueKa);
        ZEventCenter.RemoveEventListener("EV_VIPLIBAO_SETPANEL", setVipPanel);
        ZEventCenter.RemoveEventListener("EV_CHENGZHANGJIJIN_UPDATA_PANEL", upDataChengZhangJiJin);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", upDataHuoDOngGuanLi);
        ZEventCenter.RemoveEventListener("EV_XIAOECHONGZHI_UPDATA", xiaoEChongZhiUpData);
        ZEventCenter.RemoveEventListener("EV_ACTIVE_RECEIVE_SE_STATE", ResReceiveRewards);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", UpdateReceivePanel);
        ZEventCenter.RemoveEventListener("EV_ACTIVE_RECEIVE_SE_STATE", UpdateReceivePanel);
        ZEventCenter.RemoveEventListener("EV_JIHUOMA", upDataJHM);
        ZEventCenter.RemoveEventListener("EV_EXPENSE", SetExpensePanel);
        ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.RemoveEventListener("EV_ACTIVITY_UPDATE", UpdateFace);  //刷新界面
        ZEventCenter.RemoveEventListener("EV_RECHARGEINFO", setRecharge);//充值
        ZEventCenter.RemoveEventListener("EV_OPPOEVERYDAYSIGNINFO", ResetOppoEverydaySignFace);
        ZEventCenter.RemoveEventListener("YUBIEXCHANGE_UPDATAMAIN", UpdataYuBi);//语音鼓励师   

    }

    /// <summary>
    /// Subscribes the handlers, reloads the activity list and redraws through OnClickToggle(null)
    /// for the current selection. It then positions the toggle list, chooses the recharge stage and
    /// sets panel depths.
    /// </summary>
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_VIP_RECHARGE", goumaiYueka);
        ZEventCenter.AddEventListener("EV_HUODONG_UPDATA_YUEKA", upDataYueKa);
        ZEventCenter.AddEventListener("EV_VIPLIBAO_SETPANEL", setVipPanel);
        ZEventCenter.AddEventListener("EV_CHENGZHANGJIJIN_UPDATA_PANEL", upDataChengZhangJiJin);
        ZEventCenter.AddEventListener("EV_XIAOECHONGZHI_UPDATA", xiaoEChongZhiUpData);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", upDataHuoDOngGuanLi);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", UpdateReceivePanel);
        ZEventCenter.AddEventListener("EV_ACTIVE_RECEIVE_SE_STATE", UpdateReceivePanel);
        ZEventCenter.AddEventListener("EV_JIHUOMA", upDataJHM);
        ZEventCenter.AddEventListener("EV_EXPENSE", SetExpensePanel);
        ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.AddEventListener("EV_ACTIVITY_UPDATE", UpdateFace);  //刷新界面
        ZEventCenter.AddEventListener("EV_RECHARGEINFO", setRecharge);//充值 
        ZEventCenter.AddEventListener("EV_OPPOEVERYDAYSIGNINFO", ResetOppoEverydaySignFace);
        ZEventCenter.AddEventListener("YUBIEXCHANGE_UPDATAMAIN", UpdataYuBi);//语音鼓励师   
        // Reloaded here because the activity set can change while the panel is closed.
        activityList = data.GetActivityList();
        view.Toggle_pn.depth = view.depth + 1;
        OnClickToggle(null);
        // Toggle_warp is enabled only once the toggle prefab has loaded. On the first open the
        // load callback does this scroll itself, so this branch serves later opens.
        if (this.openType == IMediator.OpenType.open && this.view.Toggle_warp.enabled)
        {
			this.view.Toggle_warp.ResetAllItem(false);
			this.view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
            // IndexOf returns -1 if the current unit is no longer in the list; that value is
            // passed to TopByIndex unchanged.
            int index = activityList.IndexOf(this.curActivityUnit) ;
            this.view.Toggle_warp.TopByIndex(index, activityList.Count, 7, this.view.Toggle_pn);
        }
        
        // Stage one takes priority. If both stages are open, rechargeLeiXing becomes 1, and if
        // neither is open it keeps its previous value and setRecharge is not called here.
        if (ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1)
        {
            ALDAREX.GameDataMgr.activityData.rechargeLeiXing = 1;
			setRecharge(null);
        }
        else if (ALDAREX.GameDataMgr.activityData.stageTwoIsOpen == 1)
        {
            ALDAREX.GameDataMgr.activityData.rechargeLeiXing = 2;
			setRecharge(null);
        }
        
        AllUpdate.AddUpdate(this);

        // The toggle panel sits one depth above the view and the content panels two above it, so
        // content draws over the toggle list.
        this.view.Info_pn.depth = view.depth + 2;
        view.Panel_VIPLB_pn.depth = view.depth + 2;
        view.Panel_CZJJ_pn.depth = view.depth + 2;
        view.Panel_expenseWeek_pn.depth = view.depth + 2;
        view.Panel_EncryptedExchange_pn.depth = view.depth + 2;
        view.Panel_Recharge_pn.depth = view.depth + 2;

        view.UI_chongzhihongbao_go.SetActive(false);

        ALDAREX.NotifyMgr.ShuangBeiChanChuNotify();


    }

    /// <summary>
    /// Attaches notification markers to both month card claim buttons and to the weekly and daily
    /// VIP gift tabs. The vectors are each marker's offset on its button.
    /// </summary>
    void InitRedPoint()
    {
        List<NotifyType> yueKaTypes = new List<NotifyType>();
        yueKaTypes.Add(NotifyType.NT_HuoDong_PTYueKa);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Btn_PTLingQu_sp.gameObject, 80, yueKaTypes, new Vector3(96, 40, 0));
        List<NotifyType> vipTypes = new List<NotifyType>();
        vipTypes.Add(NotifyType.NT_HuoDong_ZZYueKa);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Btn_CZLingQu_sp.gameObject, 80, vipTypes, new Vector3(96, 40, 0));

        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Btn_meiZhou_sp.gameObject, 80, NotifyType.NT_VIPMeiZhouFree, new Vector3(246, 40, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Btn_meiRi_sp.gameObject, 80, NotifyType.NT_VIPLiBaoFree, new Vector3(246, 40, 0));
    }

    /// <summary>
    /// Binds every button once per OnInit. Several buttons share a handler, and the shared handlers
    /// tell cases apart by data.curSeleteType or by the clicked object's name.
    /// </summary>
    void InitOnClick()
    {
        for (int i = 0; i < view.XE_baoXiangList.Length; i++)
        {
            // All chest buttons share one handler, which reads the chest index from the clicked
            // object's name.
            UIEventListener.Get(view.XE_baoXiangList[i].gameObject).onClick = XEJiangLiBaoXiangClick;
        }
        UIEventListener.Get(this.view.Btn_PTLingQu_sp.gameObject).onClick = lingQuPuTongYueKa;
        UIEventListener.Get(this.view.Btn_CZLingQu_sp.gameObject).onClick = lingQuChaoZhiYueKa;

        UIEventListener.Get(this.view.Btn_PTgouMai_sp.gameObject).onClick = putongYueka;
        // The extend button reuses the buy handler, so it is gated by the same countdown_double
        // check.
        UIEventListener.Get(view.Btn_YanChang_go.gameObject).onClick = putongYueka;

        UIEventListener.Get(this.view.Btn_CZgouMai_sp.gameObject).onClick = chaojiYueka;
        UIEventListener.Get(view.Btn_YanChang2_go.gameObject).onClick = chaojiYueka;


        UIEventListener.Get(this.view.Btn_meiRi_sp.gameObject).onClick = vipMeiRiClick;
        UIEventListener.Get(this.view.Btn_meiZhou_sp.gameObject).onClick = vipMeiZhouClick;

        UIEventListener.Get(view.CZ_Btn_gouMai_sp.gameObject).onClick = czjjGouMai;

        UIEventListener.Get(view.XECZ_Btn_lingQu_sp.gameObject).onClick = XELingQuClick;
        UIEventListener.Get(view.XECZ_Btn_chongzhi_sp.gameObject).onClick = XEChongZhiClick;

        UIEventListener.Get(view.Button_receive_go).onClick = OnClickReceiveBtn;
        // sbjjcBtn_go shares OnClickSBDLBtn with sbdlBtn_go; that handler picks a destination by
        // the selected activity type.
        UIEventListener.Get(view.sbfbBtn_go).onClick = OnClickSBFBBtn;
        UIEventListener.Get(view.sbdlBtn_go).onClick = OnClickSBDLBtn;
        UIEventListener.Get(view.sbjjcBtn_go).onClick = OnClickSBDLBtn;
        

        UIEventListener.Get(view.NameInput_btn.gameObject).onClick = OnClickJHMBtn;

        UIEventListener.Get(view.Btn_Phase1Close_sp.gameObject).onClick = RechargeFirstClick;
        UIEventListener.Get(view.Btn_Phase2Close_sp.gameObject).onClick = RechargeSecondClick;
        UIEventListener.Get(view.HongBao2_sp.gameObject).onClick = ReceiveRedEnvelopesClick;

        UIEventListener.Get(view.Help_sp.gameObject).onClick = HelpClick;
        UIEventListener.Get(view.Button_GoEveryDay_sp.gameObject).onClick = OnClickDailyGiftBtn;

        // These lambdas read curActivityUnit when clicked, not when wired, so they always use the
        // activity selected at click time.
        UIEventListener.Get(view.Btn_EveryWeekTop_sp.gameObject).onClick = (go) => { MsgActivity.Instance.Req12921(curActivityUnit.activityID); };
        UIEventListener.Get(view.Btn_EveryDayTop_sp.gameObject).onClick = (go) => { MsgActivity.Instance.Req12919(curActivityUnit.activityID); };
        UIEventListener.Get(view.Btn_EncryptedExchange_sp.gameObject).onClick = (go) => { MsgActivity.Instance.Req12923(curActivityUnit.activityID); };
        
        UIEventListener.Get(this.view.oppoGetReward_sp.gameObject).onClick = this.OnClickGetOppoVipGift;
        UIEventListener.Get(view.gotoOppo_go).onClick = this.OnClickGoToOppoGameCenter;
        
        UIEventListener.Get(view.Label_YuBiJump_txt.gameObject).onClick = this.OnClickYuBi;
          

    }

    /// <summary>
    /// Creates the three fixed expense rows, then loads row prefabs asynchronously and clones a
    /// fixed pool per wrap (4 VIP, 3 recharge, 5 weekly ranking, 10 toggles, and 5+5+4 task rows).
    /// The wraps recycle these clones as the user scrolls.
    /// </summary>
    void InitItem()
    {

        expenseItem1 = new ExpenseItem();
        expenseItem1.OnAwake(view.ExpenseItem1_go);

        expenseItem2 = new ExpenseItem();
        expenseItem2.OnAwake(view.ExpenseItem2_go);

        expenseItem3 = new ExpenseItem();
        expenseItem3.OnAwake(view.ExpenseItem3_go);

		// Starts from the daily list because vipLiBaoLeiXing starts at 1.
		vipRiLiBaoList = data.vipRiLiBaoList;
		AssetMgr.LoadAssetAsync("UI/HuoDongUI/VIPliBaoItem.prefab", (ao) =>
		{
			GameObject go = (GameObject)ao.GetAsset();
			for (int i = 0; i < 4; i++)
			{
				// The scroll view is set on the loaded prefab before cloning, so each clone copies
				// the reference and drags scroll the VIP list.
				go.GetComponent<UIDragScrollView>().scrollView = view.Obj_VIPLB_go.GetComponent<UIScrollView>();
				GameObject g = NGUITools.AddChild(this.view.VIPLB_Equipwrap.gameObject, go.gameObject);
				VIPliBaoItem vip = new VIPliBaoItem();
				vip.OnAwake(g);
				VipLiBaoItemDic.Add(g, vip);
			}
			view.VIPLB_Equipwrap.onInitializeItem = VipRiLiBaoRefreshEquip;
			// Wraps count rows downward with negative real indices, and the callbacks use
			// Mathf.Abs. Example: 6 gifts give minIndex -5, and real indices 0 to -5 map to list
			// entries 0 to 5.
			view.VIPLB_Equipwrap.minIndex = -(Mathf.CeilToInt(vipRiLiBaoList.Count) - 1);
			view.VIPLB_Equipwrap.LieShu = 1;
			view.VIPLB_Equipwrap.maxIndex = 0;
			view.VIPLB_Equipwrap.enabled = true;
			view.VIPLB_Equipwrap.cullContent = false;



		});


        AssetMgr.LoadAssetAsync("UI/HuoDongUI/RechargeItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            go.GetComponent<UIDragScrollView>().scrollView = view.Obj_Recharge_go.GetComponent<UIScrollView>();
            for (int i = 0; i < 3; i++)
            {
                GameObject g = NGUITools.AddChild(this.view.RechargeWrap.gameObject, go.gameObject);
                RechargeItem rechargeItem = new RechargeItem();
                rechargeItem.OnAwake(g);
                activityRechargeItemDic.Add(g, rechargeItem);
            }

            view.RechargeWrap.onInitializeItem = RechargeRefreshFirstEquip;
            // Reads tasklist as it stands when the load completes; RechargeFirstClick and
            // UpdateRechargeFace recompute minIndex later.
            view.RechargeWrap.minIndex = -(Mathf.CeilToInt(tasklist.Count) - 1);
            view.RechargeWrap.LieShu = 1;
            view.RechargeWrap.maxIndex = 0;
            view.RechargeWrap.enabled = true;
            view.RechargeWrap.cullContent = false;
            view.RechargeWrap.ResetAllItem(false);

            view.Recharge_sv.ResetPosition();

        });
        AssetMgr.LoadAssetAsync("UI/HuoDongUI/ExpenseItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                go.GetComponent<UIDragScrollView>().scrollView = view.ExpenseWeek_sv;
                GameObject g = NGUITools.AddChild(this.view.ExpenseWeek_Equipwrap.gameObject, go.gameObject);
                ExpenseItem expenseItem = new ExpenseItem();
                expenseItem.OnAwake(g);
                ExpenseWeekDic.Add(g, expenseItem);
            }

            view.ExpenseWeek_Equipwrap.onInitializeItem = ExpenseWeekRefreshEquip;
            // Allows ten weekly ranking rows until OnExpenseTabClick sets minIndex from the actual
            // weekly list size.
            view.ExpenseWeek_Equipwrap.minIndex = -9;
            view.ExpenseWeek_Equipwrap.LieShu = 1;
            view.ExpenseWeek_Equipwrap.maxIndex = 0;
            view.ExpenseWeek_Equipwrap.enabled = true;
            view.ExpenseWeek_Equipwrap.cullContent = false;

        });




        AssetMgr.LoadAssetAsync("UI/HuoDongUI/ActivityToggleItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                GameObject g = NGUITools.AddChild(this.view.Toggle_warp.gameObject, go.gameObject);
                ActivityToggleItem activityToggleItem = new ActivityToggleItem();
                activityToggleItem.OnAwake(g);
                activityToggleItemDic.Add(g, activityToggleItem);
                // OnClickToggle ignores the clicked object and works from data.curSeleteType, so
                // the selected type must already be updated when it runs.
                UIEventListener.Get(activityToggleItem.mTransform.gameObject).onClick += this.OnClickToggle;
            }
            
            view.Toggle_warp.onInitializeItem = RefreshToggleItem;
            view.Toggle_warp.minIndex = -activityList.Count + 1;
            view.Toggle_warp.maxIndex = 0;
            view.Toggle_warp.LieShu = 1;
            view.Toggle_warp.enabled = true;
            view.Toggle_warp.cullContent = false;

            // OnStart positions the pooled rows before the reset. The scroll is then reset and
            // moved so the current activity's toggle is at the top.
            view.Toggle_warp.OnStart();
            view.Toggle_warp.ResetAllItem(false);
			view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
            int index = activityList.IndexOf(this.curActivityUnit) ;
            view.Toggle_warp.TopByIndex(index, activityList.Count, 7, this.view.Toggle_pn);
        });

        // One task-row prefab feeds three wraps. Info_warp gets its minIndex later in UpdateFace,
        // and EncryptedExchange_Equipwrap gets its minIndex in OnExpenseTabClick tab 3.
        AssetMgr.LoadAssetAsync("UI/HuoDongUI/HolidayActivityTaskItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();

            for (int i = 0; i < 5; i++)
            {
                GameObject g = NGUITools.AddChild(this.view.Info_warp.gameObject, go.gameObject);
                HolidayActivityTaskItem holidayActivityTaskItem = new HolidayActivityTaskItem();
                holidayActivityTaskItem.OnAwake(g);
                holidayActivityTaskItem.mTransform.GetComponent<UIDragScrollView>().scrollView = view.Info_pn.GetComponent<UIScrollView>();
                UIEventListener.Get(holidayActivityTaskItem.Function_sp.gameObject).onClick += this.OnClickFunction;
                activityTaskItemDic.Add(g, holidayActivityTaskItem);
            }
            view.Info_warp.onInitializeItem = RefreshTaskItem;
            view.Info_warp.maxIndex = 0;
            view.Info_warp.LieShu = 1;
            view.Info_warp.enabled = true;
            view.Info_warp.cullContent = false;
            view.Info_warp.OnStart();




            for (int i = 0; i < 5; i++)
            {
                GameObject g = NGUITools.AddChild(this.view.Equipwrap.gameObject, go.gameObject);
                HolidayActivityTaskItem holidayActivityTaskItem = new HolidayActivityTaskItem();
                holidayActivityTaskItem.OnAwake(g);
                holidayActivityTaskItem.mTransform.GetComponent<UIDragScrollView>().scrollView = view.ChengZhangJiJin_sv;
                activityTaskItemDic.Add(g, holidayActivityTaskItem);
                UIEventListener.Get(holidayActivityTaskItem.Function_sp.gameObject).onClick += this.OnClickFunction;
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // The first growth fund list length comes from the growth fund config count;
            // upDataChengZhangJiJin later sets it from the unit's task list.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(CfgMgr.Instance.GetGrowthFundCfgDic().Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;

            //兑换码
            for (int j = 0; j < 4; j++)
            {
				GameObject g = NGUITools.AddChild(this.view.EncryptedExchange_Equipwrap.gameObject, go.gameObject);
                HolidayActivityTaskItem holidayActivityTaskItem = new HolidayActivityTaskItem();
                holidayActivityTaskItem.OnAwake(g);
                holidayActivityTaskItem.mTransform.GetComponent<UIDragScrollView>().scrollView = view.EncryptedExchange_sv;
                UIEventListener.Get(holidayActivityTaskItem.Function_sp.gameObject).onClick += this.OnClickFunction;
                activityTaskItemDic.Add(g, holidayActivityTaskItem);
            }
			view.EncryptedExchange_Equipwrap.onInitializeItem = EncryptedExchangeRefreshEquip;
            view.EncryptedExchange_Equipwrap.LieShu = 1;
            view.EncryptedExchange_Equipwrap.maxIndex = 0;
			view.EncryptedExchange_Equipwrap.enabled = true;
			view.EncryptedExchange_Equipwrap.cullContent = false;
        });
    }

    /// <summary>
    /// Claims month card 1. lingQuChaoZhiYueKa below sends 2, the same ids the buy handlers pass to
    /// ReqRecharge and upDataYueKa passes to GetVipRechargeCfg.
    /// </summary>
    void lingQuPuTongYueKa(GameObject go)
    {
        MsgActivity.Instance.ReqLingQu(1);
    }

    void lingQuChaoZhiYueKa(GameObject go)
    {
        MsgActivity.Instance.ReqLingQu(2);
    }

    /// <summary>
    /// The purchase request is sent only while the current unit's countdown_double is 0; otherwise
    /// the click does nothing.
    /// </summary>
    void putongYueka(GameObject go)
    {
        if (curActivityUnit.countdown_double == 0)
            MsgVip.Instance.ReqRecharge(1);
    }
    void chaojiYueka(GameObject go)
    {
        if (curActivityUnit.countdown_double == 0)
            MsgVip.Instance.ReqRecharge(2);
    }

    //前往VIP界面
    void OnClickDailyGiftBtn(GameObject go)
    {
		// Sets the two VIP data flags before opening the VIP face on page 1, so that face can read
		// them when it opens.
		ALDAREX.GameDataMgr.vipData.isDailyGift = false;
		ALDAREX.GameDataMgr.vipData.isCanMainOpenGift = true;
        ALDAREX.FaceCenter.OpenVipFace(1);

    }

    /// <summary>
    /// An empty code shows a tip and sends nothing. Otherwise the code goes out with the current
    /// activity id, and upDataJHM clears the input when EV_JIHUOMA arrives.
    /// </summary>
    void OnClickJHMBtn(GameObject go)
    {
        if (string.IsNullOrEmpty(view.NameInput_txt.text))
        {
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, JSUtil.FormatUIString(50142));//请输入激活码
            return;
        }
        MsgActivity.Instance.ReqJHM12909(curActivityUnit.activityID, view.NameInput_txt.text);
    }

    /// <summary>
    /// Switches the shared VIP wrap to the daily list. The new callback and minIndex must be set
    /// before ResetAllItemAndResetPositions, or the rows would redraw with the weekly callback or
    /// the old bounds.
    /// </summary>
    void vipMeiRiClick(GameObject go)
    {
        vipLiBaoLeiXing = 1;
        view.bg_sp.spriteName = "viplbbgpic";
        vipRiLiBaoList = data.vipRiLiBaoList;
        view.VIPLB_Equipwrap.onInitializeItem = VipRiLiBaoRefreshEquip;
        view.VIPLB_Equipwrap.minIndex = -(Mathf.CeilToInt(vipRiLiBaoList.Count) - 1);
		view.VIPLB_Equipwrap.ResetAllItemAndResetPositions();
		view.VIPLB_sv.ResetPosition ();
    }

    /// <summary>
    /// Clears the weekly-free notification in the data and on the marker, then rebinds the same
    /// wrap to the weekly list the same way vipMeiRiClick does for the daily one.
    /// </summary>
    void vipMeiZhouClick(GameObject go)
    {
		data.isEveryWeek = false;
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_VIPMeiZhouFree,false,0);
        vipLiBaoLeiXing = 2;
        vipZhouLiBaoList = data.vipZhouLiBaoList;
        view.bg_sp.spriteName = "viplbbgpicmeizhou";
        view.VIPLB_Equipwrap.onInitializeItem = VipZhouLiBaoRefreshEquip;
        view.VIPLB_Equipwrap.minIndex = -(Mathf.CeilToInt(vipZhouLiBaoList.Count) - 1);
		view.VIPLB_Equipwrap.ResetAllItemAndResetPositions();
		view.VIPLB_sv.ResetPosition ();
    }

	/// <summary>
    /// 第一轮充值
    /// </summary>
    /// <param name="go"></param>
    void RechargeFirstClick(GameObject go)
    {
        view.JieDuan2_go.SetActive(false);
        view.Btn_Phase1Open_sp.gameObject.SetActive(true);
        view.Btn_Phase1Close_sp.gameObject.SetActive(false);
        view.Btn_Phase2Open_sp.gameObject.SetActive(false);
        view.Btn_Phase2Close_sp.gameObject.SetActive(true);
        view.RechargeDescription1_txt.text = JSUtil.FormatUIString(500015);
        view.RechargeDescription2_txt.text = JSUtil.FormatUIString(500016);
        ALDAREX.GameDataMgr.activityData.rechargeLeiXing = 1;

        view.Obj_Recharge_go.SetActive(ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1 && ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1);
        // Rebinds the recharge wrap to the current tasklist and scrolls it back to the top.
        view.RechargeWrap.onInitializeItem = RechargeRefreshFirstEquip;
        view.RechargeWrap.minIndex = -(Mathf.CeilToInt(tasklist.Count) - 1);
        view.RechargeWrap.ResetAllItem(false);
        view.Recharge_sv.ResetPosition();
        view.Over_sp.gameObject.SetActive(ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 0 && ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1);
    }
	/// <summary>
    /// 第二轮充值
    /// </summary>
    /// <param name="go"></param>
    void RechargeSecondClick(GameObject go)
    {

        // rechargeLeiXing is set to 2 first, so both visibility expressions below evaluate to
        // false. The phase one list and its finished mark are hidden, and JieDuan2_go shows
        // instead.
        ALDAREX.GameDataMgr.activityData.rechargeLeiXing = 2;
        view.Btn_Phase1Open_sp.gameObject.SetActive(false);
        view.Btn_Phase1Close_sp.gameObject.SetActive(true);
        view.Btn_Phase2Open_sp.gameObject.SetActive(true);
        view.Btn_Phase2Close_sp.gameObject.SetActive(false);
        view.RechargeDescription1_txt.text = JSUtil.FormatUIString(500017);
        view.RechargeDescription2_txt.text = JSUtil.FormatUIString(500018);

        view.JieDuan2_go.SetActive(true);

        view.Over_sp.gameObject.SetActive(ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 0 && ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1);
        view.Obj_Recharge_go.SetActive(ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1 && ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1);
    }

    /// <summary>
    /// Hides both envelope sprites and plays the effect for 0.7 seconds. Only then does it send the
    /// receive request for the activity selected at that moment and show the opened envelope.
    /// </summary>
    void ReceiveRedEnvelopesClick(GameObject go)
    {
        view.HongBao2_sp.gameObject.SetActive(false);
        view.HongBao1_sp.gameObject.SetActive(false);
        view.UI_chongzhihongbao_go.SetActive(true);
        BehaviourUtil.DelayCall(0.7f, () =>
        {
            MsgActivity.Instance.ReqReceiveRedEnvelopes(curActivityUnit.activityID);
            view.UI_chongzhihongbao_go.SetActive(false);
            view.HongBao1_sp.gameObject.SetActive(true);
        });
    }

    void HelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500022), JSUtil.FormatUIString(500023));
    }


    /// <summary>
    /// CZJJ checks locally that VIP level is at least 2 and that Gold reaches config entry 50's
    /// int_value before asking the server. CJCZJJ goes through recharge id 24 with no local check,
    /// and other types do nothing.
    /// </summary>
    void czjjGouMai(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.CZJJ:
                if (ALDAREX.GameDataMgr.playerData.VipLevel < 2)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, JSUtil.FormatUIString(60156, 2));
                    return;
                }
                if (ALDAREX.GameDataMgr.playerData.Gold < CfgMgr.Instance.GetAllConfigCfg(50).int_value)
				{
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, JSUtil.FormatUIString(60159));//您的元宝不足，无法购买
                    return;
                }
                MsgActivity.Instance.ReqCZ_chengZhangJiJinGouMai();
                break;

            case ActitityType.CJCZJJ:
                MsgVip.Instance.ReqRecharge(24);//超级成长基金
                break;
        }
    }

    /// <summary>
    /// Takes the text after the first underscore of the chest's name as its index. A name "Box_3"
    /// stores rewardIndex 3; a name with no underscore or a non-numeric part makes the parse throw.
    /// </summary>
    void XEJiangLiBaoXiangClick(GameObject go)
    {
        int index = int.Parse(go.name.Split('_')[1]);
        data.rewardIndex = index;

        ALDAREX.FaceCenter.OpenJiangLiNeiRongFaceMdt(curActivityUnit.activityID);
    }

    void XELingQuClick(GameObject go)
    {
        MsgActivity.Instance.ReqXiaoEChongZhiLingQu(curActivityUnit.activityID);
    }

    void XEChongZhiClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(1);
    }

    /// <summary>
    /// Registers ResReceiveRewards just before the request so that it handles the reply; that
    /// handler removes itself first. curActiveId is the period last resolved by UpdateReceivePanel.
    /// </summary>
    void OnClickReceiveBtn(GameObject go)
    {
        CEvent.ZEventCenter.AddEventListener("EV_ACTIVE_RECEIVE_SE_STATE", ResReceiveRewards);
        MsgActivity.Instance.ReqReceiveStrengthAndEnergy(ActivityData.ReceiveSEIdToTimepart(curActiveId));
    }

    void OnClickSBFBBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenSceneFace(true, 1);
    }

    /// <summary>
    /// Maps each double-drop activity type to a fixed FaceGoto target; any type not listed does
    /// nothing.
    /// </summary>
    void OnClickSBDLBtn(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.JBFBSB:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(11001);
                break;
            case ActitityType.JYFBSB:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(12001);
                break;
            case ActitityType.ZBJLSB:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(13001);
                break;
            case ActitityType.BWJYSB:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(14001);
                break;
            case ActitityType.BWJLSB:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(15001);
                break;
            case ActitityType.GrabInServerArea:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(10001);
                break;
        }
    }

    /// <summary>
    /// An already claimed gift only shows a tip. A player who entered through the OPPO game center
    /// gets the sign request. Anyone else gets a dialog whose single action opens the game center,
    /// with two button labels.
    /// </summary>
    public void OnClickGetOppoVipGift(GameObject go)
    {
        if(ALDAREX.GameDataMgr.oppoEverydaySignData.isOppoVipGiftGet)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, 200408.FormatUIString());
            return;
        }
        if (ALDAREX.GameDataMgr.oppoEverydaySignData.IsOPPOGameCenterEnter())
        {
            MsgActivity.Instance.ReqOppoVIPSign(ALDAREX.GameDataMgr.oppoEverydaySignData.activityID);
        }
        else
        {
            ALDAREX.FaceCenter.OpenDialogFace(200414.FormatUIString(), DialogType.None, new System.Action[] { () =>
            {
                ALDAREX.GameDataMgr.oppoEverydaySignData.GoToOppoGameCenter();
            }}, new string[] { 200416.FormatUIString(), 200415.FormatUIString() });
        }
    }

    public void OnClickGoToOppoGameCenter(GameObject go)
    {
        ALDAREX.GameDataMgr.oppoEverydaySignData.GoToOppoGameCenter();
    }
    /// <summary>
    /// Jumps straight to the SingleRebate activity if it exists. It sets the selection and
    /// sub-panel itself instead of going through OnClickToggle, requests the rebate info, and
    /// scrolls the toggle list to that activity.
    /// </summary>
    private void OnClickYuBi(GameObject go)
    {
        if (data.isHaveActivity(ActitityType.SingleRebate))
        {
            data.curSeleteType = ActitityType.SingleRebate;
            curActivityUnit = data.GetActivityUnit(data.curSeleteType);
            SetFaceObj();
            MsgActivity.Instance.ReqSingleRebateInfo(this.curActivityUnit.activityID);
            this.view.Toggle_warp.ResetAllItem(false);
            this.view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
            int index = this.activityList.IndexOf(this.curActivityUnit) ;
            this.view.Toggle_warp.TopByIndex(index, this.activityList.Count, 7, this.view.Toggle_pn);
        }
    }
    #region Update

    /// <summary>
    /// Picks the background and sends the fetch request for the fund type. It then draws at once
    /// from current data, and the panel redraws again when EV_CHENGZHANGJIJIN_UPDATA_PANEL arrives.
    /// </summary>
    void setChengZhang(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.CZJJ:
                view.czjjbg_sp.spriteName = "czjjbgpic";

                MsgActivity.Instance.ReqCZ_chengZhangJiJinHuoQu();
                break;
            case ActitityType.CJCZJJ:
                view.czjjbg_sp.spriteName = "HHJJbgpic";

                MsgActivity.Instance.ReqCJCZJJ12671((uint)curActivityUnit.activityID);
                break;
        }
        upDataChengZhangJiJin(null);
    }

    /// <summary>
    /// Forces the daily tab and shows the player's VIP level, then asks for claim status.
    /// setVipPanel, bound to EV_VIPLIBAO_SETPANEL, redraws the gift list.
    /// </summary>
    void setVip(GameObject go)
    {
        view.Btn_meiRi_sp.GetComponent<UIToggle>().Set(true);
        vipLiBaoLeiXing = 1;

        view.bg_sp.spriteName = "viplbbgpic";

        view.TS_lingQu_txt.text = JSUtil.FormatUIString(16, ALDAREX.GameDataMgr.playerData.VipLevel);
        //判断vip是否已经领取奖励
        MsgActivity.Instance.ReqVip_HuoQuZhuangTai();

    }

    /// <summary>
    /// 消费排行
    /// </summary>
    void XiaoFeiPaiHangBtnClick(GameObject go)
    {
        // Clears the expense notification in the data and on the marker before requesting the
        // weekly ranking.
        data.expenseIsNotify = false;
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_XFPH, data.expenseIsNotify, 0);
        MsgActivity.Instance.Req12921(curActivityUnit.activityID);
    }

    /// <summary>
    /// Sets the description only for the five listed types; GKCCSB also comes here but keeps its
    /// previous text. The notification state for the type is then turned off and the double-drop
    /// markers are refreshed.
    /// </summary>
    void ShuangBeiChanChuBtnClick(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.JBFBSB:
            case ActitityType.JYFBSB:
            case ActitityType.ZBJLSB:
            case ActitityType.BWJYSB:
            case ActitityType.BWJLSB:
                view.sbdlContent_txt.text = curActivityUnit.doubleContent01;
                break;
        }
        data.CanNotifyFBState(data.curSeleteType);
        data.SetNotifyFBState(data.curSeleteType, false);
        ALDAREX.NotifyMgr.ShuangBeiChanChuNotify();
    }

    void ShuangBeiJingJiChang()
    {
        // The config int is a percentage. Example: an int_value of 150 gives 1.5 and shows "x1.5".
        float multiple = CfgMgr.Instance.GetAllConfigCfg(1147).int_value * 0.01f;
        view.sbjjcValue_txt.text = "x" + multiple;
    }

    /// <summary>
    /// Rows past the list end are hidden. A task with IsShow false keeps its index, so its row is
    /// hidden in place rather than filled by the next task.
    /// </summary>
    void RefreshTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityTaskItem item = activityTaskItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= tasklist.Count || !tasklist[index].IsShow)
        {
            go.SetActive(false);
            return;
        }
        // Reactivates a recycled row that an earlier refresh hid because of a shorter list.
        if (!go.activeSelf)
            go.SetActive(true);
        item.Init(tasklist[index]);
    }

    /// <summary>
    /// Fills one toggle row from activityList; rows past the list end are hidden.
    /// </summary>
    void RefreshToggleItem(GameObject go, int wrapIndex, int realIndex)
    {
        ActivityToggleItem item = activityToggleItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= activityList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.Init(activityList[index]);
    }

    /// <summary>
    /// Growth fund rows read tasklist, which upDataChengZhangJiJin reloads before resetting this
    /// wrap.
    /// </summary>
    void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityTaskItem item = activityTaskItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= tasklist.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.Init(tasklist[index]);
    }

    /// <summary>
    /// Re-reads data.vipRiLiBaoList on each call, so rows show the data as of this refresh even if
    /// the list object was replaced.
    /// </summary>
    void VipRiLiBaoRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        vipRiLiBaoList = data.vipRiLiBaoList;
        VIPliBaoItem item = (VIPliBaoItem)VipLiBaoItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= vipRiLiBaoList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.setMeiRiPanel(vipRiLiBaoList[index]);
    }

    /// <summary>
    /// Same as the daily callback, but reads the weekly list and fills the row with
    /// setMeiZhouPanel.
    /// </summary>
    void VipZhouLiBaoRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        vipZhouLiBaoList = data.vipZhouLiBaoList;
        VIPliBaoItem item = (VIPliBaoItem)VipLiBaoItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= vipZhouLiBaoList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.setMeiZhouPanel(vipZhouLiBaoList[index]);
    }

    /// <summary>
    /// The row's unit must be assigned before Init, because Init draws from it.
    /// </summary>
    void RechargeRefreshFirstEquip(GameObject go, int wrapIndex, int realIndex)
    {
        RechargeItem item = activityRechargeItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= tasklist.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.unit = tasklist[index];
        item.Init();
    }

    /// <summary>
    /// Each weekly ranking row also gets the player's own weekly rank, passed as the second
    /// argument to SetData.
    /// </summary>
    void ExpenseWeekRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        ExpenseItem item = (ExpenseItem)ExpenseWeekDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= data.expenseRankDataWeekList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.SetData(data.expenseRankDataWeekList[index], data.myrank_week);
    }

    /// <summary>
    /// Reads tasklist, which tab 3 of OnExpenseTabClick reloads just before resetting this wrap.
    /// </summary>
    void EncryptedExchangeRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityTaskItem item = activityTaskItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= tasklist.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        item.Init(tasklist[index]);
    }

    /// <summary>
    /// After a recharge event, requests the month card data again; upDataYueKa draws it when
    /// EV_HUODONG_UPDATA_YUEKA arrives.
    /// </summary>
    void goumaiYueka(ZEvent go)
    {
        MsgActivity.Instance.ReqHuoQu();
    }

    /// <summary>
    /// 月卡更新界面
    /// </summary>
    void upDataYueKa(ZEvent go)
    {
        bool commonStart = data.commonStart == 1;
        uint commonLeftDays = data.commonLeftDays;
        bool commonCanGet = data.commonCanGet == 1;
        bool advanceStart = data.advanceStart == 1;
        bool advanceCanGet = data.advanceCanGet == 1;
        uint advanceLeftDays = data.advanceLeftDays;

        if (commonStart)
        {
            view.PT_jinRiShengYu_txt.gameObject.SetActive(true);
            view.Btn_YanChang_go.SetActive(true);
            if (commonLeftDays == 0)
            {
                view.Btn_PTgouMai_sp.gameObject.SetActive(true);
                view.btn_PTGouMai_txt.text = JSUtil.FormatUIString(60127);
                view.Btn_PTLingQu_sp.gameObject.SetActive(false);
            }
            else
            {
                view.Btn_PTgouMai_sp.gameObject.SetActive(false);
                view.Btn_PTLingQu_sp.gameObject.SetActive(true);
                // The disabled state needs both the collider turned off, to block clicks, and the
                // button state set to Disabled, for the grey look.
                view.Btn_PTLingQu_sp.GetComponent<BoxCollider>().enabled = commonCanGet;
                view.Btn_PTLingQu_sp.GetComponent<UIButton>().state = commonCanGet ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
                view.btn_PTLingQu_txt.text = JSUtil.FormatUIString(commonCanGet ? 60128 : 60129);
            }
        }
        else
        {
            view.Btn_PTgouMai_sp.gameObject.SetActive(true);
            view.btn_PTGouMai_txt.text = JSUtil.FormatUIString(60126);
            view.Btn_PTLingQu_sp.gameObject.SetActive(false);
            view.PT_jinRiShengYu_txt.gameObject.SetActive(false);
            view.Btn_YanChang_go.SetActive(false);
        }
        JSCVipRechargeCfg commonCfg = CfgMgr.Instance.GetVipRechargeCfg(1);
        view.PT_jinRiShengYu_txt.text = JSUtil.FormatUIString(60130, commonLeftDays);
        // Config rmb is divided by 100 for display. Example: rmb 3000 shows as 30.
        view.PT_huaFei_txt.text = JSUtil.ConvertFormatUIString(60132, commonCfg.rmb / 100f);
        view.PT_huoDeYuanBao_txt.text = commonCfg.gold.ToString();
        view.PT_tianShu_txt.text = commonCfg.activeDay.ToString();
        view.PT_yuanBao_txt.text = commonCfg.reward_num.ToString();

        if (!advanceStart)
        {
            view.Btn_CZgouMai_sp.gameObject.SetActive(true);
            view.btn_CZGouMai_txt.text = JSUtil.FormatUIString(60126);
            view.Btn_CZLingQu_sp.gameObject.SetActive(false);
            view.CZ_jinRiShengYu_txt.gameObject.SetActive(false);
            view.Btn_YanChang2_go.SetActive(false);
        }
        else
        {
            view.CZ_jinRiShengYu_txt.gameObject.SetActive(true);
            view.Btn_YanChang2_go.SetActive(true);
            if (advanceLeftDays == 0)
            {
                view.Btn_CZgouMai_sp.gameObject.SetActive(true);
                view.btn_CZGouMai_txt.text = JSUtil.FormatUIString(60127);
                view.Btn_CZLingQu_sp.gameObject.SetActive(false);
            }
            else
            {
                view.Btn_CZgouMai_sp.gameObject.SetActive(false);
                view.Btn_CZLingQu_sp.gameObject.SetActive(true);
                view.Btn_CZLingQu_sp.GetComponent<BoxCollider>().enabled = advanceCanGet;
                view.Btn_CZLingQu_sp.GetComponent<UIButton>().state = advanceCanGet ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
                view.btn_CZLingQu_txt.text = JSUtil.FormatUIString(advanceCanGet ? 60128 : 60129);
            }
        }
        JSCVipRechargeCfg advanceCfg = CfgMgr.Instance.GetVipRechargeCfg(2);
        view.CZ_jinRiShengYu_txt.text = JSUtil.FormatUIString(60130, advanceLeftDays);
        view.CZ_huaFei_txt.text = JSUtil.ConvertFormatUIString(60132, advanceCfg.rmb / 100f);
        view.CZ_huoDeYuanBao_txt.text = advanceCfg.gold.ToString();
        view.CZ_tianShu_txt.text = advanceCfg.activeDay.ToString();
        view.CZ_yuanBao_txt.text = advanceCfg.reward_num.ToString();

        // Redraws the toggle rows so they reflect the new card state.
        view.Toggle_warp.ResetAllItem(true);
    }

    void upDataJHM(ZEvent ev)
    {
        // Both the label and the input value are cleared, so the field looks empty and reads as
        // empty.
        view.NameInput_txt.text = string.Empty;
        view.NameInput_ip.value = string.Empty;
    }

    /// <summary>
    /// Redraws toggles and re-applies the current VIP tab, so new server data shows in whichever
    /// list is open.
    /// </summary>
    void setVipPanel(ZEvent go)
    {
        view.Toggle_warp.ResetAllItem(true);
        if (vipLiBaoLeiXing == 1)
        {
            view.Btn_meiRi_sp.GetComponent<UIToggle>().Set(true);
            vipMeiRiClick(null);
            view.bg_sp.spriteName = "viplbbgpic";
        }
        else if (vipLiBaoLeiXing == 2)
        {
            view.Btn_meiZhou_sp.GetComponent<UIToggle>().Set(true);
            vipMeiZhouClick(null);
            view.bg_sp.spriteName = "viplbbgpicmeizhou";
        }
    }

    /// <summary>
    /// 充值红包面板
    /// </summary>
    void setRecharge(ZEvent go)
    {
        ActivityData activityData = ALDAREX.GameDataMgr.activityData;
        view.Over_sp.gameObject.SetActive(activityData.stageOneIsOpen == 0 && activityData.rechargeLeiXing == 1);
        view.Obj_Recharge_go.SetActive(activityData.stageOneIsOpen == 1 && activityData.rechargeLeiXing == 1);
        view.HongBao2_sp.GetComponent<BoxCollider>().enabled = activityData.isReceived == 0;
        // UIToggle.Set only updates the tab visuals; the matching click handler is called directly
        // to redraw the content.
        if (activityData.rechargeLeiXing == 1)
        {
            view.Btn_Phase1Close_sp.GetComponent<UIToggle>().Set(true);
            RechargeFirstClick(null);
        }
        else if (activityData.rechargeLeiXing == 2)
        {
            view.Btn_Phase2Close_sp.GetComponent<UIToggle>().Set(true);
            RechargeSecondClick(null);
        }
        view.RechargeQuotaNum_txt.text = activityData.totalRecharge.ToString();
        view.RedEnvelopeNum_txt.text = activityData.packetNum.ToString();

        // The HongBao2_sp collider ends up enabled exactly when stage two is open. The amount
        // label sits at x 42 beside the ingot icon, or at x 0 with the icon hidden.
        if (activityData.stageTwoIsOpen == 1)
        {
            view.YuanBaoNum2_txt.text = activityData.dailyLuckyMoney.ToString();
            view.YuanBaoNum_txt.text = activityData.dailyLuckyMoney.ToString();
            view.YuanBaoNum2_txt.transform.localPosition = new Vector3(42, -105, 0);
            view.HongBao2_sp.GetComponent<BoxCollider>().enabled = true;
            view.yuanbao1_sp.enabled = true;
        }
        else
        {
            view.YuanBaoNum2_txt.text = JSUtil.FormatUIString(500021);
            view.HongBao2_sp.GetComponent<BoxCollider>().enabled = false;
            view.yuanbao1_sp.enabled = false;
            view.YuanBaoNum2_txt.transform.localPosition = new Vector3(0, -105, 0);
        }

        // isReceived == 1 swaps the closed envelope for the opened one.
        bool isReceived = activityData.isReceived == 1;
        view.HongBao2_sp.gameObject.SetActive(!isReceived);
        view.HongBao1_sp.gameObject.SetActive(isReceived);

        view.LeiJiLingQuNum_txt.text = activityData.receiveNum.ToString();
        view.RechargeQuota_txt.text = JSUtil.FormatUIString(500019);
        view.RedEnvelope_txt.text = JSUtil.FormatUIString(500020);
        // Reloads tasklist from curActivityUnit, so a unit must be selected when this runs.
        UpdateRechargeFace(null);
    }

    /// <summary>
    /// The selected tab uses the highlighted sprite and white text, and other tabs get the plain
    /// sprite with a muted text color. MakePixelPerfect resizes the widget to the new sprite's
    /// native size.
    /// </summary>
    void SetExpenseTab(UISprite tabSprite, UIWidget tabLabel, bool isSelected)
    {
        tabSprite.spriteName = isSelected ? "fenxuankaxz" : "fenxuanka";
        tabSprite.MakePixelPerfect();
        tabLabel.color = isSelected ? Color.white : new Color(0.70980394f, 0.5803922f, 0.5137255f, 1f);
    }

    /// <summary>
    /// 消费排行分页
    /// </summary>
    void OnExpenseTabClick(int tab)
    {
        view.Toggle_warp.ResetAllItem(true);
        SetExpenseTab(view.Btn_EveryWeekTop_sp, view.EveryWeekTop_txt, tab == 1);
        SetExpenseTab(view.Btn_EveryDayTop_sp, view.EveryDayTop_txt, tab == 2);
        SetExpenseTab(view.Btn_EncryptedExchange_sp, view.EncryptedExchange_txt, tab == 3);
        view.WeekTop_go.SetActive(tab == 1);
        view.DayTop_go.SetActive(tab == 2);
        view.EncryptedExchange_go.SetActive(tab == 3);

        // The reward config comes from the current activity's paramater3. A null config leaves the
        // reward icons unchanged and shows string 33 in the weekly description.
        JSCExpenseRankCfg expenseRankCfg = CfgMgr.Instance.GetExpenseRankCfg(curActivityUnit.paramater3);
        if (tab == 1)
        {
            // Example: 8 weekly entries give minIndex -7, so the wrap shows 8 rows.
            view.ExpenseWeek_Equipwrap.minIndex = -(Mathf.CeilToInt(data.expenseRankDataWeekList.Count) - 1);
            view.ExpenseWeek_Equipwrap.ResetAllItem(false);
            view.ExpenseWeek_sv.ResetPosition();
            if (data.expenseRankDataWeekList == null || data.expenseRankDataWeekList.Count == 0)
                view.NoData_txt.text = JSUtil.FormatUIString(50327);
            else
                view.NoData_txt.text = "";

            if (expenseRankCfg != null)
            {
                // Each reward slot is shown only when its item id is positive, and its icon is
                // filled through the SetIconType callback.
                if (expenseRankCfg.itemID1 > 0)
                {
                    view.ExpenseWeek_InsIcon_1.mTransform.gameObject.SetActive(true);
                    view.ExpenseWeek_InsIcon_1.SetIconType(() =>
                    {
                        view.ExpenseWeek_InsIcon_1.GoodsIcon.Initialize((uint)expenseRankCfg.itemID1);
                        view.ExpenseWeek_InsIcon_1.GoodsIcon.SetGoodNum((uint)expenseRankCfg.itemNum1);
                        view.ExpenseWeek_InsIcon_1.GoodsIcon.SetTipsFace(true);
                    });
                }
                else
                {
                    view.ExpenseWeek_InsIcon_1.mTransform.gameObject.SetActive(false);
                }
                if (expenseRankCfg.itemID2 > 0)
                {
                    view.ExpenseWeek_InsIcon_2.mTransform.gameObject.SetActive(true);
                    view.ExpenseWeek_InsIcon_2.SetIconType(() =>
                    {
                        view.ExpenseWeek_InsIcon_2.GoodsIcon.Initialize((uint)expenseRankCfg.itemID2);
                        view.ExpenseWeek_InsIcon_2.GoodsIcon.SetGoodNum((uint)expenseRankCfg.itemNum2);
                        view.ExpenseWeek_InsIcon_2.GoodsIcon.SetTipsFace(true);
                    });
                }
                else
                {
                    view.ExpenseWeek_InsIcon_2.mTransform.gameObject.SetActive(false);
                }
                if (expenseRankCfg.itemID3 > 0)
                {
                    view.ExpenseWeek_InsIcon_3.mTransform.gameObject.SetActive(true);
                    view.ExpenseWeek_InsIcon_3.SetIconType(() =>
                    {
                        view.ExpenseWeek_InsIcon_3.GoodsIcon.Initialize((uint)expenseRankCfg.itemID3);
                        view.ExpenseWeek_InsIcon_3.GoodsIcon.SetGoodNum((uint)expenseRankCfg.itemNum3);
                        view.ExpenseWeek_InsIcon_3.GoodsIcon.SetTipsFace(true);
                    });
                }
                else
                {
                    view.ExpenseWeek_InsIcon_3.mTransform.gameObject.SetActive(false);
                }
            }
        }
        else if (tab == 2)
        {
            // Shows up to three day entries in the fixed rows; the first row's absence also shows
            // the no-data text.
            List<ExpenseRankUnit> dayList = data.expenseRankDataDayList;
            if (dayList.Count > 0)
            {
                view.NoData_txt.text = "";
                view.ExpenseItem1_go.SetActive(true);
                expenseItem1.SetData(dayList[0], data.myrank_day);
            }
            else
            {
                view.NoData_txt.text = JSUtil.FormatUIString(50327);
                view.ExpenseItem1_go.SetActive(false);
            }
            if (dayList.Count > 1)
            {
                view.ExpenseItem2_go.SetActive(true);
                expenseItem2.SetData(dayList[1], data.myrank_day);
            }
            else
            {
                view.ExpenseItem2_go.SetActive(false);
            }
            if (dayList.Count > 2)
            {
                view.ExpenseItem3_go.SetActive(true);
                expenseItem3.SetData(dayList[2], data.myrank_day);
            }
            else
            {
                view.ExpenseItem3_go.SetActive(false);
            }
        }
        else if (tab == 3)
        {
            // Reloads the sorted tasks before resizing the exchange wrap, because
            // EncryptedExchangeRefreshEquip reads tasklist.
            tasklist = curActivityUnit.GetHaveSortTaskList();
            view.EncryptedExchange_Equipwrap.minIndex = -(tasklist.Count - 1);
            view.EncryptedExchange_Equipwrap.ResetAllItem(true);
        }

        // A rank of zero or below means unranked and shows string 33 instead of a number.
        view.week_myrank_txt.text = data.myrank_week <= 0 ? JSUtil.FormatUIString(33) : data.myrank_week.ToString();
        view.week_myjifen_txt.text = data.myscore_week.ToString();
        view.week_context_txt.text = expenseRankCfg == null ? JSUtil.FormatUIString(33) : JSUtil.FormatUIString(50328, expenseRankCfg.needPoints);
        view.day_myrank_txt.text = data.myrank_day <= 0 ? JSUtil.FormatUIString(33) : data.myrank_day.ToString();
        view.day_myjifen_txt.text = data.myscore_day.ToString();
        view.day_title_txt.text = JSUtil.FormatUIString(50310, JSUtil.GetChinasesNum((int)data.rankday));
        view.EncryptedExchangeNum_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.ENCRYPTKEY).ToString();
    }

    /// <summary>
    /// The event argument picks the tab and must be a boxed int when present; without one, the
    /// weekly tab is shown.
    /// </summary>
    void SetExpensePanel(ZEvent ev)
    {
        int tab = 1;
        if (ev.arg != null)
        {
            tab = (int)ev.arg;
        }
        OnExpenseTabClick(tab);
        view.Toggle_warp.ResetAllItem(true);
    }

    /// <summary>
    /// 小额充值面板
    /// </summary>
    public void xiaoEChongZhiUpData(ZEvent go)
    {
        if (data.curSeleteType != ActitityType.XECZ) return;

        view.Toggle_warp.ResetAllItem(true);

        // maxItem comes from paramater1. minItem is today's gift: maxItem when jinRiLiBaoID is 0,
        // otherwise config id jinRiLiBaoID + paramater2 - 1. Example: jinRiLiBaoID 3 with
        // paramater2 100 reads config 102.
        JSCSmallRechargeCfg maxItem = CfgMgr.Instance.GetSmallRechargeCfg(curActivityUnit.paramater1);
        JSCSmallRechargeCfg minItem = null;
        if (data.jinRiLiBaoID == 0)
        {
            minItem = maxItem;
        }
        else
        {
            minItem = CfgMgr.Instance.GetSmallRechargeCfg((int)data.jinRiLiBaoID + curActivityUnit.paramater2 - 1);
        }
        view.AgainRechange_go.SetActive(!(minItem.finalReward == 1));

        // A reached but unclaimed gift counts its own step, so index is count-1; otherwise index
        // is count-2. Example: count 4 not yet reached gives index 2, opens chests 0 to 2 and
        // fills the bar to 0.4.
        int index = 0;
        if (data.lingQuZhuangTai == 0 && data.yiChongYuanBao - minItem.Value >= 0)
        {
            index = minItem.count - 1;
        }
        else
        {
            index = minItem.count - 2;
        }

        for (int i = 0; i < view.XE_baoXiangList.Length; i++)
        {
            if (index < i)
                view.XE_baoXiangList[i].spriteName = "dabaoxiang001";
            else
                view.XE_baoXiangList[i].spriteName = "dabaoxiang001kai";

            view.XE_baoXiangList[i].MakePixelPerfect();
        }
        view.XECZJingDuTiao_sp.fillAmount = 0.2f * index;

        view.XE_InsIcon_1.SetIconType(() =>
        {
            view.XE_shuLiang_1_txt.text = "" + minItem.Reward1_Num;
            view.XE_InsIcon_1.GoodsIcon.Initialize((uint)minItem.Reward1_ID);
            view.XE_InsIcon_1.GoodsIcon.SetTipsFace(true);
        });


        this.view.daoJuBaoXiang.SetIconType(() =>
        {
            view.daoJuBaoXiang_txt.text = maxItem.Reward1_Num.ToString();
            view.daoJuBaoXiang.GoodsIcon.Initialize((uint)maxItem.Reward1_ID);
            view.daoJuBaoXiang.GoodsIcon.SetTipsFace(true);
        });

        // A gift with count 6 shows only the first reward icon; every other count shows the second
        // and third rewards as well.
        if (minItem.count != 6)
        {
            this.view.XE_InsIcon_2.mTransform.gameObject.SetActive(true);
            this.view.XE_InsIcon_3.mTransform.gameObject.SetActive(true);

            this.view.XE_InsIcon_2.SetIconType(() =>
            {
                view.XE_shuLiang_2_txt.text = "" + minItem.Reward2_Num;
                view.XE_InsIcon_2.GoodsIcon.Initialize((uint)minItem.Reward2_ID);
                view.XE_InsIcon_2.GoodsIcon.SetTipsFace(true);
            });

            this.view.XE_InsIcon_3.SetIconType(() =>
            {
                view.XE_shuLiang_3_txt.text = "" + minItem.Reward3_Num;
                view.XE_InsIcon_3.GoodsIcon.Initialize((uint)minItem.Reward3_ID);
                view.XE_InsIcon_3.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            this.view.XE_InsIcon_2.mTransform.gameObject.SetActive(false);
            this.view.XE_InsIcon_3.mTransform.gameObject.SetActive(false);
        }

        view.chongZhiYuanBao_txt.text = minItem.Value.ToString();
        view.chongZhiXinXi_txt.text = string.Empty;
        // A gift that is reached but unclaimed shows the claim button disabled with string 60165.
        // A lingQuZhuangTai of 1 shows it enabled with string 60166. Otherwise the recharge button
        // shows the amount paid and the amount still needed.
        if (data.lingQuZhuangTai == 0 && data.yiChongYuanBao - minItem.Value >= 0)
        {
            view.XECZ_Btn_lingQu_sp.gameObject.SetActive(true);
            view.XECZ_Btn_chongzhi_sp.gameObject.SetActive(false);
            view.XECZ_Btn_lingQu_sp.GetComponent<UIButton>().isEnabled = false;
            view.chongZhiXinXi_txt.text = JSUtil.FormatUIString(60165);
        }
        else if (data.lingQuZhuangTai == 1)
        {
            view.XECZ_Btn_lingQu_sp.gameObject.SetActive(true);
            view.XECZ_Btn_chongzhi_sp.gameObject.SetActive(false);
            view.XECZ_Btn_lingQu_sp.GetComponent<UIButton>().isEnabled = true;
            view.chongZhiXinXi_txt.text = JSUtil.FormatUIString(60166);
        }
        else
        {
            view.XECZ_Btn_lingQu_sp.gameObject.SetActive(false);
            view.XECZ_Btn_chongzhi_sp.gameObject.SetActive(true);
            view.chongZhiXinXi_txt.text = JSUtil.FormatUIString(60164, data.yiChongYuanBao, (minItem.Value - data.yiChongYuanBao));
        }
        // With no gift id the message is replaced by string 60235, whatever the branch above set.
        if (data.jinRiLiBaoID == 0)
        {
            view.chongZhiXinXi_txt.text = JSUtil.FormatUIString(60235);
        }
        // Once the final gift is claimed, the suit effect is picked by the item level of maxItem's
        // first reward: level 4, 5 or 6 each map to one effect, and other levels show none.
        if (minItem.finalReward == 1 && data.lingQuZhuangTai == 1)
        {
            var tItem = CfgMgr.Instance.GetItemCfg(maxItem.Reward1_ID);

            if (tItem.level == 4)
            {
                this.view.taozhuang_zi_go.SetActive(true);
            }
            else if (tItem.level == 5)
            {
                this.view.taozhuang_huang_go.SetActive(true);
            }
            else if (tItem.level == 6)
            {
                this.view.taozhuang_hong_go.SetActive(true);
            }
            view.chongZhiXinXi_txt.text = JSUtil.FormatUIString(40858);// "恭喜！您已领取限定套装！";
        }
        else
        {
            this.view.taozhuang_zi_go.SetActive(false);
            this.view.taozhuang_huang_go.SetActive(false);
            this.view.taozhuang_hong_go.SetActive(false);
        }
    }

    /// <summary>
    /// The period resolved by UpdateReceivePanel; OnClickReceiveBtn and ResReceiveRewards both read
    /// it.
    /// </summary>
    private TimeLimitActivityID curActiveId;
    /// <summary>
    /// Returns early unless the receive panel is visible, so the shared update events do nothing
    /// while another sub-panel is shown. When nothing can be claimed now, the next period's rewards
    /// and time range are shown instead.
    /// </summary>
    private void UpdateReceivePanel(ZEvent ev)
    {
        if (!view.receiveStrengthAndEnergy_go.activeSelf)
        {
            return;
        }
        view.Toggle_warp.ResetAllItem(true);
        curActiveId = data.GetReceiveSECurShowActiveId();
        var canReceive = data.CanReceiveStrengthAndEnergy(curActiveId);
        if (canReceive)
        {
            view.Sprite_strength_sp.gameObject.SetActive(data.IsRewardStrength(curActiveId));
            view.Sprite_energy_sp.gameObject.SetActive(data.IsRewardEnergy(curActiveId));
            view.Label_receive_tip_txt.text = "";
        }
        else
        {
            var nextData = data.GetNextActiveData((int)curActiveId);
            view.Sprite_strength_sp.gameObject.SetActive(data.IsRewardStrength(nextData.id));
            view.Sprite_energy_sp.gameObject.SetActive(data.IsRewardEnergy(nextData.id));
            var time = EString.EFormat("{0}-{1}", nextData.GetStartTime(), nextData.GetEndTime());
            view.Label_receive_tip_txt.text = JSUtil.FormatUIString(60197, time);
        }
        // Enables the button and colors it white when claimable, and disables it with a tinted
        // color when not.
        SetBtnState(view.Button_receive_go, canReceive);
        view.Sprite_strengthAndEnergy_sp.gameObject.SetActive(canReceive);
        view.Label_strength_txt.text = EString.EFormat("{0}", data.REWARD_STRENGTH);
        view.Label_energy_txt.text = EString.EFormat("{0}", data.REWARD_ENERGY);
    }
    /// <summary>
    /// Removes itself first, so it handles one reply per click. Strength and energy rewards are
    /// added to the rewards list according to the period's reward flags, and the rewards face
    /// opens.
    /// </summary>
    private void ResReceiveRewards(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_ACTIVE_RECEIVE_SE_STATE", ResReceiveRewards);
        if (data.IsRewardStrength(curActiveId))
        {
            PropUnit prop = new PropUnit();
            prop.id = ItemData.POWER;
            prop.num = (uint)data.REWARD_STRENGTH;
            ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
        }
        if (data.IsRewardEnergy(curActiveId))
        {
            PropUnit prop = new PropUnit();
            prop.id = ItemData.ENERGY;
            prop.num = (uint)data.REWARD_ENERGY;
            ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    /// <summary>
    /// OPPO周签到
    /// </summary>
    /// <param name="ev"></param>
    public void ResetOppoEverydaySignFace(ZEvent ev)
    {
        OppoEverydaySignData oppoSignData = ALDAREX.GameDataMgr.oppoEverydaySignData;
        int totalDay = oppoItemList.Count;
        for (int i = totalDay; i < oppoSignData.MaxDay; i++)
        {
            GameObject go = NGUITools.AddChild(this.view.oppoDayItemPosList[i], this.view.oppoDayItem_go);
            OppoDayItem item = new OppoDayItem();
            item.OnAwake(go);
            oppoItemList.Add(item);
        }

        for (int i = 0; i < oppoItemList.Count; i++)
        {
            oppoItemList[i].mTransform.gameObject.SetActive(i < oppoSignData.MaxDay);
            if (i < oppoSignData.MaxDay)
            {
                oppoItemList[i].SetOppoDayItemView(i + 1);
            }
        }

        this.view.oppoVip0Tips_txt.gameObject.SetActive(oppoSignData.OppoVipLv <= 0);
        this.view.oppoVipIcon_go.SetActive(oppoSignData.OppoVipLv > 0);
        this.view.oppotitle_txt.text = JSUtil.FormatUIString(200407,Application.productName);
        if (oppoSignData.OppoVipLv > 0)
        {
            // The level used for the config is capped at MaxVipLV, so players above the top
            // configured level see the top reward. A missing config leaves the icon and
            // descriptions unchanged.
            var cfg = CfgMgr.Instance.GetOppoLevelCfg(Mathf.Min(oppoSignData.OppoVipLv, oppoSignData.MaxVipLV));
            if (cfg != null)
            {
                this.oppoVipIcon.SetIconType(() =>
                {
                    this.oppoVipIcon.GoodsIcon.Initialize((uint)cfg.ItemId);
                    this.oppoVipIcon.GoodsIcon.SetGoodNum((uint)cfg.ItemNum);
                    this.oppoVipIcon.GoodsIcon.SetTipsFace(true);
                    this.oppoVipIcon.GoodsIcon.mTransform.localScale = Vector3.one * 0.7f;
                });

                this.view.oppoVipDes_txt.text = 200417.FormatUIString();
                this.view.oppoVipGiftDes_txt.gradientTop = this.view.oppoVipDes_txt.gradientTop = oppoSignData.GetVipTopColor(oppoSignData.OppoVipLv);
                this.view.oppoVipGiftDes_txt.gradientBottom = this.view.oppoVipDes_txt.gradientBottom = oppoSignData.GetVipBottomColor(oppoSignData.OppoVipLv);
            }
            
            // A claimed gift darkens the button and switches its text to string 28; unclaimed
            // shows white with string 27.
            this.view.oppoGetReward_sp.color = oppoSignData.isOppoVipGiftGet ? Color.black : Color.white;
            this.view.oppoGetReward_txt.text = (oppoSignData.isOppoVipGiftGet ? 28 : 27).FormatUIString();
        }
    }
    /// <summary>
    /// 語音兑换
    /// </summary>
    public void UpdataYuBi(ZEvent ev)
    {
        view.Sprite_itemIcon_sp.gameObject.SetActive(true);
        view.Label_YuBiJump_txt.gameObject.SetActive(true);
        this.view.Label_Common01_txt.color = new Color(0.4117647f, 0.2784314f, 0.1686275f);
        view.Label_Common01_txt.text = JSUtil.FormatUIString(500279, ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)(data.GetActivityUnit(ActitityType.YuBiExchange).paramater1)));
    }

    /// <summary>
    /// Re-resolves the selection with the YK and XSTL fallbacks but, unlike OnInit, has no general
    /// fallback: with no unit it returns without changing the panel. It then shows the sub-panel
    /// and either requests data or draws directly by type.
    /// </summary>
    void OnClickToggle(GameObject go)
    {
		curActivityUnit = data.GetActivityUnit(data.curSeleteType);

		if (curActivityUnit == null && data.curSeleteType == ActitityType.YK && activityList.Count > 0)
        {
            data.curSeleteType = activityList[0].activityType;
            curActivityUnit = activityList[0];
        }
		// Makes the next UpdateFace scroll the task list back to the top.
		isTop = true;
        if (curActivityUnit == null && data.curSeleteType == ActitityType.XSTL)
        {
            for (int i = 0; i < activityList.Count; i++)
            {
                if (activityList[i].activityType == data.curSeleteType)
                {
                    curActivityUnit = activityList[i];
                    break;
                }
            }

        }  
        if (curActivityUnit == null)
        {
            return;
        }

        SetFaceObj();
        switch (data.curSeleteType)
        {
            case ActitityType.YK:
                MsgActivity.Instance.ReqHuoQu();
                break;
            // CZJJ has no statements, so it falls through to the CJCZJJ case and both fund types
            // run setChengZhang.
            case ActitityType.CZJJ:
                

            case ActitityType.CJCZJJ:

                setChengZhang(null);
                break;
            case ActitityType.VIPLB:
                setVip(null);
                break;
            case ActitityType.XFPH://XFPH,//消费排行

                XiaoFeiPaiHangBtnClick(null);
                break;
            case ActitityType.XECZ://小额充值
                MsgActivity.Instance.ReqXiaoEChongZhiHuoQu(curActivityUnit.activityID);
                break;
            case ActitityType.XSTL://新手体力
                UpdateReceivePanel(null);
                break;
            case ActitityType.DLJL:
            case ActitityType.DLJL_new:
                MsgActivity.Instance.ReqDLJL_dengLuJiangliHuoQu(curActivityUnit.activityID);
                break;
            case ActitityType.CZFL:
                MsgActivity.Instance.ReqChongZhiFanLiHuoQu(curActivityUnit.activityID);
                break;
            case ActitityType.LJCZ:
            case ActitityType.RCLJCZ:
                MsgActivity.Instance.ReqLeiJiChongZhiHuoQu(curActivityUnit.activityID);
                break;
            case ActitityType.DJLB:
                MsgActivity.Instance.ReqRushLevel12891(curActivityUnit.activityID);
                break;
            case ActitityType.LJXF_NEW:
                MsgActivity.Instance.ReqLJXFData12903(curActivityUnit.activityID);
                break;
            case ActitityType.SBJG:
            case ActitityType.QYSL:
            case ActitityType.FSQY:
            case ActitityType.LimitGodCard:
                MsgActivity.Instance.ReqSBJGData12895(curActivityUnit.activityID, curActivityUnit.cfg.tab_value_type);
                break;
            case ActitityType.HHQD:
                MsgActivity.Instance.RrsQingQiuHaoHuaQianDao((uint)curActivityUnit.activityID);
                break;
            case ActitityType.JJZW:
            case ActitityType.ZXTZ:
            case ActitityType.JYTZ:
            case ActitityType.DBTZ:
            case ActitityType.XSZK:
                UpdateFace(null);
                break;
            case ActitityType.JBFBSB:
            case ActitityType.JYFBSB:
            case ActitityType.ZBJLSB:
            case ActitityType.BWJYSB:
            case ActitityType.BWJLSB:
            case ActitityType.GKCCSB:
                ShuangBeiChanChuBtnClick(null);
                break;
            case ActitityType.GrabInServerArea:
                ShuangBeiJingJiChang();
                break;
            case ActitityType.DoubleRecharge:
                MsgActivity.Instance.ReqDoubleRechangeInfo(curActivityUnit.activityID);
                break;
            case ActitityType.Recharge:
                setRecharge(null);
                MsgActivity.Instance.ReqRechargeTime(curActivityUnit.activityID);
				MsgActivity.Instance.ReqRechargeInfo(curActivityUnit.activityID);
                break;
            case ActitityType.VIPTM:
                MsgActivity.Instance.ReqVipData(curActivityUnit.activityID);
                UpdateFace(null);
                break;

            case ActitityType.OppoEveryDaySign:
                MsgActivity.Instance.ReqOppoWeekInfo((uint)curActivityUnit.activityID);
                break;

            case ActitityType.ItemsExchange:
                MsgActivity.Instance.ReqItemsExchangeInfo((uint)curActivityUnit.activityID);
                break;

            case ActitityType.SingleRebate:
                if (this.curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqSingleRebateInfo(this.curActivityUnit.activityID);
                }
                break;
            case ActitityType.YuBiExchange:
                if (this.curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqYuBiExchangeeInfo((uint)this.curActivityUnit.activityID);
                }
                else
                {
                    this.UpdateFace(null);
                }
                break;
            case ActitityType.ExpendRebate:
                if (this.curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqExpendRebateInfo((uint)this.curActivityUnit.activityID);
                }
                break;
        }

        // Redraws the toggle rows so the highlight follows the new selection.
        this.view.Toggle_warp.ResetAllItem(true);
    }

    /// <summary>
    /// Handles the action button of any task row. It reads data.curSeleteTaskUnit rather than go,
    /// so that unit must already be the clicked row's task. Most cases act only in the get state,
    /// VIPTM and XSZK need buy, and the exchange cases need exchange.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.YK:

                #region 月卡
                break;
                #endregion

            case ActitityType.CZJJ:
                #region 成长基金
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                {
                    return;
                }
                MsgActivity.Instance.ReqCZ_chengZhangJiJinLingQu((uint)(data.curSeleteTaskUnit.maxNum));
                break;
                #endregion
            case ActitityType.CJCZJJ:
                #region 超级成长基金
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                {
                    return;
                }
                MsgActivity.Instance.ReqCJCZJJ12673((uint)data.curSeleteTaskUnit.id, data.curSeleteTaskUnit.activityID);
                break;
                #endregion
            case ActitityType.DLJL://登录奖励
            case ActitityType.DLJL_new:
                {
                    if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    {
                        return;
                    }
                    MsgActivity.Instance.ReqDLJL_dengLuJiangliLingQu(data.curSeleteTaskUnit.activityID);
                }
                break;
            case ActitityType.CZFL://充值返利
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    return;
                MsgActivity.Instance.ReqChongZhiFanLiLingQu(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.paramater1);
            }break;
            case ActitityType.LJCZ://累计充值
            case ActitityType.RCLJCZ:
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    return;
                MsgActivity.Instance.ReqLeiJiChongZhiLingQu(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.maxNum);
            }break;
            case ActitityType.SBJG://礼包       12897
            case ActitityType.QYSL://七夕数量
            case ActitityType.FSQY://父子情缘
            case ActitityType.LimitGodCard:
                {
                    if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                        return;
                    MsgActivity.Instance.ReqSBJG12897(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.paramater1, data.curSeleteTaskUnit.maxNum);
                }break;
            case ActitityType.DJLB://冲级礼包
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    return;
                MsgActivity.Instance.ReqRushLevel12893(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.maxNum);

            }break;
            case ActitityType.LJXF_NEW://累计消费新版
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    return;
                MsgActivity.Instance.ReqLJXFData12905(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.maxNum);
            }break;
            case ActitityType.JJZW:
            case ActitityType.DBTZ:
            case ActitityType.ZXTZ:
            case ActitityType.JYTZ:
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                    return;
                MsgTask.Instance.ReqTaskReward((uint)data.curSeleteTaskUnit.id, 3);
            }break;
            case ActitityType.ItemsExchange:
            case ActitityType.YuBiExchange:
            {
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.exchange)
                {
                    bool isHave = false;
                    // propIDArr[1] and [2] are the required props and propIDArr[0] is handed to
                    // the prop face; a positive propIDArr[2] adds a second requirement. Missing
                    // props show a tip instead.
                    if (data.curSeleteTaskUnit.propIDArr[2] >0)
                    {
                        
                        isHave = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[1], data.curSeleteTaskUnit.propNumArr[1])
                            && ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[2], data.curSeleteTaskUnit.propNumArr[2]);
                    }
                    else
                    {
                        isHave = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[1], data.curSeleteTaskUnit.propNumArr[1]);
                    }
                    if (isHave)
                    {
                        ALDAREX.GameDataMgr.propData.curPropID = data.curSeleteTaskUnit.propIDArr[0];
                        ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.ItemsExchange;
                        ALDAREX.GameDataMgr.propData.rechangeActivityTask = data.curSeleteTaskUnit;
                        ALDAREX.FaceCenter.OpenUsingpropFace();
                    }
                    else
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, 40721.FormatUIString());
                    }
                }
            }
                break;
            case ActitityType.VIPTM:
            {
                if (this.data.curSeleteTaskUnit.buttonState != ActivityButtonState.buy)
                {
                    return;
                }
                MsgActivity.Instance.ReqBuyVip(this.data.curSeleteTaskUnit.activityID, this.data.curSeleteTaskUnit.id);
                break;
            }
            case ActitityType.XFPH://消费累计领取兑换
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.exchange)
                {
                    return;
                }
                // The player must hold at least paramater2 of the prop with id paramater1 before
                // the exchange request is sent.
                uint propNum = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.curSeleteTaskUnit.paramater1);
                if (propNum >= data.curSeleteTaskUnit.paramater2)
                {
                    MsgActivity.Instance.Req12925(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.id);
                }
                else
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, JSUtil.FormatUIString(50323));
                }
            }
                break;
            case ActitityType.XSZK:
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.buy)
                {
                    return;
                }
                // paramater3 is the gold price, so gold / price is the number of purchases
                // affordable. With more than one purchase left, the quantity face opens with its
                // limit set to the lower of affordable and remaining. Example: 250 gold, price 100
                // and 5 left give a limit of 2; otherwise one unit is bought directly.
                if ((int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD) / data.curSeleteTaskUnit.paramater3 >= 1)
                {
                    if ((data.curSeleteTaskUnit.maxNum - data.curSeleteTaskUnit.progress) > 1)
                    {
                        ActivityExchangeUnit sevenUnit = new ActivityExchangeUnit(ExchangeType.XianShiZheKou);
                        sevenUnit.activityID = curActivityUnit.activityID;
                        sevenUnit.id = data.curSeleteTaskUnit.paramater1;
                        sevenUnit.itemID = data.curSeleteTaskUnit.propIDArr[0];
                        sevenUnit.itemNum = data.curSeleteTaskUnit.propNumArr[0];
                        sevenUnit.needItem01ID = (int)ItemData.GOLD;
                        sevenUnit.needItem01Num = data.curSeleteTaskUnit.paramater3;
                        sevenUnit.numLimit = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD) / data.curSeleteTaskUnit.paramater3;
                        sevenUnit.numLimit = Mathf.Min(sevenUnit.numLimit, (data.curSeleteTaskUnit.maxNum - data.curSeleteTaskUnit.progress));
                        sevenUnit.titleText = 1;
                        ALDAREX.FaceCenter.OpenActivityExchangeFace(sevenUnit);
                    }
                    else
                    {
                        MsgActivity.Instance.ResTiaoZhanGouMai((uint)(data.curSeleteTaskUnit.paramater2), (uint)(data.curSeleteTaskUnit.paramater1), (uint)data.curSeleteTaskUnit.activityID, 1);
                    }
                }
                else
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIPS, 0, JSUtil.FormatUIString(50037));
                }

            }
                break;
            case ActitityType.HHQD:
            {
                if (this.data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                {
                    return;
                }
                MsgActivity.Instance.ResLingQuHaoHuaQianDao((uint) this.data.curSeleteTaskUnit.activityID, (uint)this.data.curSeleteTaskUnit.id);
            }
                break;
            case ActitityType.DoubleRecharge://双倍充值
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                {
                    return;
                }
                MsgActivity.Instance.ReqDoubleRechangeReward(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.taskID);
            }
                break;
            case ActitityType.Recharge://累计充值
            {
                if (data.curSeleteTaskUnit.buttonState != ActivityButtonState.get)
                {
                    return;
                }
                MsgActivity.Instance.ReqRechargeAndRebate(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.id);
            }break;
            case ActitityType.ExpendRebate:
            {
                if (this.data.curSeleteTaskUnit.buttonState == ActivityButtonState.get)
                {
                    MsgActivity.Instance.ReqExpendRebateDraw((uint)this.data.curSeleteTaskUnit.activityID, (uint)this.data.curSeleteTaskUnit.id);
                }
            }break;
            case ActitityType.SingleRebate://单笔返利
            {
                if (this.data.curSeleteTaskUnit.buttonState == ActivityButtonState.get)
                {
                    MsgActivity.Instance.ReqSingleRebateDraw(data.curSeleteTaskUnit.activityID, data.curSeleteTaskUnit.paramater1);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Sets the sprite name at once, then assigns the first loaded atlas that holds that sprite. If
    /// no loaded atlas has it yet, the atlas stays unchanged until a later load calls this again.
    /// </summary>
    void UpdateBgIcon()
    {
        if (this.curActivityUnit == null) return;
        this.view.othersbg_sp.spriteName = this.curActivityUnit.bgIconName;
        for (int i = 0; i < this.atlasPrefabList.Count; ++ i)
        {
            if (this.atlasPrefabList[i].spriteList.Find((sp) => { return sp.name == this.curActivityUnit.bgIconName; }) != null)
            {
                this.view.othersbg_sp.atlas = this.atlasPrefabList[i];
                return;
            }
        }
    }

    /// <summary>
    /// Each sub-panel is bound to a distinct face type, so at most one is active after this. It
    /// then decides from the selected type whether ZUpdate should refresh countdowns and sets the
    /// shared label.
    /// </summary>
    void SetFaceObj()
    {
        this.UpdateBgIcon();

        view.yueKa_go.gameObject.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.yueka);
        view.vip_go.gameObject.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.vip);
        view.chengZhangJiJin_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.jijin);
        view.xiaoECHongZhi_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.xecz);
        view.ShuangBeiFuBen_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.shuangbeifuben);
        view.ShuangBeiJingjichang_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.shuangbeijingjichang);
        view.ShuangBeiDiaoLuo_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.shuangbei);
        view.jihuoma_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.jihuoma);
        view.Others_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.normal);
        view.expense_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.xiaofeipaihang);
        view.receiveStrengthAndEnergy_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.mianfeitili);
        view.Recharge_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.chongzhihongbao);
        view.OppoSign_go.SetActive(curActivityUnit.activityFaceType == ActivityFaceType.oppeEverydaySign);
        //设置是否更新时间
        if (data.curSeleteType == ActitityType.SBJG ||//倒计时数据更新
            data.curSeleteType == ActitityType.DoubleRecharge ||
            data.curSeleteType == ActitityType.QYSL ||
            data.curSeleteType == ActitityType.DLJL ||
            data.curSeleteType == ActitityType.LJCZ ||
            data.curSeleteType == ActitityType.RCLJCZ ||
            data.curSeleteType == ActitityType.CZFL ||
            data.curSeleteType == ActitityType.LJXF_NEW ||
            data.curSeleteType == ActitityType.XSZK ||
            data.curSeleteType == ActitityType.JJZW ||
            data.curSeleteType == ActitityType.DBTZ ||
            data.curSeleteType == ActitityType.ZXTZ ||
            data.curSeleteType == ActitityType.JYTZ ||
            data.curSeleteType == ActitityType.XECZ ||
            data.curSeleteType == ActitityType.XFPH ||
            data.curSeleteType == ActitityType.GrabInServerArea ||
            data.curSeleteType == ActitityType.FSQY ||
            data.curSeleteType == ActitityType.DLJL_new ||
            data.curSeleteType == ActitityType.Recharge ||
            data.curSeleteType == ActitityType.JBFBSB ||
            data.curSeleteType == ActitityType.JYFBSB ||
            data.curSeleteType == ActitityType.ZBJLSB ||
            data.curSeleteType == ActitityType.BWJYSB ||
            data.curSeleteType == ActitityType.BWJLSB ||
            data.curSeleteType == ActitityType.GKCCSB ||
            data.curSeleteType == ActitityType.VIPTM ||
            this.data.curSeleteType == ActitityType.LimitGodCard ||
            this.data.curSeleteType == ActitityType.SingleRebate ||
            this.data.curSeleteType == ActitityType.YuBiExchange ||
            this.data.curSeleteType == ActitityType.ExpendRebate)
        {
            isUpdate = true;
        }
        else
        {
            isUpdate = false;
        }


        SetCommonLabel();
        view.OthersTimer_txt.gameObject.SetActive(isUpdate);
        view.OthersTimer_txt.gameObject.SetActive(isUpdate);
    }
    /// <summary>
    /// Only SingleRebate and YuBiExchange use the common label. SingleRebate shows fixed text and
    /// hides the jump link, while YuBiExchange shows the item count and the link.
    /// </summary>
    public void SetCommonLabel()
    {
        switch (this.data.curSeleteType)
        {
            case ActitityType.SingleRebate:
                this.view.Sprite_itemIcon_sp.gameObject.SetActive(false);
                this.view.Label_YuBiJump_txt.gameObject.SetActive(false);
                this.view.Label_Common01_txt.color = Color.white;
                view.Label_Common01_txt.text = JSUtil.FormatUIString(500284);
                break;
            case ActitityType.YuBiExchange:
                this.UpdataYuBi(null);
                break;
        }
        this.view.commom01_go.SetActive(this.data.curSeleteType == ActitityType.YuBiExchange || data.curSeleteType == ActitityType.SingleRebate);
    }
    /// <summary>
    /// isTop stays true if OnClickToggle set it, if called with no event, or if the unit asks for
    /// it. When true, rows are reset and the scroll goes to the top. Event refreshes of the same
    /// tab keep the scroll position. isTop is then cleared.
    /// </summary>
    void UpdateFace(ZEvent e)
    {
        tasklist = curActivityUnit.GetHaveSortTaskList();

        view.Info_warp.minIndex = -tasklist.Count + 1;

		isTop = isTop || e == null || curActivityUnit.isTop;
		view.Info_warp.ResetAllItem(!isTop);
		if(isTop)
			view.Info_pn.GetComponent<UIScrollView>().ResetPosition();
        view.Toggle_warp.ResetAllItem(true);
		isTop = false;
    }

    /// <summary>
    /// Reloads tasks and resizes the recharge wrap before resetting it; the scroll always returns
    /// to the top.
    /// </summary>
    void UpdateRechargeFace(ZEvent e)
    {
        tasklist = curActivityUnit.GetHaveSortTaskList();
        view.RechargeWrap.minIndex = -(Mathf.CeilToInt(tasklist.Count) - 1);
        view.RechargeWrap.ResetAllItem(false);
        view.Recharge_sv.ResetPosition();
    }

    /// <summary>
    /// 成长基金更新界面
    /// </summary>
    /// <param name="go"></param>

    void upDataChengZhangJiJin(ZEvent go)
    {
        int yiLingqu = 0;
        view.Toggle_warp.ResetAllItem(true);
        switch (data.curSeleteType)
        {
            case ActitityType.CZJJ:
                view.xiaoHao_txt.text = JSUtil.FormatUIString(60131,CfgMgr.Instance.GetAllConfigCfg(50).int_value.ToString());
                view.huoDeHH_txt.text = "";
                view.jiazhiHH_txt.text = "";
                view.convertPrice_txt.text = "";
                int huoDe = 0;
                for (int i = 0; i < curActivityUnit.taskList.Count; i++)
                {
                    huoDe += curActivityUnit.taskList[i].propNumArr[0];
                    if (curActivityUnit.taskList[i].buttonState == ActivityButtonState.beenReward)
                    {
                        yiLingqu += curActivityUnit.taskList[i].propNumArr[0];
                    }

                }
                view.huoDe_txt.text = huoDe.ToString();
				if (data.growUpFundStatus == 1)
                {
                    view.CZ_Btn_gouMai_sp.gameObject.SetActive(false);
                    view.yiGouMai_sp.gameObject.SetActive(true);

                    view.lingQuZhuangTai_go.gameObject.SetActive(true);
                    view.gouMaiTiaoJian_go.gameObject.SetActive(false);
                    view.yiLing_txt.text = JSUtil.FormatUIString(60201,yiLingqu.ToString());
                    view.daiLing_txt.text = JSUtil.FormatUIString(60202,(huoDe- yiLingqu).ToString());
                }
                else
                {
                    view.CZ_Btn_gouMai_sp.gameObject.SetActive(true);
                    view.yiGouMai_sp.gameObject.SetActive(false);

                    view.lingQuZhuangTai_go.gameObject.SetActive(false);
                    view.gouMaiTiaoJian_go.gameObject.SetActive(true);
                    view.tiaoJian_txt.text = JSUtil.FormatUIString(60198,2);
                    view.dangQianDengJi_txt.text = JSUtil.FormatUIString(16,ALDAREX.GameDataMgr.playerData.VipLevel);
                }

                break;
            case ActitityType.CJCZJJ:
                view.huoDeHH_txt.text = CfgMgr.Instance.GetAllConfigCfg(1078).int_value.ToString();
                view.convertPrice_txt.text = JSUtil.ConvertFormatUIString(666671);
                JSCSuperGrowthFundCfg cfg = data.GetJSCSuperGrowthFundCfgByLevel((int)ALDAREX.GameDataMgr.playerData.Level);

                // When no super fund config matches the player's level, the displayed value falls
                // back to the literal "980".
                view.jiazhiHH_txt.text = (cfg != null) ? cfg.Show_getprice.ToString() : "980";
                if (data.superGrowUpFundStatus == 1)
                {
                    view.yiGouMai_sp.gameObject.SetActive(true);
                    view.CZ_Btn_gouMai_sp.gameObject.SetActive(false);
                }
                else
                {
                    view.yiGouMai_sp.gameObject.SetActive(false);
                    view.CZ_Btn_gouMai_sp.gameObject.SetActive(true);
                }
                view.xiaoHao_txt.text = "";
                view.huoDe_txt.text = "";
                view.lingQuZhuangTai_go.gameObject.SetActive(false);
                view.gouMaiTiaoJian_go.gameObject.SetActive(false);
                view.tiaoJian_txt.text = "";
                view.dangQianDengJi_txt.text = "";
                view.yiLing_txt.text = "";
                view.daiLing_txt.text = "";

    
                break;
        }
		tasklist = curActivityUnit.GetHaveSortTaskList();
        view.Equipwrap.minIndex = -(tasklist.Count - 1);
        view.Equipwrap.ResetAllItem(false);

        view.ChengZhangJiJin_sv.ResetPosition();
    }

    /// <summary>
    /// Clears the rewards list before adding the finished task's rewards, so the rewards face shows
    /// only this task's items. Both task lists are then redrawn to reflect the claimed state.
    /// </summary>
    void TaskRewardBack(ZEvent e)
    {
        uint taskId = ALDAREX.GameDataMgr.taskData.taskRwardId;
        List<PropUnit> propUnits = ALDAREX.GameDataMgr.taskData.GetRewardList(taskId);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < propUnits.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(propUnits[i]);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
        UpdateFace(null);
        UpdateRechargeFace(null);
    }

    /// <summary>
    /// If the selected activity is gone, it reloads the list, resets the toggles and reselects
    /// through YK, which falls back to the first activity. If it still exists and a true bool
    /// argument arrives, the list reloads and redraws only when server time is between 05:00:29 and
    /// 05:00:59.
    /// </summary>
    void upDataHuoDOngGuanLi(ZEvent go)
    {
            bool isHave = data.isHaveActivity(data.curSeleteType);
            if (!isHave)
            {
                activityList = data.GetActivityList();
                view.Toggle_warp.ResetAllItem(false);
                view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
                data.curSeleteType = ActitityType.YK;
                OnClickToggle(null);
            }
            else
            {
                if (go.arg != null && (bool)go.arg)
                {
                    double nowTime = TimeMgr.serverTime;
                    if (JSDateUtil.GetHour(nowTime) == 5 && JSDateUtil.GetMinute(nowTime) == 0 && JSDateUtil.GetSecond(nowTime) >= 29)
                    {
                        activityList = data.GetActivityList();
                        OnClickToggle(null);
                    }
                }

            }
    }
    #endregion


    /// <summary>
    /// An active button gets its collider and full white tint; an inactive one loses the collider
    /// and its red channel drops to 0.
    /// </summary>
    private void SetBtnState(GameObject go, bool isActive)
    {
        go.transform.GetComponent<BoxCollider>().enabled = isActive;
        go.transform.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
    }

	/// <summary>
	/// Set by OnClickToggle and consumed by UpdateFace, so only the first task redraw after a tab
	/// switch scrolls to the top.
	/// </summary>
	bool isTop = false;

	/// <summary>
	/// Runs each tick while countdowns are on and writes the current unit's countdown into every
	/// timer label, visible or not. Phase labels show endTime minus server time in seconds while
	/// the stage is open, and a fixed string otherwise.
	/// </summary>
	public void ZUpdate()
    {
        if (isUpdate == false) return;
        if (curActivityUnit == null) return;
        view.XECZ_chiXuShiJie_txt.text = curActivityUnit.countdown;

        view.OthersTimer_txt.text = curActivityUnit.countdown;
        view.Time_txt.text = curActivityUnit.countdown;

        view.sbfb_txt.text = curActivityUnit.countdown;
        view.sbjjc_txt.text = curActivityUnit.countdown;
        view.sbdlTimer_txt.text = curActivityUnit.countdown;

        view.Phase1OpenTime_txt.text = ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1 ? ("(" + JSUtil.GetColorTxt(JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.activityData.stageOneEndTime - (int)TimeMgr.serverTime), "FEF9F2FF") + ")") : "(" + JSUtil.FormatUIString(500024) + ")";
        view.Phase2OpenTime_txt.text = ALDAREX.GameDataMgr.activityData.stageTwoIsOpen == 1 ? ("(" + JSUtil.GetColorTxt(JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.activityData.stageTwoEndTime - (int)TimeMgr.serverTime), "FEF9F2FF") + ")") : "(" + 14.FormatUIString() + ")";
        view.Phase1CloseTime_txt.text = ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1 ? ("(" + JSUtil.GetColorTxt(JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.activityData.stageOneEndTime - (int)TimeMgr.serverTime), "FF265AFF") + ")") : "(" + 500024.FormatUIString() + ")";
        view.Phase2CloseTime_txt.text = ALDAREX.GameDataMgr.activityData.stageTwoIsOpen == 1 ? ("(" + JSUtil.GetColorTxt(JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.activityData.stageTwoEndTime - (int)TimeMgr.serverTime), "FF265AFF") + ")") : "(" + 14.FormatUIString() + ")";

    }

    private string _cur_time = "";
}
