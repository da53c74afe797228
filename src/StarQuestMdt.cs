/*
 * Drives a timed star-quest activity panel: a lottery prize pool per star point, a row of boards,
 * and a slide-in drawer with reward tiers and rankings. OnInit loads prefabs into three recycled
 * wrap grids and wires the click handlers. OnOpen subscribes to server events, requests main info
 * and joins the per-frame update list, and OnClose undoes each of these. Server events redraw
 * through UpdataMain or SetStarPoint. All views read the shared StarQuestData. nowStarPointBefor
 * is the star point being viewed, and the lottery buttons work only while it equals
 * data.nowStarPoint. ZUpdate drives the countdown, the streamer effect, periodic refreshes and
 * auto-close.
 */
using CEvent;
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using System.Linq;
using UI;
using UnityEngine;
using ZMG;

public class StarQuestMdt : MediatorBase<StarQuestView>,IZUpdate
{
    // 获取ui配置数据
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenStarQuestFace);
        }
    }

    // 所需面板层级
    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    /// <summary>
    /// Shared activity state taken from GameDataMgr in OnInit; every handler reads it, and
    /// OnDestroy sets it to null.
    /// </summary>
    StarQuestData data;
    /// <summary>
    /// Zero-based board shown in the scroll; derived as board - 1 (board 3 gives 2), used to index
    /// view.choiceSprite, and kept in 0..4 by the scroll callbacks.
    /// </summary>
    private int boardIndex;
    /// <summary>
    /// Holds the id of the most recent delayed call; OnOpen and OnClickCloseBtn both overwrite it,
    /// and OnClose stops only the id stored last.
    /// </summary>
    private uint delayid;
    /// <summary>
    /// Star point whose pool is on screen; it can differ from data.nowStarPoint after a star point
    /// is clicked, and 0 is treated as unset in UpdataMain.
    /// </summary>
    private int nowStarPointBefor;
    private ActivityUnit curActivity;

    /// <summary>
    /// Replaced in UpdataMain by the viewed star point's prop list; the pool grid's row bounds are
    /// recomputed from it each time.
    /// </summary>
    private List<StarQuestProp> starQuestProps = new List<StarQuestProp>();

    /// <summary>
    /// Same wrappers as starPropItemDic, kept as a list so ZUpdate can step through them in order.
    /// </summary>
    private List<StarPropItem> starPropItemList = new List<StarPropItem>();
    /// <summary>
    /// Maps each recycled grid cell to its wrapper so wrap callbacks can find the wrapper for the
    /// cell being refilled; the two dictionaries below do the same for their grids.
    /// </summary>
    private Dictionary<GameObject, StarPropItem> starPropItemDic = new Dictionary<GameObject, StarPropItem>();
    private Dictionary<GameObject, StarRankingItem> donateRankingItemDic = new Dictionary<GameObject, StarRankingItem>();
    private Dictionary<GameObject, StarRewardItem> donateRewardItemDic = new Dictionary<GameObject, StarRewardItem>();
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.starQuestData;
        UIAnchorByPixel();
        InitPrizePool();
        InitScroll();
        // Shop entry opened by the lottery buttons when the player lacks the lottery prop; values
        // are passed on as they stand.
        goodInfo = new GoodInfo();
        goodInfo.goodID = 118;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
        UIEventListener.Get(view.Button_left_go).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go).onClick = OnClickRightBtn;
        UIEventListener.Get(view.Sprite_OpenWindow_sp.gameObject).onClick = OnClickOpenBtn;
        UIEventListener.Get(view.RankAndReward_go.gameObject).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Sprite_Close_sp.gameObject).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Sprite_Clearance_sp.gameObject).onClick = OnClickNextPrizePool;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.Label_Refresh_txt.gameObject).onClick = OnClickRefresh;


        UIEventListener.Get(view.Sprite_One_sp.gameObject).onClick = OnClickOneBtn;
        UIEventListener.Get(view.Sprite_Ten_sp.gameObject).onClick = OnClickTenBtn;

        // Each star point routes to OnClickStarPoint, which finds the clicked point through
        // view.starPointDic.
        for (int i = 0; i < view.starPointList.Count; i++)
        {
            UIEventListener.Get(view.starPointList[i].mTransform.gameObject).onClick = OnClickStarPoint;
        }
    }

    GoodInfo goodInfo;
    // 界面打开时
    public override void OnOpen()
    {

        // After 0.1 s, closes this panel and the help panel if the activity no longer exists.
        delayid = BehaviourUtil.DelayCall(0.1f, () =>
        {
            if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.StarQuest))
            {
                ALDAREX.FaceCenter.CloseStarQuestFace();
                ALDAREX.FaceCenter.CloseHelpFace();
            }
        });
        // These three listeners are removed in OnClose; adding or renaming one needs the matching
        // removal there.
        ZEventCenter.AddEventListener("USING_PROP", UpdataMain);
        ZEventCenter.AddEventListener("ACTIVITY_STARQUEST_MAIN", UpdataMain);
        ZEventCenter.AddEventListener("ACTIVITY_STARQUEST_FORCEMAIN", SetStarPoint);
        MsgStarQuest.Instance.ReqStarQuestMainInfo(data.activityID);
        // Board and pool sit one above the base depth, the drawer container two above, and the
        // reward and rank lists three above so they draw over their container.
        view.Panel_Board_pn.depth = view.depth + 1;
        view.Panel_PrizePool_pn.depth = view.depth + 1;
        view.Panel_reward_pn.depth = view.depth + 3;
        view.Panel_Rank_pn.depth = view.depth + 3;
        view.RankAndReward_go.GetComponent<UIPanel>().depth = view.depth + 2;
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        // Each open resets the viewed star point to the current one.
        nowStarPointBefor = (int)data.nowStarPoint;
        // The dictionary indexer throws KeyNotFoundException if nowStarPoint has no entry.
        boardIndex = data.starQuestsDic[(int)data.nowStarPoint].board - 1;
        view.boardScroll.SetTargePosition(boardIndex);
        view.Clearance_success_go.SetActive(false);
        AllUpdate.AddUpdate(this);
        // Opens the drawer on every open, which also refreshes the reward and rank lists.
        OnClickOpenBtn(null);
        UpdataBoardMain();
        // Streamer ticking stays off until UpdataMain has filled the pool.
        isUpdateEff = false;
    }

    private void InitPrizePool()
    {
        // Each load makes a fixed set of cells (15, 7 and 5) that the wrap grid recycles as it
        // scrolls, so list length does not change the cell count.
        AssetMgr.LoadAssetAsync("UI/StarQuestUI/StarPropItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(starPropItemDic);
            GameObject BagCell = (GameObject)ao.GetAsset();
            for (int i = 0; i < 15; i++)
            {
                GameObject item = NGUITools.AddChild(view.grid_PrizePool_warp.gameObject, BagCell);
                StarPropItem sp = new StarPropItem();
                sp.OnAwake(item);
                starPropItemDic.Add(item, sp);
                starPropItemList.Add(sp);
            }
            //大小5个一行            
            view.grid_PrizePool_warp.LieShu = 5;
            view.grid_PrizePool_warp.onInitializeItem = PrizePoolWrapUpdata;
            view.grid_PrizePool_warp.maxIndex = 0;
            // Rows run from 0 down to minIndex; with 12 props, CeilToInt(12 * 0.2) = 3 rows, so
            // minIndex = -2.
            view.grid_PrizePool_warp.minIndex = -(Mathf.CeilToInt(starQuestProps.Count * 0.2f) - 1);
            view.grid_PrizePool_warp.enabled = true;
            view.grid_PrizePool_warp.cullContent = false;
            view.grid_PrizePool_warp.ResetAllItem();
            view.panel_PrizePool_sv.ResetPosition();
        });


        AssetMgr.LoadAssetAsync(StarRewardItem.NAME, (ao) =>
        {
            ItemBase.ClearItemBase(donateRewardItemDic);
            GameObject BagCell = (GameObject)ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                GameObject item = NGUITools.AddChild(view.grid_Reward_warp.gameObject, BagCell);
                StarRewardItem sp = new StarRewardItem();
                sp.OnAwake(item);
                donateRewardItemDic.Add(item, sp);
            }
            view.grid_Reward_warp.LieShu = 1;
            view.grid_Reward_warp.onInitializeItem = RewardDaily;
            view.grid_Reward_warp.maxIndex = 0;
            // One item per row, so 7 rewards give minIndex -6.
            view.grid_Reward_warp.minIndex = -data.rewardList.Count + 1;
            view.grid_Reward_warp.enabled = true;
            view.grid_Reward_warp.cullContent = false;
            view.grid_Reward_warp.ResetAllItem();
            view.Panel_reward_sv.ResetPosition();
        });

        AssetMgr.LoadAssetAsync("UI/StarQuestUI/StarRankingItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(donateRankingItemDic);
            GameObject BagCell = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject item = NGUITools.AddChild(view.grid_Rank_warp.gameObject, BagCell);
                StarRankingItem sp = new StarRankingItem();
                sp.OnAwake(item);
                donateRankingItemDic.Add(item, sp);
            }
            view.grid_Rank_warp.LieShu = 1;
            view.grid_Rank_warp.onInitializeItem = IntegralDaily;
            view.grid_Rank_warp.maxIndex = 0;
            view.grid_Rank_warp.minIndex = -data.rankInfo.Length + 1;
            view.grid_Rank_warp.enabled = true;
            view.grid_Rank_warp.cullContent = false;
            view.grid_Rank_warp.ResetAllItem();
            view.Panel_Rank_sv.ResetPosition();
        });
    }

    private void InitScroll()
    {
        boardIndex = data.starQuestsDic[(int)data.nowStarPoint].board - 1;

        view.boardScroll.MoveDistanceUnit = view.boardGrid.cellWidth;

        view.boardScroll.SetTargePosition(boardIndex);
        view.boardScroll.Size = 5;


        view.boardScroll.Register(MScrollView.MoveWay.LEFT, MscrollMoveLeft);
        view.boardScroll.Register(MScrollView.MoveWay.RIGHT, MscrollMoveRight);
    }

    private void PrizePoolWrapUpdata(GameObject go, int wrapIndex, int realIndex)
    {
        StarPropItem daily = starPropItemDic[go];
        // realIndex is 0 or a negative row and wrapIndex % 5 the column; realIndex -2 with
        // wrapIndex 13 gives 10 + 3 = 13. Cells past the end of a short last row are hidden.
        int index = Mathf.Abs(realIndex * 5) + wrapIndex % 5;
        if (index >= starQuestProps.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            daily.SetPropItemView(starQuestProps[index]);
        }
    }

    private void RewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        StarRewardItem daily = donateRewardItemDic[go];
        int index = Mathf.Abs(realIndex);

        if (index >= data.rewardList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            // The index is passed on so the item can color the top three tiers.
            daily.UpdataRewardItem(data.rewardList[index], index);
        }
    }

    private void IntegralDaily(GameObject go, int wrapIndex, int realIndex)
    {
        StarRankingItem daily = donateRankingItemDic[go];
        int index = Mathf.Abs(realIndex);

        if (index >= data.rankInfo.Length)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            daily.UpdateFace(data.rankInfo[index]);
        }
    }
    /// <summary>
    /// 界面左右箭头及星界大图的更新
    /// </summary>
    private void UpdataBoardMain()
    {
        // Every indicator is reset to "a1" before the current board is set to "a2", so only one is
        // highlighted.
        for (int i = 0; i < view.choiceSprite.Length; i++)
        {
            view.choiceSprite[i].spriteName = "a1";
        }
        view.choiceSprite[boardIndex].spriteName = "a2";
    }

    private int lotteryOneNeedNum;
    private int lotteryTenNeedNum;
    /// <summary>
    /// 星神抽奖信息
    /// </summary>
    private void UpdataMain(ZEvent e)
    {
        // A value of 0 falls back to the current star point.
        if (nowStarPointBefor == 0)
        {
            nowStarPointBefor = (int)data.nowStarPoint;
        }
        starQuestProps = data.starQuestsDic[nowStarPointBefor].starQuestProps;

        // Costs come from the viewed star point's config, so browsing another point shows that
        // point's prices.
        lotteryOneNeedNum = CfgMgr.Instance.GetStarTreasureConfigCfg(nowStarPointBefor).costItemNum1;
        lotteryTenNeedNum = CfgMgr.Instance.GetStarTreasureConfigCfg(nowStarPointBefor).costItemNum10;


        for (int i = 0; i < view.starPointList.Count; i++)
        {
            view.starPointList[i].UpdataStarPointItem(nowStarPointBefor);
        }
        // Viewing a point other than the current one dims both lottery buttons and turns off their
        // colliders.
        SetButtonState(view.Sprite_One_sp.gameObject);
        SetButtonState(view.Sprite_Ten_sp.gameObject);

        view.Sprite_ItemOneSp_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.superGivePropID).largeIcon;
        view.Sprite_ItemTenSp_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.superGivePropID).largeIcon;
        view.Label_ItemOneNum_txt.text = lotteryOneNeedNum.ToString();
        view.Label_ItemTenNum_txt.text = lotteryTenNeedNum.ToString();

        // Cost text turns red when the player holds fewer lottery props than needed.
        view.Label_ItemOneNum_txt.color = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.superGivePropID, lotteryOneNeedNum) ? Color.white : Color.red;
        view.Label_ItemTenNum_txt.color = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.superGivePropID, lotteryTenNeedNum) ? Color.white : Color.red;

        // The last argument divides recharge by the required amount before multiplying by the
        // fixed grant.
        view.Label_RechargeInfor_txt.text = JSUtil.FormatUIString(500268, data.superGiveNeedNum, data.fixedSuperGivePropNum, data.rechargeNum, data.rechargeNum / data.superGiveNeedNum * data.fixedSuperGivePropNum);

        view.Label_Free_txt.text = data.isFree == 0 ? JSUtil.FormatUIString(60275) : JSUtil.FormatUIString(50066);

        view.Label_Integral_txt.text = JSUtil.FormatUIString(500266, data.nowIntegral, data.ReturnMaxIntegral(nowStarPointBefor));

        // On board 5 and beyond, only the integral is shown and the maximum is dropped; the
        // ten-pull check also exempts board 5.
        if (data.starQuestsDic[nowStarPointBefor].board >= 5)
        {
            view.Label_Integral_txt.text = JSUtil.FormatUIString(500272, data.nowIntegral);
        }


        view.Label_BoardStarName_txt.text = EString.EFormat("【{0}】{1}", nowStarPointBefor, data.starQuestsDic[nowStarPointBefor].name);

        // The clearance button shows only while isCanNext is 1.
        view.Sprite_Clearance_sp.gameObject.SetActive(data.isCanNext == 1);

        // Rows are recomputed because starQuestProps was just replaced.
        view.grid_PrizePool_warp.minIndex = -(Mathf.CeilToInt(starQuestProps.Count * 0.2f) - 1);
        view.grid_PrizePool_warp.ResetAllItem();
        view.panel_PrizePool_sv.ResetPosition();
        UppdataRnakFace();
        isUpdateEff = true;
    }

    public void UppdataRnakFace() 
    {
        // Both lists are resized to the data's current lengths; a myRank of -1 shows a text string
        // instead of a number.
        view.grid_Reward_warp.minIndex = -data.rewardList.Count + 1;
        view.grid_Reward_warp.ResetAllItem();
        view.Panel_reward_sv.ResetPosition();

        view.grid_Rank_warp.minIndex = -data.rankInfo.Length + 1;
        view.grid_Rank_warp.ResetAllItem();
        view.Panel_Rank_sv.ResetPosition();

        view.MyRanking_txt.text = data.myRank == -1 ? JSUtil.FormatUIString(145) : data.myRank.ToString();
    }

    private void SetStarPoint(ZEvent e) 
    {
        // The event argument must be a bool, or the cast throws.
        if ((bool)e.arg) //forceMain 不是马上到下一关
        {
            // Redraws and then opens the confirm dialog that leads to ReqGoNextPrize.
            UpdataMain(null);
            OnClickNextPrizePool(null);
        }
        else //跳到下一关
        {
            // Plays the clearance effect, then moves the viewed point and board to the new current
            // point before redrawing.
            ClearanceSuccess();
            nowStarPointBefor = (int)data.nowStarPoint;
            boardIndex = data.starQuestsDic[(int)data.nowStarPoint].board - 1;
            UpdataBoardMain();
            view.boardScroll.SetTargePosition(boardIndex);
            UpdataMain(null);
        }
    }

    private uint trainDelayID;
    private void ClearanceSuccess() 
    {
        // Turning it off before on restarts the effect if it is already showing; it hides again
        // after 1.5 s.
        view.Clearance_success_go.SetActive(false);
        view.Clearance_success_go.SetActive(true);
        trainDelayID = BehaviourUtil.DelayCall(1.5f, () =>
        {
            view.Clearance_success_go.SetActive(false);
        });
    }

    /// <summary>
    /// Minimum gap, in TimeMgr.serverTime units, between streamer ticks.
    /// </summary>
    private double gapUpTime = 0.06;
    public void ZUpdate()
    {
        // downTime gates the once-per-second work below; ActivityTime counts toward a refresh
        // request after 600 s, made only while countdown_double_real is above 0.
        downTime += Time.deltaTime;
        ActivityTime += Time.deltaTime;
        if (isUpdateEff && TimeMgr.serverTime - lastUpTime >= gapUpTime)
        {
            for (int i = 0; i < starPropItemList.Count; i++)
            {
                starPropItemList[i].UpdataStreamer();
            }
            lastUpTime = TimeMgr.serverTime;
        }
        if (downTime > 1.0f)
        {
            downTime = 0;
            view.Label_time_txt.text = JSUtil.FormatUIString(500267, curActivity.countdown_real);


            // Set to true on each tick and back to false below when countdown_double_real is 0, so
            // the flag follows the countdown every second.
            data.isCanBuyProp = true;
            if (ActivityTime > 600 && curActivity.countdown_double_real > 0)
            {
                MsgStarQuest.Instance.ReqStarQuestMainInfo(data.activityID);
                ActivityTime = 0;
            }

            if (curActivity.countdown_double_real == 0)
            {
                data.isCanBuyProp = false;
                view.Label_time_txt.text = JSUtil.FormatUIString(500094);
            }
            // Closes this, help and shop panels once countdown_double reaches 0.
            if (curActivity.countdown_double == 0)
            {
                ALDAREX.FaceCenter.CloseStarQuestFace();
                ALDAREX.FaceCenter.CloseHelpFace();
                ALDAREX.FaceCenter.CloseShopFace();
            }
        }
    }

    private bool isUpdateEff = false;
    private float clickTime = 0f;
    private double lastUpTime = 0f;
    private void SetButtonState(GameObject go) 
    {
        go.GetComponent<UISprite>().color = (nowStarPointBefor == data.nowStarPoint ? Color.white : Color.black);
        go.GetComponent<BoxCollider>().enabled = (nowStarPointBefor == data.nowStarPoint ? true : false);
    }


    /// <summary>
    /// Registered with the board scroll; returning false refuses the move, and true moves after
    /// boardIndex and the indicator are updated.
    /// </summary>
    private bool MscrollMoveLeft()
    {
        if ((view.boardScroll.Index - 1) < 0)
        {
            return false;
        }
        else
        {
            boardIndex = view.boardScroll.Index - 1;
            UpdataBoardMain();
            return true;
        }
    }

    private bool MscrollMoveRight()
    {
        // 4 is the last index of the five boards set by Size.
        if ((view.boardScroll.Index + 1) > 4)
        {
            return false;
        }
        else
        {
            boardIndex = view.boardScroll.Index + 1;
            UpdataBoardMain();
            return true;
        }
    }

    private void UIAnchorByPixel()
    {
        JSUtil.SetAnchor(view.ActivityBG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go,2);

        JSUtil.AddUIAnchorByPixel(view.Right_go, UIAnchor.Side.Right, new Vector2(-960, 0), go);
        JSUtil.AddUIAnchorByPixel(view.Board_go, UIAnchor.Side.Left, new Vector2(960, 0), go); 
    }

    /// <summary>
    /// Called by the shared confirm dialog set up in OnClickNextPrizePool.
    /// </summary>
    private void ReqGoNextPrize()
    {
        MsgStarQuest.Instance.ReqStarQuestClearance(data.activityID);
    }
    #region 点击

    /// <summary>
    /// Checks run in order: an ended activity shows a tip, too few props with no free draw opens
    /// the shop, and then a 1 s throttle applies. Only a request that is sent updates clickTime.
    /// </summary>
    private void OnClickOneBtn(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.打招呼, 0, JSUtil.FormatUIString(50140));
            return;
        }
        if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.superGivePropID, lotteryOneNeedNum) && data.isFree == 0)
        {       
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
            return;
        }
        if (Time.time - clickTime < 1f)
        {
            return;
        }
        clickTime = Time.time;
        // Mode 0 is the single draw and mode 1 the ten draw.
        MsgStarQuest.Instance.ReqStarQuestLottery(data.activityID, 0);
    }

    private void OnClickTenBtn(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.打招呼, 0, JSUtil.FormatUIString(50140));
            return;
        }
        // Refused when fewer than 10 integral remain below the maximum, unless the current board
        // is 5; with max 100 and 95 held, 5 < 10 shows a tip.
        if ((data.ReturnMaxIntegral(nowStarPointBefor) - data.nowIntegral) < 10 && data.starQuestsDic[(int)data.nowStarPoint].board != 5)
        {

            FloatTextMgr.FloatText(FLOAT_TEXT_ID.打招呼, 0, JSUtil.FormatUIString(500271));
            return;
        }
        // Unlike the single draw, the free-draw flag does not bypass this check.
        if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.superGivePropID, lotteryTenNeedNum))
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
            return;
        }
        if (Time.time - clickTime < 1f)
        {
            return;
        }
        clickTime = Time.time;

        MsgStarQuest.Instance.ReqStarQuestLottery(data.activityID, 1);
    }

    private void OnClickLeftBtn(GameObject go)
    {
        view.boardScroll.MoveLeft();
    }

    private void OnClickRightBtn(GameObject go)
    {
        view.boardScroll.MoveRight();
    }

    /// <summary>
    /// Slides the drawer from where it is to x = 830, then hides it and shows the open button once
    /// the tween's duration has passed.
    /// </summary>
    private void OnClickCloseBtn(GameObject go)
    {
        view.playerTween.@from = view.RankAndReward_go.transform.localPosition;
        view.playerTween.to = new Vector3(830, 0, 0);
        view.playerTween.ResetToBeginning();
        view.playerTween.PlayForward();
        view.panel.Refresh();
        delayid = BehaviourUtil.DelayCall(view.playerTween.duration, () =>
        {
            view.RankAndReward_go.SetActive(false);
            view.Sprite_OpenWindow_sp.gameObject.SetActive(true);
        });
    }

    /// <summary>
    /// Shows the drawer at the origin and tweens it in from x = 830.
    /// </summary>
    private void OnClickOpenBtn(GameObject go)
    {
        view.RankAndReward_go.SetActive(true);
        view.Sprite_OpenWindow_sp.gameObject.SetActive(false);
        view.RankAndReward_go.transform.localPosition = new Vector3(0, 0, 0);
        view.playerTween.@from = new Vector3(830, 0, 0);
        view.playerTween.to = new Vector3(0, 0, 0);
        view.playerTween.ResetToBeginning();
        view.playerTween.PlayForward();
        view.panel.Refresh();
        UppdataRnakFace();
    }

    private void OnClickStarPoint(GameObject go)
    {
        // Changes only the viewed point, with no server request; UpdataMain then disables the
        // lottery buttons unless it is the current point.
        nowStarPointBefor = view.starPointDic[go].index;
        UpdataMain(null);
    }

    private void OnClickNextPrizePool(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.打招呼, 0, JSUtil.FormatUIString(50140));
            return;
        }
        // Configures the shared dialog unit before opening it; confirming calls ReqGoNextPrize,
        // and propItems is cleared so no items from an earlier use are listed.
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.btnClick = ReqGoNextPrize;
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.buttonState = buttonState.Default;
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.downTipsStr = JSUtil.FormatUIString(500276);
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.centerTipsStr = JSUtil.FormatUIString(500270);
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.parms = new string[2];
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.parms[0] = JSUtil.FormatUIString(24);
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.parms[1] = JSUtil.FormatUIString(23);
        ALDAREX.GameDataMgr.commonData.checkInDialogUnit.propItems.Clear();
        ALDAREX.FaceCenter.OpenCheckInGiftDialogFace();
    }

    private float downTime = 0f;
    private float ActivityTime = 0f;
    private void OnClickRefresh(GameObject go)
    {
        // Uses the same clickTime as the lottery buttons, so a refresh within 2 s of a draw shows
        // a tip instead.
        if (Time.time - clickTime >= 2f)
        {
            MsgStarQuest.Instance.ReqStarQuestMainInfo(data.activityID);
            clickTime = Time.time;
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.打招呼, 0, JSUtil.FormatUIString(50124));
        }
    }

    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500274), JSUtil.FormatUIString(500275));
    }
    #endregion
    
    public override void OnClose()
    {
        // Stops only the last stored delay id.
        BehaviourUtil.StopCoroutine(delayid);
        view.boardScroll.Reste();
        isUpdateEff = false;
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdataMain);
        ZEventCenter.RemoveEventListener("ACTIVITY_STARQUEST_MAIN", UpdataMain);
        ZEventCenter.RemoveEventListener("ACTIVITY_STARQUEST_FORCEMAIN", SetStarPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        goodInfo = null;
        curActivity = null;
        // Releases the item wrappers held in the list and in each dictionary.
        ItemBase.ClearItemBase(starPropItemList);
        ItemBase.ClearItemBase(starPropItemDic);
        ItemBase.ClearItemBase(donateRankingItemDic);
        ItemBase.ClearItemBase(donateRewardItemDic);
    }
}
