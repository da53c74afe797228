/*
 * Reveals the pending reward list in pages of up to MAX_SHOW_PROP_NUM items. OnOpen builds hidden
 * RewardItems from propData and plays the panel tweens. After the TweenScale duration it starts
 * ShowRewards, which shows one item and reschedules itself every SHOW_TIME seconds through
 * BehaviourUtil.DelayCall. When a page ends, the Ensure button appears; pressing it discards the
 * shown items and starts the next page, or on the last page runs Clear, wipes the shared reward
 * data and closes the face. A hero reward stops the chain and opens the hero compose face;
 * isShowHero then makes OnClose keep showIndex and the items, so the next OnOpen skips rebuilding
 * and resumes with zero delay.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UnityEngine;
using ZMG;

/// <summary>
/// 获得奖励的显示面板
/// </summary>
public class RewardsBaoXiangFaceMdt : UI.MediatorBase<RewardsBaoXiangFaceView>
{
    /// <summary>
    /// Seconds between two item reveals.
    /// </summary>
    public const float SHOW_TIME = 0.15f;

    private const int MAX_SHOW_PROP_NUM = 5;
    /// <summary> 道具数据 </summary>
    private List<PropUnit> rewardDataList = new List<PropUnit>();
    /// <summary> 道具Item列表 </summary>
    private List<RewardItem> rewardItemList = new List<RewardItem>();
    /// <summary> 延迟调用的ID </summary>
    private List<uint> delayIDs = new List<uint>();

    /// <summary>
    /// Width tweens on the background, replayed from their start on each fresh open.
    /// </summary>
    private TweenWidth[] rewardPanelTween;
    private System.Action OnCloseBack;
    private System.Action OnOpenBack;
    /// <summary>
    /// Index of the next item to reveal within the current page; 0 means a fresh start, any other
    /// value means OnOpen is resuming.
    /// </summary>
    private int showIndex = 0;

    /// <summary>
    /// Grid cell width read in OnInit, used by SortItems as the spacing between items.
    /// </summary>
    private float width;

    //-v-v-v- 新修改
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
            return PanelData.GetPanelVO(PanelID.RewardsBaoXiangFace);
        }
    }

    /// <summary>
    /// data[0] becomes the open callback and data[1] the close callback, each only when it is a
    /// System.Action; missing or other entries leave the previous value in place.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data == null || data.Length == 0)
            return;
        if (data[0] is System.Action)
        {
            OnOpenBack = (System.Action)data[0];
        }
        if (data.Length > 1 && data[1] is System.Action)
        {
            OnCloseBack = (System.Action)data[1];
        }
    }

    public override void OnInit()
    {
        // Shared button data read once here; OnClose resets it unless a hero display is in
        // progress.
        rewardsBoxUnit = ALDAREX.GameDataMgr.commonData.rewardsBaoXiangBtnUnit;

        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 414, -458, -2, 2, go, 2);
        UIEventListener.Get(view.Ensure_go).onClick = OnEnsurButton;

        rewardPanelTween = view.BG_go.GetComponents<TweenWidth>();

        width = view.Reward_grd.cellWidth;

        #region 新修改
        UIEventListener.Get(view.Button_One_go).onClick = OnOneClick;
        UIEventListener.Get(view.Button_Two_go).onClick = OnTwoClick;
        UIEventListener.Get(view.Button_Three_go).onClick = OnThreeClick;
        #endregion
    }

    public override void OnOpen()
    {
        UpdateButton();
        view.RewardStr_txt.text = ALDAREX.GameDataMgr.propData.rewardStr;

        #region 新修改
        isShowHero = false;
        #endregion

        SoundMgr.PlaySound(236);
        float s = 0;
        // Only a fresh open rebuilds the items; after a hero display showIndex is non-zero and the
        // existing items are kept.
        if (showIndex == 0)
        {
            view.Ensure_go.SetActive(false);
            // The HALLOWSFAIL effect is used once, then the type reverts to UNIVERSAL so later
            // popups get the normal effect. Both effect objects are switched off before one is
            // switched on, so the chosen one is re-enabled even if it was already active.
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
            // The open callback fires on the first fresh open only and is then dropped.
            if(OnOpenBack != null)
            { 
                OnOpenBack();
                OnOpenBack = null;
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
            SortItems();
            // On a fresh open, reveals wait for the scale tween; on resume s stays 0 and
            // ShowRewards is scheduled at once.
            s = view.BG_go.GetComponent<TweenScale>().duration;
        }
        delayIDs.Add(BehaviourUtil.DelayCall(s, ShowRewards));

        
    }

    public override void OnClose()
    {
        // While the arena inter-service face is open, closing this popup sends its Req15001
        // request.
        if (ALDAREX.UIMgr.isOpenFace(PanelID.ArenaInterServiceFace))
        {
            MsgArenaInterService.Instance.Req15001(); 
        }

        ALDAREX.GameDataMgr.propData.rewardStr = "";
        // Stops every pending reveal so none fires after the face has closed.
        for (int i = 0; i < delayIDs.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDs[i]);
        }
        

        // Outside a guide, an OPEN_PANEL event with argument 1 is dispatched while the main face
        // is open.
        if (ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && ALDAREX.GuideMgr.guideVO == null)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("OPEN_PANEL", 1));
        }

        // During a hero display the items and showIndex survive so the reveal can resume on
        // reopen.
        if (!isShowHero)
        {
            showIndex = 0;
            RewardItem.ClearItemBase(rewardItemList);
        }

        #region 新修改
        OnCloseClearLayoutData();
        if (!isShowHero && rewardsBoxUnit != null)
        { 
            rewardsBoxUnit.Reset();
        }
        isShowHero = false;
        #endregion
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Array.Clear(rewardPanelTween, 0, rewardPanelTween.Length);
        rewardPanelTween = null;
        RewardItem.ClearItemBase(rewardItemList);
    }
    private void Clear()
    {
        showIndex = 0;
        RewardItem.ClearItemBase(rewardItemList);

        if (OnCloseBack != null)
        {
            OnCloseBack();
            OnCloseBack = null;
        }


        #region 新修改
        OnClickBGClearLayoutData();
        #endregion
    }

    /// <summary>
    /// 道具横扫
    /// 获得道具数量小于5，居中显示
    /// </summary>
    private void SortItems()
    {
        // Lays out at most one page. With width 100 and 3 items, the items sit at 0, 100 and 200
        // and the grid moves to -100, centring them at -100, 0 and 100. With five or more items
        // the grid moves to -2 * width.
        int len = Mathf.Min(MAX_SHOW_PROP_NUM, rewardItemList.Count);
        for (int i = 0; i < len; i++)
        { 
            rewardItemList[i].mTransform.localPosition = new Vector3(width * i, 0f, 0f);
        }

        view.Reward_grd.transform.localPosition = new Vector3(-width / 2f * (len - 1), 0f, 0f);
    }

    /// <summary>
    /// 展示道具特效
    /// </summary>
    public void ShowRewards()
    {
        // A page ends when the list runs out or five items are shown, so showIndex == 5 stops the
        // page even when more items remain.
        if (showIndex >= rewardItemList.Count || showIndex == MAX_SHOW_PROP_NUM)
        {
            view.Ensure_go.SetActive(true);
            OnPropEndSetUILayout();
            return;
        }

        rewardItemList[showIndex].Show();

        PropUnit prop = rewardItemList[showIndex].propUnit;
        // A hero reward opens the compose face and does not schedule the next reveal; if this face
        // is opened again, OnOpen schedules it.
        if (prop.Type == PROP_TYPE.PT_HERO && ALDAREX.GameDataMgr.propData.IsAllowShowHeroModel)
        {
            isShowHero = true;
            ALDAREX.FaceCenter.OpenHeroComposeFace((uint)prop.HeroId);
        }
        else
        {
            delayIDs.Add(BehaviourUtil.DelayCall(SHOW_TIME, ShowRewards));
        }
        showIndex++;

        // Shows the extra buttons if this reveal was the last item of the final page.
        OnPropEndSetUILayout();
    }

    /// <summary>
    /// 点击确定按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnEnsurButton(GameObject go) 
    {
        // More items remain beyond this page. With 7 rewards, page one shows 5; confirming
        // destroys those 5, leaves 2, re-centres them and restarts at index 0.
        if (showIndex < rewardItemList.Count)
        {
            view.Ensure_go.SetActive(false);
            for (int i = 0; i < showIndex; i++)
            {
                rewardItemList[i].OnDestroy();
            }
            rewardItemList.RemoveRange(0, showIndex);
            SortItems();
            showIndex = 0;
            ShowRewards();
            return;
        }
        // Last page confirmed: the close callback runs, the shared reward state is cleared and the
        // face closes.
        Clear();
        ALDAREX.GameDataMgr.heroData.ClearBeforHeroList();
        ALDAREX.GameDataMgr.propData.ClearRewardsList();                // 弹窗清除道具数据
        ALDAREX.GameDataMgr.taskData.isRwarding = false;
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    #region 新修改
    /// <summary>
    /// 奖励弹窗共用底板
    /// </summary>
    private void UpdateButton()
    {
        // The button list stays hidden until OnPropEndSetUILayout decides; only the labels are
        // filled here.
        view.LayoutBtnList_grd.gameObject.SetActive(false);
        view.Label_One_txt.text = rewardsBoxUnit.btn01Str;
        view.Label_Two_txt.text = rewardsBoxUnit.btn02Str;
        view.Label_Three_txt.text = rewardsBoxUnit.btn03Str;
    }

    /// <summary>
    /// Runs the optional callback, then acts like the Ensure button, so on the final page the popup
    /// closes as well.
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

    /// <summary>
    /// 展示按钮
    /// </summary>
    private void OnPropEndSetUILayout()
    {
        // True only on the last page. With 7 rewards, showIndex reaches 5 on page one (5 < 7, no
        // buttons) and 2 on page two (2 >= 2, buttons shown). A btnNum of 2 shows buttons one and
        // two.
        if (showIndex >= rewardItemList.Count && showIndex <= MAX_SHOW_PROP_NUM)
        {
            view.LayoutBtnList_grd.gameObject.SetActive(rewardsBoxUnit.btnNum > 0);
            view.Button_One_go.SetActive(rewardsBoxUnit.btnNum > 0);
            view.Button_Two_go.SetActive(rewardsBoxUnit.btnNum > 1);
            view.Button_Three_go.SetActive(rewardsBoxUnit.btnNum > 2);
            view.LayoutBtnList_grd.enabled = true;
        }
    }

    /// <summary>
    /// 奖励弹窗处理逻辑重置
    /// </summary>
    private void OnCloseClearLayoutData()
    {
        // A GveGetProp layout opens the Gve tween face on close. The layout then goes back to
        // Normal and the shared reward, hero and task state is cleared, even during a hero
        // display.
        LayoutType layout = ALDAREX.GameDataMgr.propData.layoutType;
        if (layout == LayoutType.GveGetProp)
        {
            ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.FreeReward);
        }
        ALDAREX.GameDataMgr.propData.layoutType = LayoutType.Normal;

        ALDAREX.GameDataMgr.heroData.ClearBeforHeroList();
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        ALDAREX.GameDataMgr.taskData.isRwarding = false;
    }

    /// <summary>
    /// 点击背景
    /// </summary>
    private void OnClickBGClearLayoutData()
    {
        // Called from Clear on the final confirm: PetAdventure dispatches EV_RESETUNSELECEPETTIME,
        // GveGetProp opens the Gve tween face, and other layouts do nothing here.
        LayoutType layout = ALDAREX.GameDataMgr.propData.layoutType;
        switch (layout)
        { 
            case LayoutType.PetAdventure:
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RESETUNSELECEPETTIME"));
                break;
            case LayoutType.GveGetProp:
                ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.FreeReward);
                break;
        }
    }
    #endregion
}
