/*
 * Drives a multi-day activity panel with up to five day tabs, four task tabs per day and either a
 * task list or a one-item shop. OnOpen registers event listeners and click handlers, builds the
 * task rows and sends two requests. The replies come back as events. EV_KFJNH_UPDATA builds the
 * day tabs and applies the current selection, EV_KFJNH_XINXI_UPDATA refreshes the progress text,
 * and shop-buy and task-reward events refresh the shop or open the rewards popup. selectDay and
 * selectTask are written through to dynamicActivitiesData so that state survives reopening. Once
 * the first data event arrives, ZUpdate refreshes a countdown once per second. OnClose removes
 * every listener and the update registration that OnOpen added.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UnityEngine;
using UI;
using ZMG;

public class DynamicActivitiesFaceMdt : MediatorBase<DynamicActivitiesFaceView>, IZUpdate
{
    /// <summary>
    /// Colours passed to JSUtil.GetColorTxt in SetBtnTabData: mColorSelectText for the selected
    /// task tab's label, mColorText for the other three.
    /// </summary>
    private string mColorText = "B29387FF";
    private string mColorSelectText = "F9E5E1FF";

    /// <summary>
    /// Day numbers 1 to 5, filled in OnInit; its count sets how many day tabs SetTabData creates,
    /// and each entry is the day shown and stored on a tab.
    /// </summary>
    private List<int> mList = new List<int>();

    /// <summary>
    /// Set from the optional second SetData argument; when true, the next UpdateData jumps to the
    /// player's reached day, capped at 5, and then clears it.
    /// </summary>
    private bool IsDefault = false;

    /// <summary>
    /// Day-tab clones created by SetTabData, mapped to their sprite; sprite.Data carries the day
    /// number that SelectTab and OnTab read back.
    /// </summary>
    private Dictionary<GameObject, UISprite> itemTabDic = new Dictionary<GameObject, UISprite>();
    /// <summary>
    /// The four task rows created in the OnOpen load callback; RefreshItem looks rows up by
    /// GameObject, so every object the Equipwrap hands it must be a key here.
    /// </summary>
    private Dictionary<GameObject, ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();
    /// <summary>
    /// Task configs for the selected day and task tab; for tab 4 and the buy request, only element
    /// 0 is used.
    /// </summary>
    private List<JSCCarnivalCfg> carnivalCfgList = new List<JSCCarnivalCfg>();
    /// <summary>
    /// Shop config for selectDay, set by RefreshShop; the buy click does nothing while it is null.
    /// </summary>
    private JSCCarnivalGoodsCfg goodCfg;

    /// <summary>
    /// Both selections are 1-based and mirrored into dynamicActivitiesData.SelectDay and SelectTask
    /// whenever they change.
    /// </summary>
    private int selectDay = 1;
    private int selectTask = 1;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.DynamicActivitiesFace); }
    }

    public override void OnDestroy()
    {
        // Releases the item wrappers held in both dictionaries.
        ItemBase.ClearItemBase(itemTabDic);
        ItemBase.ClearItemBase(itemDic);
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", CloseDynamicActivities);
        CEvent.ZEventCenter.RemoveEventListener("EV_KFJNH_UPDATA", UpdateData);
        CEvent.ZEventCenter.RemoveEventListener("EV_KFJNH_XINXI_UPDATA", JinDuUpdateData);
        CEvent.ZEventCenter.RemoveEventListener("EV_KFJNH_SHOPBUY", ShopBuyBack);
        CEvent.ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        AllUpdate.RemoveUpdate(this);
        // Hides both content roots so a reopened panel shows neither until SetBtnTabData picks
        // one.
        view.Obj_equip_go.SetActive(false);
        view.Obj_Shop_go.SetActive(false);
    }

    private void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseEmbattleFace();
    }

    public override int needPanelNum
    {
        get { return 10; }
    }

    public override void OnInit()
    {
        // Attaches a notify badge to each of the four task tabs, all with the same size and
        // offset.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_1_sp.gameObject, 80,                                     NotifyType.NT_DynamicActivityTab1, new Vector3(100f, 27f));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_2_sp.gameObject, 80,                                     NotifyType.NT_DynamicActivityTab2, new Vector3(100f, 27f));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_3_sp.gameObject, 80,                                     NotifyType.NT_DynamicActivityTab3, new Vector3(100f, 27f));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_4_sp.gameObject, 80,                                     NotifyType.NT_DynamicActivityTab4, new Vector3(100f, 27f));
        // Clearing first keeps a repeated OnInit from duplicating days, so the list is always 1 to
        // 5.
        mList.Clear();
        for (int i = 1; i <= 5; i++)
        {
            mList.Add(i);
        }
    }

    /// <summary>
    /// Last activity id shown; SetData compares against it, and OnOpen passes it to the help face
    /// and the requests.
    /// </summary>
    private uint actityId;

    public override void SetData(params object[] datas)
    {
        // Null or empty data leaves the activity and the current selection unchanged.
        if (datas == null || datas.Length <= 0)
        {
            return;
        }
        activityInfo = (ActivityUnit)datas[0];
        // Resets to day 1, task 1 only when a different activity arrives; for example, reopening
        // activity 2 keeps its earlier day 3 / task 2 selection, while switching to 21 starts at
        // day 1, task 1.
        if (actityId != activityInfo.activityID)
        {
            selectDay = ALDAREX.GameDataMgr.dynamicActivitiesData.SelectDay = 1;
            selectTask = ALDAREX.GameDataMgr.dynamicActivitiesData.SelectTask = 1;
        }
        actityId = (uint)activityInfo.activityID;
        if (datas.Length > 1)
        {
            // A second argument must be a boxed bool, or the cast throws.
            IsDefault = (bool)datas[1];
        }
    }

    private void CloseDynamicActivities(CEvent.ZEvent ev)
    {
        // Closes the help face before this one; runs on EV_HUODONGGUANLI_UPDATA and from
        // JinDuUpdateData when the activity has no start time.
        ALDAREX.FaceCenter.CloseDynamicActivitiesHelpFace();
        ALDAREX.FaceCenter.CloseDynamicActivitiesFace();
    }

    public override void OnOpen()
    {
        // Puts the task list and the task-tab scroll panel one and two depths above this panel so
        // they draw over it.
        view.Panel_equip_pn.depth = view.depth + 1;
        view.SvBtn_pn.depth = view.depth + 2;
        CEvent.ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", CloseDynamicActivities);
        CEvent.ZEventCenter.AddEventListener("EV_KFJNH_UPDATA", UpdateData);
        CEvent.ZEventCenter.AddEventListener("EV_KFJNH_XINXI_UPDATA", JinDuUpdateData);
        CEvent.ZEventCenter.AddEventListener("EV_KFJNH_SHOPBUY", ShopBuyBack);
        CEvent.ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        // Each handler reads selectDay when it is clicked, not when it is registered, so the tabs
        // follow later day changes.
        UIEventListener.Get(view.btn_1_sp.gameObject).onClick = delegate { SetBtnTabData(selectDay, 1); };
        UIEventListener.Get(view.btn_2_sp.gameObject).onClick = delegate { SetBtnTabData(selectDay, 2); };
        UIEventListener.Get(view.btn_3_sp.gameObject).onClick = delegate { SetBtnTabData(selectDay, 3); };
        UIEventListener.Get(view.btn_4_sp.gameObject).onClick = delegate { SetBtnTabData(selectDay, 4); };
        // The buy click checks in order: a shop config exists, the player has presentprice gold,
        // and the reached day is at least selectDay (otherwise it shows a float text with both
        // days); only then does it send the goods id, activity id and first task config id.
        UIEventListener.Get(view.Buy_btn.gameObject).onClick = delegate
        {
            if (goodCfg == null)
            {
                return;
            }
            if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)goodCfg.presentprice))
            {
                return;
            }
            if (ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days < selectDay)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0,
                    JSUtil.FormatUIString(50114, selectDay, ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days));
                return;
            }
            MsgDynamicActivities.Instance.Req12707((uint)goodCfg.id, (uint)activityInfo.activityID,
                (uint)carnivalCfgList[0].id);
        };
        //界面右上角的活动亿下事非列表按钮
        UIEventListener.Get(view.Btn_qmbjl_sp.gameObject).onClick = delegate { ALDAREX.FaceCenter.OpenDynamicActivitiesHelpFace(actityId); };
        //关闭见面
        UIEventListener.Get(view.btn_close_sp.gameObject).onClick =
            delegate { ALDAREX.FaceCenter.CloseDynamicActivitiesFace(); };

        // Stores the activity id and prefetches the task list, so the loader callback below can
        // size the list from carnivalCfgList.Count.
        ALDAREX.GameDataMgr.dynamicActivitiesData.ActityId = (int)actityId;
        carnivalCfgList = ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskListOrder(selectDay, selectTask);

        // Rows are built only when Equipwrap has no children, so later opens reuse the four rows
        // already in itemDic.
        if (view.Equipwrap.transform.childCount <= 0)
        {
            AssetMgr.LoadAssetAsync("UI/DynamicActivitiesUI/DynamicActivitiesItem.prefab", (ao) =>
            {
                GameObject go = (GameObject)ao.GetAsset();
                for (int i = 0; i < 4; i++)
                {
                    // Sets the scroll view on the source prefab before each AddChild, so every
                    // clone is created with it.
                    go.GetComponent<UIDragScrollView>().scrollView = view.Panel_equip_pn.GetComponent<UIScrollView>();
                    GameObject child = NGUITools.AddChild(view.Equipwrap.gameObject, go.gameObject);
                    DynamicActivitiesItem _pfView = new DynamicActivitiesItem();
                    _pfView.OnAwake(child);
                    itemDic.Add(child, _pfView);
                }
				view.Equipwrap.onInitializeItem = RefreshItem;
				// Real indices run from 0 down to -(count-1), and RefreshItem takes their absolute
				// value; for example, 6 tasks give minIndex -5. CeilToInt leaves an int count
				// unchanged.
				view.Equipwrap.minIndex = -(Mathf.CeilToInt(carnivalCfgList.Count)-1);
                view.Equipwrap.LieShu = 1;
                view.Equipwrap.maxIndex = 0;
                view.Equipwrap.enabled = true;
                view.Equipwrap.cullContent =false; //排列超出
            });
        }

        //设置背景图片
        UIButton mSkillInsCompButton = view.Btn_qmbjl_sp.GetComponent<UIButton>();
        // Only activity ids 2 and 21 change the artwork; any other id keeps whatever was set
        // before.
        switch (actityId)
        {
            case 2://狂疯纪念日
                view.bg_tex.UpdateTexture("kfjnb");
                view.shopbg_sp.spriteName = "banjiaqianggoubg";
                view.Btn_qmbjl_sp.spriteName = "songlvmenganniu";
                mSkillInsCompButton.normalSprite = "songlvmenganniu";
                mSkillInsCompButton.hoverSprite = "songlvmenganniu";
                mSkillInsCompButton.pressedSprite = "songlvmenganniuhold";
                break;
            case 21://半月轻点
                view.bg_tex.UpdateTexture("byqd");
                view.shopbg_sp.spriteName = "banyueqingdianxinxibg";
                view.Btn_qmbjl_sp.spriteName = "byqdbt";
                mSkillInsCompButton.normalSprite = "byqdbt";
                mSkillInsCompButton.hoverSprite = "byqdbt";
                mSkillInsCompButton.pressedSprite = "byqdbth";
                break;
        }
        // Stops the countdown until the first EV_KFJNH_UPDATA reply; the two requests' answers
        // arrive through the listeners registered above.
        isDjsStart = false;
        MsgDynamicActivities.Instance.Req12701(0, actityId);
        MsgDynamicActivities.Instance.Req12703(actityId);
		AllUpdate.AddUpdate (this);
    }

    private void UpdateData(CEvent.ZEvent ev)
    {
        // Creates the day tabs before SetBtnTabData runs SelectTab over them.
        SetTabData();
        if (IsDefault)
        {
            selectDay = (int)ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days;
            // Caps the day at 5; for example, 7 reached days selects day 5 and 3 selects day 3.
            selectDay = selectDay >= 5 ? 5 :  selectDay;
            IsDefault = false;
        }
        // ev.arg must be a bool; it becomes isReset, where true rebuilds the task list positions
        // and false refreshes rows in place.
        SetBtnTabData(selectDay, selectTask, (bool)ev.arg);
        isDjsStart = true;
    }

    private void JinDuUpdateData(CEvent.ZEvent ev)
    {
        // When startTime is 0 or less, the faces close, but the text below is still written.
        if (ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.startTime <= 0)
        {
            CloseDynamicActivities(null);
        }
        // goalPoint is cast to float before dividing, so the percentage is not cut to 0; for
        // example, 45 of 60 gives (int)75.
        view.qmbjl_txt.text = JSUtil.FormatUIString(50112,
            (int)((float)ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint /
                  (CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint)*100));
		// Resets the day list to its first entry after the progress update.
		view.wrapContent.minIndex = ((this.mList!= null) && (this.mList.Count > 0) ) ? (-(mList.Count-1)) : 0;
		view.wrapContent.ResetAllItemAndResetPositions();
		view.scrollView.ResetPosition ();
    }

    private void ShopBuyBack(CEvent.ZEvent ev)
    {
        RefreshShop();
    }

    private void TaskRewardBack(CEvent.ZEvent ev)
    {
        uint taskRwardId = ALDAREX.GameDataMgr.taskData.taskRwardId;
        // Clears the rewards list first, so the popup shows only this task's rewards, then deletes
        // the finished unit before opening the popup.
        List<PropUnit> propUnitList = ALDAREX.GameDataMgr.taskData.GetRewardList(taskRwardId);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < propUnitList.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(propUnitList[i]);
        }
        ALDAREX.GameDataMgr.taskData.DeleteArchieveUnit(taskRwardId);
        ALDAREX.FaceCenter.OpenRewardsFace();

        ALDAREX.GameDataMgr.dynamicActivitiesData.NotifyTab(false);
    }

    private void RefreshListData()
    {
        // Updates every task row with the config at its own index; each row's index must be below
        // carnivalCfgList.Count.
        List<ItemBase> listtabb = new List<ItemBase>(itemDic.Values);
        for (int i = 0; i < listtabb.Count; i++)
        {
            DynamicActivitiesItem item = listtabb[i] as DynamicActivitiesItem;
            item.setPanel(carnivalCfgList[item.index], item.index);
        }
    }

    /// <summary>
    /// 刷新第一天到第五天的tab 循环列表
    /// </summary>
    private void SetTabData()
    {
        //将多余的删除 安卓操作会掉帧啊
        int wrapCount = itemTabDic.Count;
        
        // Brings the clone count to mList.Count; in the equal case neither loop runs, so after the
        // first call (five clones) later calls only reconfigure the wrap.
        if (mList.Count <= wrapCount)
        {
            for (int i = 0; i < wrapCount - mList.Count; i++)
            {
                // Takes a fresh key snapshot on each pass and removes and destroys its last entry.
                List<GameObject> objectList = new List<GameObject>(itemTabDic.Keys);
                itemTabDic.Remove(objectList[objectList.Count - 1]);
                UnityEngine.Object.Destroy(objectList[objectList.Count - 1]);
            }
        }
        else
        {
            // Btn_sp is the template; each clone is activated because the template may be hidden.
            GameObject childGO = view.Btn_sp.gameObject;
            for (int i = 0; i < mList.Count - wrapCount; i++)
            {
                GameObject child = NGUITools.AddChild(view.wrapContent.gameObject, childGO);
				child.SetActive(true);
                // i counts the clones added in this call, so badge Day1 to Day5 match days 1 to 5
                // when the dictionary starts empty.
                NotifyType type = NotifyType.NT_DynamicActivityDay1;
                if (i == 0)
                    type = NotifyType.NT_DynamicActivityDay1;
                else if (i == 1)
                    type = NotifyType.NT_DynamicActivityDay2;
                else if (i == 2)
                    type = NotifyType.NT_DynamicActivityDay3;
                else if (i == 3)
                    type = NotifyType.NT_DynamicActivityDay4;
                else if (i == 4)
                    type = NotifyType.NT_DynamicActivityDay5;
                ALDAREX.NotifyMgr.CreatNotifyPrefabMC(child, 80, type, new Vector3(160f, 40f));
                UISprite go = child.GetComponent<UISprite>();
                if (!itemTabDic.ContainsKey(child))
                {
                    itemTabDic.Add(child, go);
                }
            }
        }
        //无限循环列表感觉最好
		view.wrapContent.onInitializeItem = this.RefreshItemData;
		// With five days this gives minIndex -4 and maxIndex 0, one column, handled by
		// RefreshItemData.
		view.wrapContent.minIndex = ((this.mList!= null) && (this.mList.Count > 0) ) ? (-(mList.Count-1)) : 0;
		view.wrapContent.LieShu = 1;
		view.wrapContent.maxIndex = 0;
		view.wrapContent.ResetAllItem (false);
		view.wrapContent.enabled = true;
		view.wrapContent.cullContent = false;
        // Sizes the scroll view for the day count; a null list counts as 0.
        JSUtil.SettingScrollView(view.wrapContent, view.scrollView.GetComponent<UIPanel>(), mList == null ? 0 : mList.Count);
        view.scrollView.ResetPosition();
        
    }

    private void RefreshItemData(GameObject go, int wrapIndex, int realIndex)
    {
        UILabel itemLabel = go.GetComponent<UILabel>();
        // The absolute wrapIndex selects the day; indices past the list hide the tab.
        int itemIndex = Mathf.Abs(wrapIndex);
        if (mList != null && itemIndex >= mList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (mList != null && itemIndex < mList.Count)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            UILabel lb = go.transform.Find("lable").GetComponent<UILabel>();
            lb.text = JSUtil.FormatUIString(50111, mList[itemIndex]);
            //文字排序无序 设置个tag排个序
            UISprite sp = go.GetComponent<UISprite>();
            sp.Data = mList[itemIndex];
            // Days up to the reached day are white and clickable, later ones black with no
            // handler; for example, with 2 reached days, tab 3 is black.
            if (mList[itemIndex] <= ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days)
            {
                sp.color = Color.white;
                UIEventListener.Get(go).onClick = OnTab;
            }
            else
            {
                sp.color = Color.black;
                UIEventListener.Get(go).onClick = null;
            }
            // Reruns the highlight over all tabs each time a tab is filled, so newly shown tabs
            // get the right state.
            SelectTab();
        }
    }

    /// <summary>
    /// 选中
    /// </summary>
    private void SelectTab()
    {
        // Highlights the tab whose stored day equals selectDay by showing its "select" child and
        // turning off its label gradient; a tab with no Data counts as day 1.
        Dictionary<GameObject, UISprite>.Enumerator enumerator = itemTabDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            UISprite child = enumerator.Current.Key.transform.Find("select").GetComponent<UISprite>();
            UILabel lable = enumerator.Current.Key.transform.Find("lable").GetComponent<UILabel>();
            
            int tag = 1;
            if (enumerator.Current.Value.Data != null)
            {
                tag = (int)enumerator.Current.Value.Data;
            }
            lable.applyGradient = selectDay != tag;
            child.gameObject.SetActive(selectDay == tag);
        }
    }

    private void OnTab(GameObject go)
    {
        UISprite sprite = go.GetComponent<UISprite>();
        // This local shadows the field; SetBtnTabData writes the field itself, always with task
        // tab 1.
        int selectDay = (int)sprite.Data;
        SetBtnTabData(selectDay, 1);
        ALDAREX.GameDataMgr.dynamicActivitiesData.NotifyTab(true);
    }

    /// <summary>
    /// 点击的是哪一个天数
    /// </summary>
    /// <param name="day"></param>
    private void SetBtnTabData(int day, int tabTask,bool isReset = true)
    {
        selectDay = ALDAREX.GameDataMgr.dynamicActivitiesData.SelectDay = day;
        // Keeps the requested task tab only if CanBtnTab allows it for that day, otherwise falls
        // back to tab 1.
        selectTask = ALDAREX.GameDataMgr.dynamicActivitiesData.SelectTask = ALDAREX.GameDataMgr.dynamicActivitiesData.CanBtnTab(day, tabTask) ? tabTask : 1;
        view.btn_1_sp.spriteName = selectTask == 1 ? "byqdbt01" : "byqdbt02";
        view.btn_1_1_txt.text = JSUtil.GetColorTxt(ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskName(selectDay, 1), selectTask == 1 ? mColorSelectText : mColorText);
        view.btn_2_sp.spriteName = selectTask == 2 ? "byqdbt01" : "byqdbt02";
        view.btn_2_1_txt.text = JSUtil.GetColorTxt(ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskName(selectDay, 2), selectTask == 2 ? mColorSelectText : mColorText);
        view.btn_3_sp.spriteName = selectTask == 3 ? "byqdbt01" : "byqdbt02";
        view.btn_3_1_txt.text = JSUtil.GetColorTxt(ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskName(selectDay, 3), selectTask == 3 ? mColorSelectText : mColorText);
        view.btn_4_sp.spriteName = selectTask == 4 ? "byqdbt01" : "byqdbt02";
        view.btn_4_1_txt.text = JSUtil.GetColorTxt(ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskName(selectDay, 4), selectTask == 4 ? mColorSelectText : mColorText);
        //刷新

        carnivalCfgList = ALDAREX.GameDataMgr.dynamicActivitiesData.GetTaskListOrder(selectDay, selectTask);
        // An empty list returns before the content roots or the day highlight change, so the
        // previous content stays visible.
        if (carnivalCfgList == null || carnivalCfgList.Count <= 0)
        {
            return;
        }

        if (selectTask == 4)
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_Shop_go.SetActive(true);
            // Task tab 4 shows the shop for this day; its state is updated and notified before
            // RefreshShop reads it.
            ALDAREX.GameDataMgr.dynamicActivitiesData.UpdateTab4State(carnivalCfgList[0]);
            ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();
            RefreshShop();
        }
        else
        {
            view.Obj_equip_go.SetActive(true);
            view.Obj_Shop_go.SetActive(false);
            //安卓掉帧
            if (isReset)
            {
                view.Equipwrap.ResetAllItem(false);
                // The range is recomputed for the new list before the positions reset, e.g. 3
                // tasks gives minIndex -2.
                view.Equipwrap.minIndex =-(Mathf.CeilToInt(carnivalCfgList.Count)-1);
                view.Equipwrap.ResetAllItemAndResetPositions();
                view.JiaNianHua_sv.ResetPosition();
            }
            else
            {
                List<ItemBase> listtabb = new List<ItemBase>(itemDic.Values);
                // In-place refresh: for each list index, the row holding that index gets its
                // config; rows whose index is past the list are left as they are.
                for (int i = 0; i < carnivalCfgList.Count; i++)
                {
                    for (int j = 0; j < listtabb.Count; j++)
                    {
                        DynamicActivitiesItem item = listtabb[j] as DynamicActivitiesItem;
                        if (item.index == i)
                        {
                            item.setPanel(carnivalCfgList[item.index], item.index);
                        }
                    }
                }
            }
        }
        SelectTab();
    }

    private void RefreshShop()
    {
        // Needs a goods config for selectDay and an item config for its first item; the shop uses
        // carnivalCfgList as last set by SetBtnTabData.
        goodCfg = ALDAREX.GameDataMgr.dynamicActivitiesData.GetCarnivalGoodsCfgByDay(selectDay);
        JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(goodCfg.Item1_ID);
        view.ShopName_txt.text = itemCfg.name;
        // The original price is wrapped in NGUI's [s] strikethrough tags.
        view.OldPrice_txt.text = EString.EFormat("[s]{0}[/s]", goodCfg.originalprice);
        view.NewPrice_txt.text = EString.EFormat("{0}", goodCfg.presentprice);
        view.Shop_Icon_Inicon.SetIconType(delegate()
        {
            view.Shop_Icon_Inicon.GoodsIcon.Initialize((uint)goodCfg.Item1_ID);
            view.Shop_Icon_Inicon.GoodsIcon.SetGoodNum((
                uint)
                goodCfg.Item1_Num);
            view.Shop_Icon_Inicon.GoodsIcon.SetTipsFace(true);
        });
        // Completion of the first task config marks the item as bought, which swaps the buy button
        // for the DisBuy sprite.
        bool isBuy = ALDAREX.GameDataMgr.dynamicActivitiesData.IsFinishMission(carnivalCfgList[0].id, carnivalCfgList[0].taskid);
        view.DisBuy_sp.gameObject.SetActive(isBuy);
        view.Buy_btn.gameObject.SetActive(!isBuy);
        if (!isBuy)
        {
            // An unbought item for a day not yet reached shows a disabled, black buy button.
            if (ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.days < selectDay)
            {
                view.Buy_btn.enabled = false;
                view.Buy_btn.GetComponent<UISprite>().color = Color.black;
            }
            else
            {
                view.Buy_btn.enabled = true;
                view.Buy_btn.GetComponent<UISprite>().color = Color.white;
            }
        }
    }

    /// <summary>
    /// 狂风纪念日Item
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
	private void RefreshItem(GameObject go, int wrapIndex, int realIndex)
	{
		// Rows are filled by the absolute realIndex; rows past the list are hidden, and an empty
		// list hides all of them before returning.
		int itemIndex = Mathf.Abs (realIndex);
        go.SetActive(carnivalCfgList != null && carnivalCfgList.Count > itemIndex);
        if (carnivalCfgList == null || carnivalCfgList.Count <= 0)
        {
            return;
        }
		DynamicActivitiesItem item = (DynamicActivitiesItem)itemDic[go];

        if (itemIndex >= carnivalCfgList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
		item.setPanel(carnivalCfgList[itemIndex], itemIndex);
	}

    private ActivityUnit activityInfo;
    //避免用户不断刷 1秒一次
    private bool isDjsStart = false;
    /// <summary>
    /// Seconds gathered since the last countdown refresh.
    /// </summary>
    private float timer = 0f;

    public void ZUpdate()
    {
        if (isDjsStart)
        {
            timer += Time.deltaTime;
            if (timer >= 1f)
            {
                // Remaining seconds are startTime minus server time, clamped at 0; for example,
                // start 1000 at server 940 shows 60.
                view.daoJiShi_txt.text = JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.startTime >= TimeMgr.serverTime ?
                    ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.startTime - (int)TimeMgr.serverTime : 0);
                timer = 0f;
            }
        }
    }
}
