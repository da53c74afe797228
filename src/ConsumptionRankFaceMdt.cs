/*
 * Runs a points lottery panel: a 16-cell prize ring with a moving selector, plus recycled lists of
 * reward tiers and player ranks. OnInit loads the two row prefabs and wires the buttons; OnOpen
 * registers per-frame updates and two event listeners, then asks the server for draw info. The
 * info event refreshes lists and labels; the turn event starts a spin that ZUpdate advances each
 * frame through MoveToNext until it stops at data.hitIntegralItemIndex. StopRotate then queues the
 * rewards popup for a draw in progress and re-enables the buttons after a delay, and while they
 * are off isCanBackUp blocks closing.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using Ixlarel.Asset;
using ZMG;

public class ConsumptionRankFaceMdt : MediatorBase<ConsumptionRankFaceView>, IZUpdate
{
    /// <summary>
    /// Guards one-time creation of the ring icons in OnOpen; OnDestroy resets it so a rebuilt view
    /// gets new icons.
    /// </summary>
    bool IsFirst = true;
    /// <summary>
    /// Keyed by the pooled row GameObject, because the wrap-content callbacks identify rows only by
    /// it.
    /// </summary>
    Dictionary<GameObject, ConsumptionRewardItem> consumptionRewardItemDic = new Dictionary<GameObject, ConsumptionRewardItem>();
    Dictionary<GameObject, ConsumptionRankItem> consumptionRankingItemDic = new Dictionary<GameObject, ConsumptionRankItem>();

    ConsumptionRankData data;

    private InstanceIconItem[] iconList;

    /// <summary>
    /// Spin speeds: turn 1 steps every 0.05 s, turn 2 every 0.1 s, and any later turn stops the
    /// spin.
    /// </summary>
    public const int ROTATE_TURNTIME_NORMAL = 1;  //第一轮
    public const float ROTATE_INTERVAL_NORMAL = 0.05f;  //转动间隔

    public const float ROTATE_INTERVAL_SLOW = 0.1f;       //停止时的转动间隔

    private float curRotateTime;        //本次转动已累计的时间
    private int curTurnTime;            //目前进行到第几轮
    /// <summary>
    /// Holds an offset from data.curIntegralItemIndex, not a cell number; MoveToNext adds the two.
    /// </summary>
    private int curItemIndex;           //目前轮到哪个格子了
    private int startTurnIndex;         //旋转起始格索引
    private bool isRuning;              //正在旋转
    /// <summary>
    /// Mirrors the button state; CanClosePanle returns it, so the panel cannot close while a draw
    /// is pending or spinning.
    /// </summary>
    private bool isCanBackUp;

    /// <summary>
    /// Each DelayCall overwrites this, so it holds only the last one scheduled, which is the handle
    /// OnClose passes to StopCoroutine.
    /// </summary>
    uint delayID;
    /// <summary>
    /// True from the turn event until StopRotate ends; RotateFaJiang queues rewards only while it
    /// is set, so stopping an idle ring shows none.
    /// </summary>
    bool Drawing = false;

    public ActivityUnit curActivity;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenConsumptionRankFace); }
    }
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
            return 2;
        }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, this.go);

        data = ALDAREX.GameDataMgr.consumptionRankData;

        data.InitData();

        // OnOpen binds these to the first 16 children of itemTable_go and to consumptionTreasure
        // at the same index, so both need at least 16 entries.
        iconList = new InstanceIconItem[16];

        // The load is asynchronous, so the reward list stays empty until this callback runs; old
        // rows are cleared first.
        AssetMgr.LoadAssetAsync(
                "UI/ConsumptionRankUI/ConsumptionRewardItem.prefab",
                (ABLoadOperation.AssetOperation ao) =>
                {
                    ItemBase.ClearItemBase(consumptionRewardItemDic);
                    GameObject asset = (GameObject)ao.GetAsset();
                    const int CELL_COUNT = 5;
                    for (int i = 0; i < CELL_COUNT; i++)
                    {
                        GameObject rootGO = NGUITools.AddChild(view.grid_RankingReward_warp.gameObject, asset);
                        ConsumptionRewardItem item = new ConsumptionRewardItem();
                        item.OnAwake(rootGO);
                        consumptionRewardItemDic.Add(rootGO, item);
                    }
                    view.grid_RankingReward_warp.LieShu = 1;
                    view.grid_RankingReward_warp.onInitializeItem = RewardDaily;

                    // Real indices run from 0 down to minIndex, and RewardDaily uses their
                    // absolute value as the tier, e.g. 8 tiers gives minIndex -7 and rows 0 to 7.
                    view.grid_RankingReward_warp.maxIndex = 0;
                    view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
                    view.grid_RankingReward_warp.enabled = true;
                    view.grid_RankingReward_warp.cullContent = false;
                    view.grid_RankingReward_warp.ResetAllItem();
                    view.panel_RankingReward_sv.ResetPosition();
                }
        );

        AssetMgr.LoadAssetAsync(
                "UI/ConsumptionRankUI/ConsumptionRankItem.prefab",
                (ABLoadOperation.AssetOperation ao) =>
                {
                    ItemBase.ClearItemBase(consumptionRankingItemDic);
                    GameObject asset = (GameObject)ao.GetAsset();
                    // Eleven recycled rows cover the whole ranking; the range comes from
                    // rankArr.Length the same way.
                    const int CELL_COUNT = 11;
                    for (int i = 0; i < CELL_COUNT; i++)
                    {
                        GameObject rootGO = NGUITools.AddChild(view.grid_RechargeRanking_warp.gameObject, asset);
                        ConsumptionRankItem item = new ConsumptionRankItem();
                        item.OnAwake(rootGO);
                        consumptionRankingItemDic.Add(rootGO, item);
                    }
                    view.grid_RechargeRanking_warp.LieShu = 1;
                    view.grid_RechargeRanking_warp.onInitializeItem = IntegralDaily;

                    view.grid_RechargeRanking_warp.maxIndex = 0;
                    view.grid_RechargeRanking_warp.minIndex = -data.rankArr.Length + 1;
                    view.grid_RechargeRanking_warp.enabled = true;
                    view.grid_RechargeRanking_warp.cullContent = false;
                    view.grid_RechargeRanking_warp.ResetAllItem();
                    view.panel_RechargeRanking_sv.ResetPosition();
                }
        );
        UIEventListener.Get(view.oneBtn_go.gameObject).onClick = OnOneTimeClick;
        UIEventListener.Get(view.tenBtn_go.gameObject).onClick = OnTenTimeClick;
        UIEventListener.Get(view.Button_Introduce_btn.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.Button_Refresh_btn.gameObject).onClick = RefreshInfoClick;

        // A tap on the background map ends a running spin at once through StopRotate.
        UIEventListener.Get(view.NationalMap_go).onClick = OnBGClick;  
    }

    public override void OnOpen()
    {
        // ZUpdate runs from here on until OnClose removes it.
        AllUpdate.AddUpdate(this);
        view.RechargeRanking_pn.depth = view.depth + 1;
        view.RankingReward_pn.depth = view.depth + 1;
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        ZEventCenter.AddEventListener("EV_CONSUMPTIONRANK_INFO", new EventFunc<ZEvent>(UpdataMainPanel));
        ZEventCenter.AddEventListener("EV_CONSUMPTIONRANK_TURN", new EventFunc<ZEvent>(UpdateDrawOnce));
        isCanBackUp = true;
        if (IsFirst == true)
        {
            IsFirst = !IsFirst;
            for (int i = 0; i < iconList.Length; i++)
            {
                // Cell i takes the i-th child of itemTable_go and shows consumptionTreasure[i]
                // with tips enabled.
                iconList[i] = new InstanceIconItem(view.itemTable_go.transform.GetChild(i), IconType.Icon_goods);
                iconList[i].SetIconType(i, (ii) => {
                    iconList[ii].GoodsIcon.Initialize(data.consumptionTreasure[ii].itemID);
                    iconList[ii].GoodsIcon.SetGoodNum(data.consumptionTreasure[ii].itemNum);
                    iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
        }
        view.Note_txt.text = JSUtil.FormatUIString(500032, CfgMgr.Instance.GetAllConfigCfg(1246).int_value);
        // Lists and labels other than the note are filled only by UpdataMainPanel when the info
        // event arrives.
        MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        SetButtonState(true);
        ZEventCenter.RemoveEventListener("EV_CONSUMPTIONRANK_INFO", new EventFunc<ZEvent>(UpdataMainPanel));
        ZEventCenter.RemoveEventListener("EV_CONSUMPTIONRANK_TURN", new EventFunc<ZEvent>(UpdateDrawOnce));
        BehaviourUtil.StopCoroutine(delayID);
    }

    /// <summary>
    /// Wrap-content callback: realIndex is 0 or negative, so its absolute value is the tier; rows
    /// past the end are hidden and shown again when scrolled back into range.
    /// </summary>
    private void RewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        var item = consumptionRewardItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= data.rewardPoolList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdataRewardItem(data.rewardPoolList[index], index);
    }

    /// <summary>
    /// Same scheme for ranking rows, reading data.rankArr.
    /// </summary>
    private void IntegralDaily(GameObject go, int wrapIndex, int realIndex)
    {
        var item = consumptionRankingItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= data.rankArr.Length)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdateFace(data.rankArr[index]);
    }

    private void UpdataMainPanel(ZEvent e)
    {
        // curIntegralItemIndex is 1-based; at 0 or below nothing on the panel is refreshed, lists
        // and labels included.
        if (data.curIntegralItemIndex <= 0)
        {
            return;
        }
        view.SelectIcon_go.transform.localPosition = iconList[data.curIntegralItemIndex - 1].mTransform.localPosition;

        // Ranges are recomputed because tier and rank counts can change between replies.
        view.grid_RechargeRanking_warp.minIndex = -data.rankArr.Length + 1;
        view.grid_RechargeRanking_warp.ResetAllItem();
        view.panel_RechargeRanking_sv.ResetPosition();

        view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
        view.grid_RankingReward_warp.ResetAllItem();
        view.panel_RankingReward_sv.ResetPosition();

        view.TotalIntegral_txt.text = data.totalIntegral.ToString();
        view.NowRanking_txt.text = JSUtil.FormatUIString(500034, data.currentIntegral);
        view.TitleLabel_txt.text = JSUtil.FormatUIString(500033, data.lotteryMoney);
        // Draws the current points afford: currentIntegral divided by lotteryMoney.
        view.Nowfrequency_txt.text = JSUtil.FormatUIString(500064, data.currentIntegral / data.lotteryMoney);
        if (data.myRank == -1)
        {
            view.MyRanking_txt.text = JSUtil.FormatUIString(500010);
        }
        else
        {
            view.MyRanking_txt.text = data.myRank.ToString();
        }
    }

    /// <summary>
    /// One spin step: shows cell curIntegralItemIndex plus the offset, wrapped past 16, tests the
    /// stop rule in turn 2, then advances offset and turn.
    /// </summary>
    private void MoveToNext()
    {
        // An offset outside 1 to 16 counts as 0, which puts the selector on the starting cell.
        if (curItemIndex > iconList.Length || curItemIndex <= 0)
        {
            curItemIndex = 0;
        }
        int endIndex = 0;
        // Wraps once past the ring's end, e.g. start 14 with offset 5 gives 19, so cell 3,
        // iconList[2].
        if ((data.curIntegralItemIndex + curItemIndex) > iconList.Length)
        {
            endIndex = (data.curIntegralItemIndex + curItemIndex) - iconList.Length;
        }
        else
        {
            endIndex = (data.curIntegralItemIndex + curItemIndex);
        }
        if (endIndex >= 1)
        {
            view.SelectIcon_go.transform.localPosition = iconList[endIndex - 1].mTransform.localPosition;
        }
        // The stop test runs only in turn 2 and after the move, so the selector rests on the cell
        // it just showed.
        if (curTurnTime == 2)
        {
            if (data.curIntegralItemIndex >= data.hitIntegralItemIndex)
            {
                // Hit at or before the start means wrapping, e.g. start 5, hit 3 gives checkIndex
                // 14, and offset 14 shows cell 19 - 16 = 3.
                int checkIndex = iconList.Length - (data.curIntegralItemIndex - data.hitIntegralItemIndex);
                if (curItemIndex >= checkIndex)
                {
                    //停止
                    StopRotate();
                    return;
                }
            }
            else if (curItemIndex >= (data.hitIntegralItemIndex - data.curIntegralItemIndex))
            {
                // Hit after the start: stop once the offset reaches the gap, e.g. start 3, hit 10
                // stops at offset 7 on cell 10.
                StopRotate();
                return;
            }
        }
        // Resetting the timer makes Rotate wait a full interval before the next step; after offset
        // 15 the turn rises and the offset wraps to 0, so a turn 2 that never meets its stop test
        // becomes turn 3 and Rotate stops it.
        curRotateTime = 0;
        //一轮旋转完毕后
        curTurnTime = curItemIndex >= iconList.Length - 1 ? curTurnTime + 1 : curTurnTime;
        curItemIndex = curItemIndex >= iconList.Length - 1 ? 0 : curItemIndex + 1;
    }

    /// <summary>
    /// Points are checked before sending; the buttons stay off until the spin ends, and the spin
    /// itself starts on the turn event, not here.
    /// </summary>
    private void OnOneTimeClick(GameObject go)
    {
        if (data.currentIntegral >= data.lotteryMoney)
        {
            data.DrawsNumber = 1;
            SetButtonState(false);
            MsgRechargeRank.Instance.ReqRechargeDraws(data.activityID, (uint)data.DrawsNumber);
        }
        else
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, new object[] { JSUtil.FormatUIString(500037) });
    }

    private void OnTenTimeClick(GameObject go)
    {
        // Ten draws need ten times lotteryMoney, e.g. 100 per draw needs 1000 points.
        if (data.currentIntegral >= data.lotteryMoney * 10)
        {
            data.DrawsNumber = 10;
            SetButtonState(false);
            MsgRechargeRank.Instance.ReqRechargeDraws(data.activityID, ((uint)data.DrawsNumber));
        }
        else
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, new object[] { JSUtil.FormatUIString(500037) });
    }

    private void OnBGClick(GameObject go)
    {
        StopRotate();
    }

    private void RefreshInfoClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0) {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, new object[] { JSUtil.FormatUIString(4009) });
            return;
        }
        MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
    }

    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500040), JSUtil.FormatUIString(500041));
    }

    /// <summary>
    /// Turn-event handler: marks a draw in progress, locks the buttons and starts the spin from the
    /// current cell.
    /// </summary>
    private void UpdateDrawOnce(ZEvent ev)
    {
        Drawing = true;
        SetButtonState(false);
        DrawStart();
    }

    private void SetButtonState(bool isState)
    {
        isCanBackUp = isState;
        SetButtonState(view.Button_Introduce_btn.gameObject, isState);
        SetButtonState(view.oneBtn_go.gameObject, isState);
        SetButtonState(view.tenBtn_go.gameObject, isState);
    }
    private void SetButtonState(GameObject go, bool isState)
    {
        // Disabled buttons get a zero red channel and lose their collider, so clicks no longer
        // reach them.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1f, 1f);
        go.GetComponent<BoxCollider>().enabled = isState;
      
    }
    /// <summary>
    /// Starts at offset 1 in turn 1, so the first step already shows the cell after the start.
    /// </summary>
    public void DrawStart()
    {
        curRotateTime = 0;
        curItemIndex = 1;
        curTurnTime = 1;
        startTurnIndex = data.curIntegralItemIndex;
        isRuning = true;
    }
    /// <summary>
    /// Called every frame from ZUpdate; steps once the time since the last step reaches the current
    /// turn's interval.
    /// </summary>
    void Rotate()
    {
        if (isRuning)
        {
            curRotateTime += Time.deltaTime;

            if (curTurnTime == ROTATE_TURNTIME_NORMAL) //第一轮
            {
                if (curRotateTime >= ROTATE_INTERVAL_NORMAL) //普通速度
                {
                    MoveToNext();
                }
            }
            else if (curTurnTime == 2) //第二轮
            {
                if (curRotateTime >= ROTATE_INTERVAL_SLOW)
                {
                    MoveToNext();
                }
            }
            else //第三轮
            {
                StopRotate();
            }
        }
    }
    /// <summary>
    /// Also reached from a background tap; only a running spin requests fresh info, but the reward
    /// and button handling below runs either way.
    /// </summary>
    private void StopRotate()
    {
        if (isRuning)
        {
            //服务器端刷新界面
            MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
        }
        curRotateTime = 0;
        curItemIndex = 0;
        curTurnTime = 0;

        //旋转起始格索引
        startTurnIndex = data.hitIntegralItemIndex;
        isRuning = false;

        RotateFaJiang();

        // Cleared after RotateFaJiang, so the reward decision above still sees the draw flag.
        Drawing = false;
    }
    
    private void RotateFaJiang()
    {
        // With no reward data nothing is scheduled, including the button re-enable below.
        if (data.consumptionItem == null)
        {
            return;
        }
        // One reward is added as a single unit for OpenRewardsFace, several as a list for
        // OpenRewardsDrawFace; either popup opens after 0.1 s.
        if (data.consumptionItem.Length <= 1 && Drawing == true)
        {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit unit = new PropUnit();
            unit.id = data.consumptionItem[0].id;
            unit.num = data.consumptionItem[0].itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            delayID = BehaviourUtil.DelayCall(ROTATE_INTERVAL_SLOW, () =>
            {
                ALDAREX.FaceCenter.OpenRewardsFace();
            });
        }
        else if (data.consumptionItem.Length > 1 && Drawing == true)
        {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            List<PropUnit> unitArr = new List<PropUnit>();
            for (int i = 0; i < data.consumptionItem.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = data.consumptionItem[i].id;
                unit.num = data.consumptionItem[i].itemNum;
                unitArr.Add(unit);
            }
            ALDAREX.GameDataMgr.propData.AddRewardsList(unitArr);
            delayID = BehaviourUtil.DelayCall(ROTATE_INTERVAL_SLOW, () =>
            {
                ALDAREX.FaceCenter.OpenRewardsDrawFace();
            });
        }
        // Buttons, and with them closing, come back 1.5 s after the spin stops.
        delayID = BehaviourUtil.DelayCall(1.5f, () =>
        {
            SetButtonState(true);
        });
    }

    /// <summary>
    /// Per frame: advances the spin, refreshes the countdown label and closes the panel once
    /// countdown_double reaches 0.
    /// </summary>
    public void ZUpdate() 
    {
        Rotate();
        view.TimeLabel_txt.text = JSUtil.FormatUIString(4902, curActivity.countdown_real);
        if (curActivity.countdown_double == 0)
        {
            ALDAREX.FaceCenter.CloseConsumptionRankFace();
        }
    }

    /// <summary>
    /// Releases ring icons and pooled rows and resets IsFirst, so the next OnOpen builds the ring
    /// again.
    /// </summary>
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
        IsFirst = true;
        curActivity = null;
        ItemBase.ClearItemBase(consumptionRewardItemDic);
        ItemBase.ClearItemBase(consumptionRankingItemDic);
    }
}
