/*
 * Runs a draw panel built around a ring of IconListNum goods icons, with a scrolling list of
 * integral boxes below it. The draw buttons send requests. The TURNONCE and TURNTEN events then
 * lock the buttons and start a spin. ZUpdate advances the spin each frame through Rotate and
 * MoveToNext until the highlight reaches data.hitIntegralItemIndex. StopRotate then records that
 * slot as the new start, refreshes the panel, queues the reward face and re-enables the buttons
 * after a delay. OnOpen adds the listeners and the update hook, and OnClose removes them. OnInit
 * must run first, because it allocates iconList and loads the box items.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using System;
using UI;
using ZMG;

public class IntegralCircleDrawFaceMdt : MediatorBase<IntegralCircleDrawFaceView>, IZUpdate
{
    /// <summary>
    /// The ring icons are built only on the first OnOpen. OnDestroy sets this back to true so they
    /// are built again.
    /// </summary>
    bool IsFirst = true;
    #region 属性
    public const int ROTATE_TURNTIME_NORMAL = 1;//旋转的圈数
    public const float ROTATE_INTERVAL_NORMAL = 0.05f;//旋转的间隔
    public const float ROTATE_TIME_NORMAL = 0.8f;//时间间隔就可以旋转到下一个位置时间
    public const float ROTATE_INTERVAL_SLOW = 0.1f;//慢慢收场的间隔时间
    public const float FLOAT_ZERO = 0.01f;//0
    /// <summary>
    /// Number of ring slots. It sizes iconList, and MoveToNext wraps its offset against it.
    /// </summary>
    const int IconListNum = 16;

    float curRotateTime = 0;//旋转的时间
    /// <summary>
    /// A value of 1 means the fast first lap and 2 the slow closing lap, in which the stop point is
    /// checked. Any other value makes Rotate stop the spin.
    /// </summary>
    int curTurnTime = 0;//当前的圈数
    /// <summary>
    /// Offset, counted forward from data.curIntegralItemIndex, of the slot the highlight steps to
    /// next. It ranges from 0 to IconListNum - 1.
    /// </summary>
    int curItemIndex = 0; //当前的item
    int startTurnIndex = 0;//第一次旋转开始的位置
    bool isRuning = false;//是否旋转
    bool isOnce = false;//是否单抽
    bool isTen = false;//是否十连抽
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.IntegralCircleDrawFace);
        }
    }
    /// <summary>
    /// False while a draw is in progress, so CanClosePanle blocks closing. SetButtonState keeps it
    /// in step with the buttons.
    /// </summary>
    bool isCanBackUp = false;
    public override bool CanClosePanle
    {
        get
        {
           return isCanBackUp;
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
    /// <summary>
    /// Holds the latest DelayCall handle, which OnClose stops. Each new DelayCall overwrites it.
    /// </summary>
    uint delayID = 0;
    #endregion
    #region 重要引用
    InstanceIconItem[] iconList = null;//圆上的物品
    IntegralCircleDrawData data;
    /// <summary>
    /// Maps each wrap-content child to its box item, so RefreshBoxWarp can find the item for a
    /// recycled object.
    /// </summary>
    Dictionary<GameObject, IntegralBoxItem> IntegralBoxItemDic= new Dictionary<GameObject, IntegralBoxItem>();
    /// <summary>
    /// Copy of the dictionary's values, taken once the prefab has loaded. Until then it is empty
    /// and UpdateBoxText does nothing.
    /// </summary>
    List<IntegralBoxItem> IntegralBoxItemList = new List<IntegralBoxItem>();
    #endregion
    #region 继承
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.integralCircleDrawData;
        data.DataInit();
        UIEventListener.Get(view.Help_sp.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(view.onceBtn_go.gameObject).onClick = OnOneTimeClick;
        UIEventListener.Get(view.tenBtn_go.gameObject).onClick = OnTenTimeClick;
        UIEventListener.Get(view.backGround).onClick = OnBGClick;
        UIEventListener.Get(view.Exchange_go.gameObject).onClick = OnExchangeClick;
        // The prefab loads asynchronously. The box items and the wrap settings exist only after
        // its callback runs.
        CreateIntegralBoxItem();
        // Allocates only the slots; the icons are created in the first OnOpen.
        iconList = new InstanceIconItem[IconListNum];
    }

    public override void OnDestroy()
    {
        if (iconList != null)
        {
            for (int i = 0; i < iconList.Length; i++)
            {
                iconList[i].OnDestroy();
            }
        }
        iconList = null;
        data = null;
        ItemBase.ClearItemBase<IntegralBoxItem>(IntegralBoxItemDic);
        IntegralBoxItemList.Clear();
        // Ensures the next OnOpen builds the ring icons again.
        IsFirst = true;
    }
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Re-enables the buttons and isCanBackUp, which a draw event may have turned off.
        SetButtonState(true);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        ZEventCenter.RemoveEventListener("EV_INTEGRALDRAW_PUSH", UpdateFreeTime);
        ZEventCenter.RemoveEventListener("EV_INTEGRALDRAW_INFO", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_INTEGRALCIRCLEDRAW_TURNONCE", UpdateDrawOnce);
        ZEventCenter.RemoveEventListener("EV_INTEGRALCIRCLEDRAW_TURNTEN", UpdateDrawTen);
        ZEventCenter.RemoveEventListener("EV_INTEGRALCIRCLEDRAW_INTEGRALBOX", UpdateIntegralBox);
        BehaviourUtil.StopCoroutine(delayID);
    }
    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        // Draws the item panel above the main view.
        view.ItemPanel_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        ZEventCenter.AddEventListener("EV_INTEGRALDRAW_PUSH", UpdateFreeTime);
        ZEventCenter.AddEventListener("EV_INTEGRALDRAW_INFO", UpdatePanel);
        ZEventCenter.AddEventListener("EV_INTEGRALCIRCLEDRAW_TURNONCE", UpdateDrawOnce);
        ZEventCenter.AddEventListener("EV_INTEGRALCIRCLEDRAW_TURNTEN", UpdateDrawTen);
        ZEventCenter.AddEventListener("EV_INTEGRALCIRCLEDRAW_INTEGRALBOX", UpdateIntegralBox);
        isCanBackUp = true;
        // The info result is handled by UpdatePanel, which listens to EV_INTEGRALDRAW_INFO.
        MsgIntegralCircleDraw.Instance.ReqIntegralDrawInfo();

        if (IsFirst)
        {
            IsFirst = !IsFirst;
            for (int i = 0; i < iconList.Length; i++)
            {
                // Ring slot i is the i-th child of itemTable_go, so it needs at least IconListNum
                // children.
                iconList[i] = new InstanceIconItem(view.itemTable_go.transform.GetChild(i), IconType.Icon_goods);
                // The lambda indexes iconList and data.IntegralCircleList with its own argument
                // ii, not the loop variable i.
                iconList[i].SetIconType(i, (int ii) => {
                    iconList[ii].GoodsIcon.Initialize(data.IntegralCircleList[ii].itemID);
                    iconList[ii].GoodsIcon.SetGoodNum(data.IntegralCircleList[ii].itemNum);
                    iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
        }
        // Rewinds the box scroll, then asks the wrap to initialise its children again.
        view.ItemPanel.ResetPosition();
        view.boxWarp.ResetAllItem(false);
    }

    private void CreateIntegralBoxItem()
    {
        ItemBase.ClearItemBase<IntegralBoxItem>(IntegralBoxItemDic);
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/IntegralCircleDrawUI/IntegralBoxItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            // Creates six children. The wrap content reuses them for every box through
            // onInitializeItem.
            for (int i = 0; i < 6; i++)
            {
                GameObject newgo = NGUITools.AddChild(view.Grid_item_go.gameObject, go.gameObject);
                IntegralBoxItem boxItem = new IntegralBoxItem();
                boxItem.OnAwake(newgo);
                IntegralBoxItemDic.Add(newgo, boxItem);
            }
            view.boxWarp.onInitializeItem = RefreshBoxWarp;
            // Box indices run downward from 0, so the range is -(count - 1) to 0. For example, 10
            // boxes give minIndex -9 and maxIndex 0, and RefreshBoxWarp maps these to positions 9
            // to 0 with Abs.
            view.boxWarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.integralCircleDrawData.getBoxCount())-1);
            view.boxWarp.maxIndex = 0;
            view.boxWarp.LieShu = 1;
            view.boxWarp.enabled = true;
            view.boxWarp.cullContent = false;
            IntegralBoxItemList = new List<IntegralBoxItem>(IntegralBoxItemDic.Values);
        }
        );
    }
    private void RefreshBoxWarp(GameObject go, int wrapIndex, int realIndex)
    { 
        // realIndex is zero or negative within the range set above, so Abs turns it into a list
        // position.
        int index = Mathf.Abs(realIndex);
        IntegralBoxItem boxItem = IntegralBoxItemDic[go];
        // A position past the end of the list hides the child instead of binding it.
        if(index >= ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        boxItem.Init(ALDAREX.GameDataMgr.integralCircleDrawData.IntegralBoxList[index]);
    }
    private void UpdatePanel(ZEvent e)
    {
        UpdateTextNum(null);
        UpdateEffectCircle();
        UpdateItem();
        // curIntegralItemIndex is 1-based on the ring, and 0 leaves the selector where it is. For
        // example, index 5 places the selector on iconList[4].
        if (data.curIntegralItemIndex < 1) return;
        view.SelectIcon_go.transform.localPosition = iconList[data.curIntegralItemIndex - 1].mTransform.localPosition;
    }

    private void UpdateItem()
    {
        // Sorts the boxes again, then rebinds the wrap children so they show the new order.
        ALDAREX.GameDataMgr.integralCircleDrawData.SortIntegralBoxList();
        view.boxWarp.ResetAllItem(false);
    }
    private void UpdateTextNum(ZEvent e)
    {
        view.TitleLabel_txt.text = JSUtil.FormatUIString(400068, data.onceAddValue);
        if (ALDAREX.GameDataMgr.playerData.Gold >= data.oneCost)
        {
            view.onceMoney_txt.text = data.oneCost.ToString();
        }
        else
        {
            // An unaffordable cost is wrapped in an NGUI colour tag so it shows in red.
            view.onceMoney_txt.text = "[ff0000]" + data.oneCost + "[-]";
        }
        if (ALDAREX.GameDataMgr.playerData.Gold >= data.tenCost)
        {
            view.tenMoney_txt.text = data.tenCost.ToString();
        }
        else
        {
            view.tenMoney_txt.text = "[ff0000]" + data.tenCost + "[-]";
        }
        view.freeTime_txt.text = data.freeTimes > 0 ? JSUtil.FormatUIString(60274) : JSUtil.FormatUIString(60275);

        view.totalCount_txt.text = data.totalIntegralValue.ToString();
        UpdateBoxText();
    }
    private void UpdateBoxText()
    {
        for (int i = 0; i < IntegralBoxItemList.Count; i++)
        {
            IntegralBoxItemList[i].UpdateShow();
        }
    }
    private void UpdateEffectCircle()
    {
        for (int i = 0; i < data.IntegralCircleList.Length; i++)
        {
            // position is 1-based, hence the -1. Both markers are hidden first, so type 2 shows
            // only the red marker, type 3 only the CaiItemList marker, and any other type shows
            // neither.
            if (view.RedItemList[(int)data.IntegralCircleList[i].position - 1] == null || view.CaiItemList[(int)data.IntegralCircleList[i].position - 1] == null) continue;
            view.RedItemList[(int)data.IntegralCircleList[i].position - 1].SetActive(false);
            view.CaiItemList[(int)data.IntegralCircleList[i].position - 1].SetActive(false);

            if (data.IntegralCircleList[i].type == 2)
            {
                view.RedItemList[(int)data.IntegralCircleList[i].position - 1].SetActive(true);
            }
            else if (data.IntegralCircleList[i].type == 3)
            {
                view.CaiItemList[(int)data.IntegralCircleList[i].position - 1].SetActive(true);
            }
        }
    }

    private void UpdateIntegralBox(ZEvent e)
    {
        ALDAREX.FaceCenter.CloseIntegralBoxRewardFace();
        UpdateItem();
        UpdateIntegralBoxReward();
    }
    private void UpdateIntegralBoxReward()
    {
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        List<PropUnit> propUnitList = new List<PropUnit>();
        for (int i = 0; i < data.rewardItem.Count; i++)
        {
            PropUnit prop = new PropUnit();
            prop.id = data.rewardItem[i].id;
            prop.num = data.rewardItem[i].itemNum;
            propUnitList.Add(prop);
        }
        // The reward face opens only if the box returned items, and only after
        // ROTATE_INTERVAL_SLOW seconds.
        if (data.rewardItem.Count > 0)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(propUnitList);
            delayID = BehaviourUtil.DelayCall(ROTATE_INTERVAL_SLOW,
                () => 
                {
                    ALDAREX.FaceCenter.OpenRewardsFace();
                });
        }
    }

    public void ZUpdate()
    {
        // Shows the seconds left until data.endtime, clamped to 0 once server time passes it, and
        // then advances any spin.
        view.countdown_txt.text = JSUtil.FormatStrTime_CH_day(data.endtime >= ZMG.TimeMgr.serverTime ? data.endtime - (int)ZMG.TimeMgr.serverTime : 0);
        Rotate();
    }

    #region click
    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60279),
        JSUtil.FormatUIString(60280, data.onceAddValue, data.onceAddValue * 10));
    }

    private void OnOneTimeClick(GameObject go)
    {
        // A free draw is allowed without enough gold. The ten-draw button has no free path.
        if (ALDAREX.GameDataMgr.playerData.Gold >= data.oneCost || data.freeTimes > 0)
        {
            MsgIntegralCircleDraw.Instance.ReqIntegralDrawOnce();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_INFO, 0, JSUtil.FormatUIString(50041));
        }
    }

    private void OnTenTimeClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.playerData.Gold >= data.tenCost)
        {
            MsgIntegralCircleDraw.Instance.ReqIntegralDrawTen();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_INFO, 0, JSUtil.FormatUIString(50041));
        }
    }
    private void OnBGClick(GameObject go)
    {
        // Also runs when no spin is active. In that case it sets the current slot to the hit slot,
        // refreshes the panel and re-enables the buttons after a delay.
        StopRotate();
    }
    private void OnExchangeClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenIntegralExchangeFace();
    }
    #endregion

    private void OnDelActivity(ZEvent ev)
    {
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.IntegralCircleDraw))
        {
            ALDAREX.FaceCenter.CloseIntegralCircleDrawFace();
        }
    }

    private void UpdateFreeTime(ZEvent ev)
    {
        UpdatePanel(null);
    }

    private void UpdateDrawOnce(ZEvent ev)
    {
        // RotateFaJiang reads these flags when the spin stops, to choose which rewards to show.
        // The buttons stay locked until then.
        isOnce = true;
        isTen = false;
        SetButtonState(false);
        DrawStart();
    }

    private void UpdateDrawTen(ZEvent ev)
    {
        isOnce = false;
        isTen = true;
        SetButtonState(false);
        DrawStart();
    }

    private void SetButtonState(bool isState)
    {
        isCanBackUp = isState;
        SetButtonState(view.Help_sp.gameObject, isState);
        SetButtonState(view.onceBtn_go.gameObject, isState);
        SetButtonState(view.tenBtn_go.gameObject, isState);
        // Collects the box items from the dictionary, so it covers only the items created after
        // the prefab loaded.
        List<IntegralBoxItem> box = new List<IntegralBoxItem>(IntegralBoxItemDic.Values);
        for (int i = 0; i < box.Count; i++)
        {
            SetButtonState(box[i].IntegralBox_go.gameObject, isState);
        }
        SetButtonState(view.Exchange_go.gameObject, isState);
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // A disabled control gets a tint with its red channel at 0 and loses its collider, so it
        // cannot be clicked.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
    #endregion
    #region 逻辑
    private void Rotate()
    {
        if (!isRuning) return;
        curRotateTime += Time.deltaTime;
        // Lap 1 steps every ROTATE_INTERVAL_NORMAL seconds and lap 2 every ROTATE_INTERVAL_SLOW
        // seconds. curRotateTime resets only after a step, so at most one step runs per frame.
        if (curTurnTime == 1)
        {
            if (curRotateTime >= ROTATE_INTERVAL_NORMAL)//旋转时间够了就旋转
            {
                MoveToNext();
            }
        }
        else if (curTurnTime == 2)
        {
            if (curRotateTime >= ROTATE_INTERVAL_SLOW)//慢慢收场时间够了就旋转
            {
                MoveToNext();
            }
        }
        else
        {
            StopRotate();
        }
    }
    /// <summary>
    /// 旋转到下一个
    /// </summary>
    private void MoveToNext()
    {
        // Any offset above IconListNum, or not positive, becomes 0.
        if (curItemIndex > IconListNum || curItemIndex <= 0)
        {
            curItemIndex = 0;
        }
        // The target slot is the 1-based start slot plus the offset, wrapped past the end of the
        // ring. For example, start 14 and offset 5 give 19 - 16 = 3.
        int index = 0;
        if (data.curIntegralItemIndex + curItemIndex > iconList.Length)
        {
            index = data.curIntegralItemIndex + curItemIndex - iconList.Length;
        }
        else
        {
            index = data.curIntegralItemIndex + curItemIndex;
        }
        // index is 0 only when both the start slot and the offset are 0, and then the selector
        // does not move.
        if (index >= 1)
        {
            view.SelectIcon_go.transform.localPosition = iconList[index - 1].mTransform.localPosition;
        }
        // Turning the effect off and on again restarts it at every step.
        view.UIEffectCur_go.SetActive(false);
        view.UIEffectCur_go.SetActive(true);
        if (curTurnTime == 2)//第二圈的时候判断是否停止
        {
            // Stops once the offset reaches the forward distance from the start slot to the hit
            // slot. For example, start 14 and hit 3 give curIndex = 16 - 11 = 5, and offset 5
            // lands on slot 3; start 3 and hit 7 stop at offset 4. When start equals hit, curIndex
            // is 16, which no offset reaches, so the lap counter reaching 3 makes Rotate stop
            // instead.
            if (data.curIntegralItemIndex >= data.hitIntegralItemIndex)//第一次大于最后一次
            {
                int curIndex = iconList.Length - (data.curIntegralItemIndex - data.hitIntegralItemIndex);
                if (curItemIndex >= curIndex)
                {
                    StopRotate();
                    return;
                }
            }
            else if (curItemIndex >= data.hitIntegralItemIndex - data.curIntegralItemIndex)//第一次小于于最后一次
            {
                StopRotate();
                return;
            }
        }
        curRotateTime = 0;
        // After offset IconListNum - 1 the offset wraps to 0 and the lap counter goes up, so the
        // check above runs only during the second lap.
        curTurnTime = curItemIndex >= iconList.Length - 1 ? curTurnTime + 1 : curTurnTime;
        curItemIndex = curItemIndex >= iconList.Length - 1 ? 0 : curItemIndex + 1;
    }
    /// <summary>
    /// 开始抽
    /// </summary>
    public void DrawStart()
    {
        curRotateTime = 0;
        // Starting the offset at 1 makes the first step land one slot past the current slot.
        curItemIndex = 1;
        curTurnTime = ROTATE_TURNTIME_NORMAL;
        startTurnIndex = data.curIntegralItemIndex;
        isRuning = true;
    }
    /// <summary>
    /// 停止抽
    /// </summary>
    void StopRotate()
    {
        curRotateTime = 0;
        curItemIndex = 0;
        curTurnTime = 0;
        startTurnIndex = data.hitIntegralItemIndex;
        isRuning = false;
        // Sets the hit slot as the start for the next draw. The panel is refreshed and the rewards
        // handed out before the draw flags are cleared, because RotateFaJiang reads those flags.
        data.curIntegralItemIndex = data.hitIntegralItemIndex;
        UpdatePanel(null);
        RotateFaJiang();
        isOnce = false;
        isTen = false;
    }

    /// <summary>
    /// 旋转停止之后弹出的奖励界面
    /// </summary>
    private void RotateFaJiang(ZEvent go = null)
    {
       if (isOnce)//单抽
        {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit prop = new PropUnit();
            prop.id = data.onceDrawItem.id;
            prop.num = data.onceDrawItem.itemNum;
            // Config type 2 sets EffectIndex 1 and type 3 sets EffectIndex 2. Any other type, or a
            // missing config, leaves EffectIndex unset.
            JSCIntegralTreasureCfg cfg = CfgMgr.Instance.GetIntegralTreasureCfg((int)data.onceDrawItem.id);
            if(cfg!=null)
            {
                if (cfg.type == 2)
                {
                    prop.EffectIndex = 1;
                }
                else if (cfg.type == 3)
                {
                    prop.EffectIndex = 2;
                }
            }
            ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
            delayID = BehaviourUtil.DelayCall(ROTATE_INTERVAL_SLOW,
                ()=> {
                    ALDAREX.FaceCenter.OpenRewardsFace();
                });
        }
       else if(isTen)//10连抽
        {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            List<PropUnit> propUnitList = new List<PropUnit>();
            for (int i = 0; i < data.tenDrawItem.Length; i++)
            {
                PropUnit prop = new PropUnit();
                prop.id = data.tenDrawItem[i].id;
                prop.num = data.tenDrawItem[i].itemNum;
                // For each reward, scans the whole config dictionary for the first entry whose
                // itemID equals the reward id, and applies the same type-to-EffectIndex mapping.
                foreach (var item in CfgMgr.Instance.GetIntegralTreasureCfgDic())
                {
                    if (item.Value.itemID == data.tenDrawItem[i].id)
                    {
                        if (item.Value.type == 2)
                        {
                            prop.EffectIndex = 1;
                        }
                        else if (item.Value.type == 3)
                        {
                            prop.EffectIndex = 2;
                        }
                        break;
                    }
                }
                propUnitList.Add(prop);
            }
            ALDAREX.GameDataMgr.propData.AddRewardsList(propUnitList);
            delayID = BehaviourUtil.DelayCall(ROTATE_INTERVAL_SLOW,
                () => {
                    // A ten-draw opens OpenRewardsDrawFace, while a single draw opens
                    // OpenRewardsFace.
                    ALDAREX.FaceCenter.OpenRewardsDrawFace();
                });
        }
        // Re-enables the buttons one second after every stop, whether or not rewards were shown.
        // Its handle replaces delayID, so OnClose cancels this call.
        delayID = BehaviourUtil.DelayCall(1f,
        () =>
        {
            SetButtonState(true);
        });
    }
    #endregion
}
