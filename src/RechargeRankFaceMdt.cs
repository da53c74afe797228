/*
 * Drives a draw panel that pairs a 16-slot board with three scrolling lists: ranking rewards,
 * player ranking and point rewards. OnInit loads the three row prefabs asynchronously and binds
 * each wrap grid to a callback that turns a non-positive realIndex into a list position. OnOpen
 * subscribes to the info and turn events and requests info, and each info event repaints the lists
 * and labels from the shared rank data. A draw click disables the buttons and sends the request.
 * The turn event then starts a highlight that ZUpdate steps around the board, one fast lap and one
 * slow lap, until it reaches the hit slot, after which StopRotate refreshes info and schedules the
 * reward screen and the button re-enable.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using ZMG;
using UI;
using UnityEngine;
using Object = UnityEngine.Object;

public class RechargeRankFaceMdt : MediatorBase<RechargeRankFaceView>, IZUpdate {

    private RechargeRankData data;

    /// <summary>
    /// Board slots in itemTable child order; slot indexes held in data are 1-based, so slot n is
    /// iconList[n - 1].
    /// </summary>
    private InstanceIconItem[] iconList;
    public const int ROTATE_TURNTIME_NORMAL = 1; // 绕着正常时间走的圈数

    public const float ROTATE_INTERVAL_NORMAL = 0.05f; // 正常前进的间隔时间 20个/秒
    public const float ROTATE_INTERVAL_SLOW = 0.1f; // 转慢的间隔时间 10个/秒
    private float curRotateTime; //当前转动一个格 的时间

    /// <summary>
    /// 1 in the fast lap, 2 in the slow lap, 0 when idle; any other value makes Rotate stop the
    /// spin.
    /// </summary>
    private int curTurnTime; // 当前转动几圈

    /// <summary>
    /// An offset in steps from data.curIntegralItemIndex, not a slot number; MoveToNext adds it to
    /// the start slot and wraps past 16.
    /// </summary>
    private int curItemIndex = 0; // 当前转动的子项id

    private int startTurnIndex; // 转动时候传入的指定道具id

    private bool isRuning; //开始转动
    private bool isCanBackUp; //检察是否可以点击退出

    /// <summary>
    /// Id of the latest BehaviourUtil.DelayCall, which OnClose stops; each call in RotateFaJiang
    /// overwrites it.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Guards the one-time icon creation in OnOpen; OnDestroy sets it back so a rebuilt panel
    /// creates them again.
    /// </summary>
    bool IsFirst = true;

    /// <summary>
    /// Set from the turn event until StopRotate ends; RotateFaJiang queues reward screens only
    /// while it is true.
    /// </summary>
    private bool Drawing;

    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.OpenRechargeRankFace);
        }
    }

    /// <summary>
    /// Closing is refused during a draw, because SetButtonState(false) clears isCanBackUp and only
    /// SetButtonState(true) restores it.
    /// </summary>
    public override bool CanClosePanle {
        get {
            return isCanBackUp;
        }
    }

    public override int needPanelNum { get { return 2; } }


    Dictionary <GameObject,RechargeRewardItem> rechargeRewardItemDic = new Dictionary <GameObject,RechargeRewardItem>();
    
    Dictionary <GameObject,RechargeRankingItem> rechargeRankingItemDic = new Dictionary <GameObject,RechargeRankingItem>();

    Dictionary <GameObject,PointRewardItem> pointRewardItemDic = new Dictionary <GameObject,PointRewardItem>();

    public ActivityUnit curActivity;
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540,-2,2,go,2);
        data = ALDAREX.GameDataMgr.rechargeRankData;
        data.InitData();
        #region 初始化显示数据
        // Sixteen entries, one per child of itemTable_go; they are filled in OnOpen.
        iconList = new InstanceIconItem[16];
        // The three loads can finish in any order. Each callback first clears its own dictionary,
        // then builds a fixed pool of rows (5, 8 and 3) that the wrap grid recycles while
        // scrolling.
        AssetMgr.LoadAssetAsync("UI/RechargeRankUI/RechargeRewardItem.prefab", (ao) =>
        {
            
            ItemBase.ClearItemBase(rechargeRewardItemDic);

            GameObject asset = (GameObject) ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject tempGo = NGUITools.AddChild(view.grid_RankingReward_warp.gameObject, asset);
                RechargeRewardItem rewardItem = new RechargeRewardItem();
                
                rewardItem.OnAwake(tempGo);
                rechargeRewardItemDic.Add(tempGo, rewardItem);
                
            }
            
            view.grid_RankingReward_warp.LieShu = 1;
            view.grid_RankingReward_warp.onInitializeItem = RewardDaily;
            view.grid_RankingReward_warp.maxIndex = 0;
            // Indexes run from 0 down to minIndex, so a list of 7 gives minIndex -6 and realIndex
            // -6 maps to entry 6 in RewardDaily.
            view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
            view.grid_RankingReward_warp.enabled = true;
            view.grid_RankingReward_warp.cullContent = false;
            view.grid_RankingReward_warp.ResetAllItem(false);
            view.panel_RankingReward_sv.ResetPosition();
        });

        AssetMgr.LoadAssetAsync("UI/RechargeRankUI/RechargeRankingItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(rechargeRankingItemDic);
            GameObject asset = (GameObject) ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                GameObject tempGo = NGUITools.AddChild(view.grid_RechargeRanking_warp.gameObject, asset);
                RechargeRankingItem rankingItem = new RechargeRankingItem();
                rankingItem.OnAwake(tempGo);
                
                rechargeRankingItemDic.Add(tempGo,rankingItem);
                
            }
            view.grid_RechargeRanking_warp.LieShu = 1;
            view.grid_RechargeRanking_warp.onInitializeItem = IntegralDaily;
            view.grid_RechargeRanking_warp.maxIndex = 0;
            view.grid_RechargeRanking_warp.minIndex = -data.rankArr.Length + 1;
            view.grid_RechargeRanking_warp.enabled = true;
            view.grid_RechargeRanking_warp.cullContent = false;
            view.grid_RechargeRanking_warp.ResetAllItem(false);
            view.panel_RechargeRanking_sv.ResetPosition();
        });

        AssetMgr.LoadAssetAsync("UI/RechargeRankUI/PointRewardItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(pointRewardItemDic);

            GameObject asset = (GameObject) ao.GetAsset();
            for (int i = 0; i < 3; i++)
            {
                GameObject tempGo = NGUITools.AddChild(view.grid_PointReward_warp.gameObject, asset);

                PointRewardItem item = new PointRewardItem();
                item.OnAwake(tempGo);
                
                pointRewardItemDic.Add(tempGo,item);
                
            }
            view.grid_PointReward_warp.LieShu = 1;
            view.grid_PointReward_warp.onInitializeItem = PointRewardDaily;
            view.grid_PointReward_warp.maxIndex = 0;
            view.grid_PointReward_warp.minIndex = -data.pointRewardList.Count + 1;
            view.grid_PointReward_warp.enabled = true;
            view.grid_PointReward_warp.cullContent = false;
            view.grid_PointReward_warp.ResetAllItem(false);
            view.panel_PointReward_sv.ResetPosition();
        });

        #endregion

        #region 按钮点击
        UIEventListener.Get(view.oneBtn_go.gameObject).onClick = OnOneTimeClick;
        UIEventListener.Get(view.tenBtn_go.gameObject).onClick = OnTenTimeClick;
        UIEventListener.Get(view.Button_Introduce_btn.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.Button_Refresh_btn.gameObject).onClick = RefreshInfoClick;
        UIEventListener.Get(view.NationalMap_go).onClick = OnBGClick;
        #endregion
        
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        // Each scroll panel gets a depth one above the view so the lists draw over it.
        view.RechargeRanking_pn.depth = view.depth + 1;
        view.RankingReward_pn.depth = view.depth + 1;
        view.PointReward_pn.depth = view.depth + 1;
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        ZEventCenter.AddEventListener("EV_RECHARGERANK_INFO", UpdataMainPanel);
        ZEventCenter.AddEventListener("EV_RECHARGERANK_TURN", UpdateDrawOnce);
        isCanBackUp = true;

        // The callback gets the slot index ii and reads data.snatchTreasure[ii], so that array is
        // indexed up to 15.
        if (IsFirst)
        {
            IsFirst = !IsFirst;
            for (int i = 0; i < iconList.Length; i++)
            {
                iconList[i] = new InstanceIconItem(view.itemTable_go.transform.GetChild(i), IconType.Icon_goods);
                iconList[i].SetIconType(i, (ii) =>
                    {
                        iconList[ii].GoodsIcon.Initialize(data.snatchTreasure[ii].itemID);
                        iconList[ii].GoodsIcon.SetGoodNum(data.snatchTreasure[ii].itemNum);
                        iconList[ii].GoodsIcon.SetTipsFace(true);
                    }
                );
            }
		}

        view.Note_txt.text = JSUtil.FormatUIString(500032, CfgMgr.Instance.GetAllConfigCfg(1240).int_value);
        // Every open asks for fresh info; the panel is painted in UpdataMainPanel, the
        // EV_RECHARGERANK_INFO listener.
        MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        
        // Re-enabling here means a panel closed mid-spin reopens with usable draw buttons.
        SetButtonState(true);
        ZEventCenter.RemoveEventListener("EV_RECHARGERANK_INFO", UpdataMainPanel);
        ZEventCenter.RemoveEventListener("EV_RECHARGERANK_TURN", UpdateDrawOnce);

		BehaviourUtil.StopCoroutine(delayID);
    }

    ///排行排名
    void RewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        RechargeRewardItem item = rechargeRewardItemDic[go];

        // realIndex is 0 or negative (see minIndex in OnInit), so its absolute value is the list
        // position; rows past the end are hidden rather than filled.
        int rewardIndex = Mathf.Abs(realIndex);

        if (rewardIndex >= data.rewardPoolList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdataRewardItem(data.rewardPoolList[rewardIndex], rewardIndex);
    }
    ///个人积分排行
    void IntegralDaily(GameObject go, int wrapIndex, int realIndex)
    {
        RechargeRankingItem item = rechargeRankingItemDic[go];

        int rankingIndex = Mathf.Abs(realIndex);

        if (rankingIndex >= data.rankArr.Length)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdateFace(data.rankArr[rankingIndex]);
    }

    ///积分奖励
    void PointRewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        PointRewardItem item = pointRewardItemDic[go];

        int rewardIndex = Mathf.Abs(realIndex);

        if (rewardIndex >= data.pointRewardList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdataRewardItem(data.pointRewardList[rewardIndex]);
    }
    void UpdataMainPanel(ZEvent e) {
        // With no current slot the whole repaint is skipped, lists and labels included.
        if (data.curIntegralItemIndex <= 0)
        {
            return;
        }
        view.SelectIcon_go.transform.localPosition = iconList[data.curIntegralItemIndex - 1].mTransform.localPosition;

        // minIndex is reset because list lengths can differ between info replies; ResetAllItem
        // then refills each pooled row through its callback.
        view.grid_RechargeRanking_warp.minIndex = -data.rankArr.Length + 1;
        view.grid_RechargeRanking_warp.ResetAllItem(false);
        view.panel_RechargeRanking_sv.ResetPosition();


        view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
        view.grid_RankingReward_warp.ResetAllItem(false);
        view.panel_RankingReward_sv.ResetPosition();

        view.grid_PointReward_warp.minIndex = -data.pointRewardList.Count + 1;
        view.grid_PointReward_warp.ResetAllItem(false);
        view.panel_PointReward_sv.ResetPosition();

        view.TotalIntegral_txt.text = data.totalIntegral.ToString();

        view.TitleLabel_txt.text = JSUtil.FormatUIString(500033, data.lotteryMoney);
        view.NowRanking_txt.text = JSUtil.FormatUIString(500034, data.currentIntegral);
        // Shows currentIntegral divided by lotteryMoney, the single-draw cost that OnOneTimeClick
        // checks.
        view.Nowfrequency_txt.text = JSUtil.FormatUIString(500064, data.currentIntegral / data.lotteryMoney);
	    // A myRank of -1 shows a fixed text instead of a number.
	    if (data.myRank == -1) {
            view.MyRanking_txt.text = JSUtil.FormatUIString(500010);
	    } else {
            view.MyRanking_txt.text = data.myRank.ToString();
	    }
    }

    private void MoveToNext() {
        #region 处理点会跳过的情况
        // Out-of-range offsets fold back to 0, making the start slot the target.
        if (curItemIndex > iconList.Length || curItemIndex <= 0) curItemIndex = 0;

        // Start slot plus offset, wrapped past 16: start 14 with offset 5 gives 19, then 3,
        // highlighting iconList[2].
        int targetIndex = 0;
        if (data.curIntegralItemIndex + curItemIndex > iconList.Length) {
            targetIndex = data.curIntegralItemIndex + curItemIndex - iconList.Length;
        } else {
            targetIndex = data.curIntegralItemIndex + curItemIndex;
        }
        if (targetIndex >= 1)
        view.SelectIcon_go.transform.localPosition = iconList[targetIndex - 1].mTransform.localPosition;
        #endregion

        // Only the slow second lap can stop. Steps to the hit slot are 16 - (cur - hit) when hit
        // is at or behind the start, else hit - cur. Start 14 with hit 3 gives 5 steps, and offset
        // 5 lands on slot 3 as traced above, so the highlight already sits on the hit slot when
        // StopRotate runs.
        if (curTurnTime == ROTATE_TURNTIME_NORMAL + 1) {
            if (data.curIntegralItemIndex >= data.hitIntegralItemIndex) {
                int temp = iconList.Length - (data.curIntegralItemIndex - data.hitIntegralItemIndex);
                if (curItemIndex >= temp) {
                    StopRotate();
                    return;
                }
            }
            else {
                if (curItemIndex >= data.hitIntegralItemIndex - data.curIntegralItemIndex) {
                    StopRotate();
                    return;
                }
            }
        }

        // Zeroing the timer makes the next step wait a full interval. After offset 15 the offset
        // returns to 0 and the lap count rises, switching Rotate from 0.05 s steps to 0.1 s steps,
        // and after the second lap to stopping.
        curRotateTime = 0f;
        curTurnTime = curItemIndex >= iconList.Length - 1 ? curTurnTime + 1 : curTurnTime;
        curItemIndex = curItemIndex >= iconList.Length - 1 ? 0 : curItemIndex + 1;
    }

    void OnOneTimeClick(GameObject go) {
        // Buttons are disabled before the request so another click cannot send a second draw.
        if (data.currentIntegral >= data.lotteryMoney) {

            data.DrawsNumber = 1;
            SetButtonState(false);
            MsgRechargeRank.Instance.ReqRechargeDraws(data.activityID, (uint)data.DrawsNumber);
        }
        else {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, JSUtil.FormatUIString(500037));
        }        
    }
    void OnTenTimeClick(GameObject go) {
        // Ten draws need ten times the single-draw cost.
        if (data.currentIntegral >= data.lotteryMoney*10) {

            data.DrawsNumber = 10;
            SetButtonState(false);
            MsgRechargeRank.Instance.ReqRechargeDraws(data.activityID, (uint)data.DrawsNumber);
        }
        else {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, JSUtil.FormatUIString(500037));
        }   
    }

    void OnBGClick(GameObject go) {
        // A background click ends the spin early; when idle it only schedules the button
        // re-enable, since Drawing is false.
        StopRotate();
    }
    void RefreshInfoClick(GameObject go) {
        // A zero countdown_double_real shows a notice instead of sending a request.
        if (curActivity.countdown_double_real == 0) {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, JSUtil.FormatUIString(4009));
        }else{
        MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
        }
    }

    void OnStatePoolClick(GameObject go) {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500038), JSUtil.FormatUIString(500039));
    }

    void UpdateDrawOnce(ZEvent ev) {
        // Drawing is set before the spin so RotateFaJiang queues the reward screen when StopRotate
        // ends it.
        Drawing = true;
        SetButtonState(false);
        DrawStart();
    }
    void SetButtonState(bool isState) {
        isCanBackUp = isState;
        SetButtonState(view.Button_Introduce_btn.gameObject, isState);
        SetButtonState(view.oneBtn_go.gameObject, isState);
        SetButtonState(view.tenBtn_go.gameObject, isState);
    }
    void SetButtonState(GameObject go, bool isState) {
        // Disabled buttons get a tint with a zero red channel and lose their collider, which is
        // what blocks clicks.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    #region 转动

    /// <summary>
    /// Starts at offset 1 in the fast lap; Rotate steps it from the next frames on.
    /// </summary>
    public void DrawStart() {
        curRotateTime = 0;
        curItemIndex = 1;
        curTurnTime = ROTATE_TURNTIME_NORMAL;

        startTurnIndex = data.curIntegralItemIndex;


        isRuning = true;
    }

    private void Rotate() {
        if (isRuning) {
            // At most one step per frame, because MoveToNext zeroes the timer, so a long frame
            // does not skip slots.
            curRotateTime += Time.deltaTime;
            if (curTurnTime == ROTATE_TURNTIME_NORMAL)
            {
                if (curRotateTime >= ROTATE_INTERVAL_NORMAL) {
                    MoveToNext();
                }
            } else if (curTurnTime == ROTATE_TURNTIME_NORMAL + 1) {
                if (curRotateTime >= ROTATE_INTERVAL_SLOW) {
                    MoveToNext();
                }
            } else {
                StopRotate();
            }
        }
    }

    private void StopRotate() {
        if (isRuning) {
            // Only a running spin refreshes the info; a stop while idle does not.
            MsgRechargeRank.Instance.ReqRechargeDrawInfo(data.activityID);
        }
        curRotateTime = 0;
        curItemIndex = 0;
        curTurnTime = 0;
        startTurnIndex = data.hitIntegralItemIndex;
        isRuning = false;
        RotateFaJiang();
        Drawing = false;
    }
    #endregion


    private void RotateFaJiang() {
        // Without draw results nothing is scheduled, not even the button re-enable.
        if (data.tenDrawItem == null) { return; }

        // One result goes to the single reward screen, several to the draw reward screen, each
        // opening 0.1 s later. The rewards list is cleared first so earlier rewards do not appear.
        if (data.tenDrawItem.Length <= 1 && Drawing) {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();


            PropUnit tempUnit = new PropUnit();
            tempUnit.id = data.tenDrawItem[0].id;
            tempUnit.num = data.tenDrawItem[0].itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(tempUnit);

            delayID = BehaviourUtil.DelayCall(RechargeRankFaceMdt.ROTATE_INTERVAL_SLOW, () => {
                ALDAREX.FaceCenter.OpenRewardsFace();
            });
        } else if (data.tenDrawItem.Length > 1 && Drawing) {
            ALDAREX.GameDataMgr.propData.ClearRewardsList();

            List<PropUnit> list = new List<PropUnit>();
            for (int i = 0; i < data.tenDrawItem.Length; i++) {
                PropUnit tempUnit = new PropUnit();
                tempUnit.id = data.tenDrawItem[i].id;
                tempUnit.num = data.tenDrawItem[i].itemNum;
                list.Add(tempUnit);
            }
            ALDAREX.GameDataMgr.propData.AddRewardsList(list);

            delayID = BehaviourUtil.DelayCall(RechargeRankFaceMdt.ROTATE_INTERVAL_SLOW, () => {
                ALDAREX.FaceCenter.OpenRewardsDrawFace();
            });
        }
        // Buttons return 1.5 s after each stop, whether or not a reward screen was queued.
        delayID = BehaviourUtil.DelayCall(1.5f, () => {
            SetButtonState(true);
        });
    }

    public void ZUpdate() {
        Rotate();
        // Runs every frame: it refreshes the countdown and closes the panel once countdown_double
        // reaches zero.
        view.TimeLabel_txt.text = JSUtil.FormatUIString(4902, curActivity.countdown_real);
        if (curActivity.countdown_double == 0) {
            ALDAREX.FaceCenter.CloseRechargeRankFace();
        }
    }

    public override void OnDestroy() {
        // Resetting IsFirst lets the next OnOpen rebuild the icons this loop destroys.
        if (iconList != null) {
            for (int i = 0; i < iconList.Length; i++) {
                iconList[i].OnDestroy();
            }
        }
        iconList = null;
        data = null;
        IsFirst = true;
        curActivity = null;
        ItemBase.ClearItemBase(rechargeRewardItemDic);
        ItemBase.ClearItemBase(rechargeRankingItemDic);
    }
}
