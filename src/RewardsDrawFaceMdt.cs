/*
 * Reveals the pending rewards on a five-column grid inside a scroll panel, one item every
 * spacetime seconds from the per-frame ZUpdate tick. OnOpen builds hidden RewardItems from
 * propData and resets the scroll panel. ZUpdate places and shows the item at showIndex and moves
 * the grid up one row for each row started past the tenth item. After the last item it shows the
 * Ensure button and the extra buttons. A hero reward opens the hero compose face without pausing
 * the reveal, and isShowHero makes OnClose keep the items and showIndex. Ensure and the extra
 * buttons clear the shared reward state and close the face.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Asset;
using ZMG;

public class RewardsDrawFaceMdt : UI.MediatorBase<RewardsDrawFaceView>, IZUpdate
{
    private List<PropUnit> rewardDataList = new List<PropUnit>();
    private List<RewardItem> rewardItemList = new List<RewardItem>();
    private const float spacetime = 0.1f;		//飞行路径消失时间
    /// <summary>
    /// Items that fit without moving the grid: two rows of five.
    /// </summary>
    private const int showNum = 10;			//显示10个
    /// <summary>
    /// Seconds since the last reveal; reset on a fresh open and after each reveal.
    /// </summary>
    private float spacetimer;			//飞行路径消失计时
    private TweenWidth[] rewardPanelTween;
    private int showIndex = 0;


    /// <summary>
    /// 获得英雄后，不处理关闭界面
    /// </summary>
    bool isShowHero = false;

    /// <summary>
    /// 奖惩弹窗确认按钮数据
    /// </summary>
    private RewardsBaoXiangBtnUnit rewardsBoxUnit;


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RewardsDrawFace);
        }
    }

    public override void OnInit()
    {
        rewardsBoxUnit = ALDAREX.GameDataMgr.commonData.rewardsBaoXiangBtnUnit;

        UIEventListener.Get(view.Button_One_go).onClick = OnOneClick;
        UIEventListener.Get(view.Button_Two_go).onClick = OnTwoClick;
        UIEventListener.Get(view.Button_Three_go).onClick = OnThreeClick;


        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 414, -458, -2, 2, go, 2);
        UIEventListener.Get(view.Ensure_go).onClick = OnEnsurButton;

        rewardPanelTween = view.BG_go.GetComponents<TweenWidth>();
    }

    public override void OnOpen()
    {
        UpdateButton();
        // Raises the rewards panel one depth above this face.
        view.Rewards_pn.depth = view.depth + 1;

        isShowHero = false;
        SoundMgr.PlaySound(236);

        // showIndex is non-zero only after a hero display left the items in place, so this block
        // rebuilds only on a fresh open.
        if (showIndex == 0)
        {
            spacetimer = 0;
            view.Ensure_go.SetActive(false);
            if (ALDAREX.GameDataMgr.propData.curRewardPanelType == RewardPanelType.HALLOWSFAIL)
            {
                view.HallowsFail_go.SetActive(false);
                view.UIEffect_go.SetActive(false);
                view.HallowsFail_go.SetActive(true);
                ALDAREX.GameDataMgr.propData.curRewardPanelType = RewardPanelType.UNIVERSAL;
            }
            else
            {
                view.HallowsFail_go.SetActive(false);
                view.UIEffect_go.SetActive(false);
                view.UIEffect_go.SetActive(true);
            }
            for (int i = 0; i < rewardPanelTween.Length; i++)
            {
                rewardPanelTween[i].ResetToBeginning();
                rewardPanelTween[i].PlayForward();
            }

            rewardDataList = ALDAREX.GameDataMgr.propData.GetRewardsList();
            for (int i = 0; i < rewardDataList.Count; i++)
            {
                GameObject go = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/RewardPopupUI/RewardItem.prefab"));
                GameObject_Hierarchy.ChangeParent(go, view.Reward_grd.gameObject, true);
                RewardItem item = new RewardItem();
                item.OnAwake(go);
                item.Hide();
                item.UpdateView(rewardDataList[i]);
                rewardItemList.Add(item);
            }

            // drawcall_go is active only when there are more than ten rewards.
            if (rewardDataList.Count <= showNum)
            {
                view.drawcall_go.SetActive(false);
            }
            else
            {
                view.drawcall_go.SetActive(true);
            }
            // Returns the scroll panel to its start; the grid origin (-600, 8) matches the y that
            // ZUpdate uses for the first ten items.
            view.Rewards_pn.GetComponent<UIScrollView>().ResetPosition();
            view.Rewards_pn.transform.localPosition = new Vector3(0, 114, 0);
            view.Rewards_pn.clipOffset = new Vector2(0, 0);
            view.Reward_grd.transform.localPosition = new Vector3(-600, 8, 0);
            view.Reward_grd.repositionNow = true;

            // With no rewards nothing would ever be revealed, so Ensure shows at once; otherwise
            // ZUpdate shows it after the last item.
            view.Ensure_go.SetActive(rewardDataList.Count == 0);
        }
        // When every item has already been revealed, the extra buttons are shown right away.
        if (showIndex > rewardItemList.Count - 1)
        {
            ShowExtraButtons();
        }
        // Registered on every open, including a resume, and removed again in OnClose.
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        // During a hero display the items and showIndex are kept so the reveal resumes where it
        // stopped.
        if (!isShowHero)
        {
            view.Rewards_pn.GetComponent<UIScrollView>().ResetPosition();
            showIndex = 0;
            RewardItem.ClearItemBase(rewardItemList);
        }

        #region 新修改
        AllUpdate.RemoveUpdate(this);
        if (!isShowHero && rewardsBoxUnit != null)
        {
            rewardsBoxUnit.Reset();
        }
        isShowHero = false;
        #endregion
    }

    public override void OnDestroy()
    {
        rewardPanelTween = null;
        RewardItem.ClearItemBase(rewardItemList);
        rewardDataList.Clear();
    }

    /// <summary>
    /// Clears the shared reward, hero and task state before closing; the extra buttons also end up
    /// here after their callbacks.
    /// </summary>
    private void OnEnsurButton(GameObject go)
    {
        ALDAREX.GameDataMgr.heroData.ClearBeforHeroList();
        ALDAREX.GameDataMgr.propData.ClearRewardsList();                // 弹窗清除道具数据
        ALDAREX.GameDataMgr.taskData.isRwarding = false;
        ALDAREX.FaceCenter.CloseRewardsDrawFace();
    }

    #region 新修改
    /// <summary>
    /// 奖励弹窗共用底板
    /// </summary>
    private void UpdateButton()
    {
        view.LayoutBtnList_grd.gameObject.SetActive(false);
        view.Label_One_txt.text = rewardsBoxUnit.btn01Str;
        view.Label_Two_txt.text = rewardsBoxUnit.btn02Str;
        view.Label_Three_txt.text = rewardsBoxUnit.btn03Str;
    }

    /// <summary>
    /// Runs the optional callback, then closes through OnEnsurButton.
    /// </summary>
    private void OnOneClick(GameObject go)
    {
        if (rewardsBoxUnit != null && rewardsBoxUnit.btn01Click != null)
        {
            rewardsBoxUnit.btn01Click();
        }
        OnEnsurButton(null);
    }

    private void OnTwoClick(GameObject go)
    {
        if (rewardsBoxUnit != null && rewardsBoxUnit.btn02Click != null)
        {
            rewardsBoxUnit.btn02Click();
        }
        OnEnsurButton(null);
    }

    private void OnThreeClick(GameObject go)
    {
        if (rewardsBoxUnit != null && rewardsBoxUnit.btn03Click != null)
        {
            rewardsBoxUnit.btn03Click();
        }
        OnEnsurButton(null);
    }
    #endregion




    public void ZUpdate()
    {
        // Nothing left to reveal, including an empty list, where showIndex 0 > -1.
        if (showIndex > rewardItemList.Count - 1)
            return;
        spacetimer += Time.deltaTime;
        if (spacetimer >= spacetime)
        {
            spacetimer = 0;
            // Five columns 300 apart and rows 230 down; e.g. showIndex 7 goes to (600, -230).
            rewardItemList[showIndex].mTransform.localPosition = new Vector3(showIndex % 5 * 300, -(showIndex / 5 * 230));
            rewardItemList[showIndex].Show();

            //-v-v-v-新增
            if (rewardItemList[showIndex].propUnit.Type == PROP_TYPE.PT_HERO && ALDAREX.GameDataMgr.propData.IsAllowShowHeroModel)
            {
                // Only the flag and the compose face change here; the reveal keeps ticking while
                // this face stays registered.
                isShowHero = true;
                ALDAREX.FaceCenter.OpenHeroComposeFace((uint)rewardItemList[showIndex].propUnit.HeroId);
            }

            showIndex++;
            if (showIndex <= rewardItemList.Count)
            {
                // Past ten items the grid moves up one row per started row: showIndex 11..15 gives
                // y 8 + 230 = 238, and 16..20 gives 468.
                if (showIndex > showNum)
                {
                    view.Reward_grd.transform.localPosition = new Vector3(-600, 8 + ((showIndex - 11) / 5 + 1) * 230, 0);
                }
                else
                {
                    view.Reward_grd.transform.localPosition = new Vector3(-600, 8, 0);
                }
            }

            // After the final reveal Ensure and the extra buttons appear, and the early return
            // above then stops further reveals.
            if (showIndex > rewardItemList.Count - 1)
            {
                view.Ensure_go.SetActive(true);

                #region 新增按钮
                ShowExtraButtons();
                #endregion
            }
        }
    }

    /// <summary>
    /// Shows the optional extra buttons, as many as the reward box names.
    /// </summary>
    private void ShowExtraButtons()
    {
        // A btnNum of 2 shows the list with buttons one and two; 0 hides the whole list.
        view.LayoutBtnList_grd.gameObject.SetActive(rewardsBoxUnit.btnNum > 0);
        view.Button_One_go.SetActive(rewardsBoxUnit.btnNum > 0);
        view.Button_Two_go.SetActive(rewardsBoxUnit.btnNum > 1);
        view.Button_Three_go.SetActive(rewardsBoxUnit.btnNum > 2);
        view.LayoutBtnList_grd.enabled = true;
    }
}
