/*
 * Runs a reward panel with three tabs: personal score rewards, city ranking rewards and win
 * rewards. OnInit wires every button, copies the score and win configs into id-sorted lists,
 * builds five pooled rows for each scrolling list, and wraps four goods icons for the city tab.
 * Tab handlers set curRewardType and call UpdatePanel, which shows the matching content root and
 * refreshes it. City handlers set curCityType and refresh only the city icons. The scrolling lists
 * are filled lazily through wrap-content callbacks that map each pooled row to a list entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ixlarel.Asset;


public class CampFightRewardsFaceMdt : UI.MediatorBase<CampFightRewardsUIPanel>
{
    /// <summary>
    /// Selects which of the three content roots is visible; UpdatePanel and SetRewardsToggleState
    /// both switch on it.
    /// </summary>
    private enum RewardType
    {
        score,
        city,
        win
    }

    /// <summary>
    /// Written by the three tab handlers just before UpdatePanel reads it.
    /// </summary>
    private RewardType curRewardType;
    /// <summary>
    /// Read by SetCityToggleState and by the icon callback in UpdateCityPanel. It starts at
    /// Luoyang, the same city UpdatePanel resets to when the city tab opens.
    /// </summary>
    private CITY_ID curCityType = CITY_ID.CT_LUOYANG;

    /// <summary>
    /// Filled and sorted once in OnInit. An entry's position here equals the absolute wrap index of
    /// the row that shows it.
    /// </summary>
    private List<JSCPersonalScoreRewardCfg> scoreDataList = new List<JSCPersonalScoreRewardCfg>();
    /// <summary>
    /// Keyed by the pooled row GameObject, because the wrap callback receives only the GameObject
    /// and must find the item that wraps it.
    /// </summary>
    private Dictionary<UnityEngine.GameObject, CFScoreRankingItem> scoreItemDic = new Dictionary<UnityEngine.GameObject, CFScoreRankingItem>();

    private List<JSCWinScoreRewardCfg> winDataList = new List<JSCWinScoreRewardCfg>();
    private Dictionary<UnityEngine.GameObject, CFWinRankingItem> winItemDic = new Dictionary<UnityEngine.GameObject, CFWinRankingItem>();

    /// <summary>
    /// Four goods icon slots. Slot i shows the reward for ranking i + 1 of the selected city.
    /// </summary>
    private List<InstanceIconItem> cityIconItemList = new List<InstanceIconItem>();


    #region 系统函数

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CampFightRewardFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_scoreReward_go).onClick = OnClickScoreToggleBtn;
        UIEventListener.Get(view.Button_cityReward_go).onClick = OnClickCityToggleBtn;
        UIEventListener.Get(view.Button_winReward_go).onClick = OnClickWinToggleBtn;

        UIEventListener.Get(view.Button_changan_go).onClick = OnClickChanganToggleBtn;
        UIEventListener.Get(view.Button_luoyang_go).onClick = OnClickLuoyangToggleBtn;
        UIEventListener.Get(view.Button_xuchang_go).onClick = OnClickXuchangToggleBtn;
        UIEventListener.Get(view.Button_chengdu_go).onClick = OnClickChengduToggleBtn;
        UIEventListener.Get(view.Button_jianye_go).onClick = OnClickJianyeToggleBtn;

        // The config dictionary's values are copied into a list and then sorted by id, so display
        // order does not depend on dictionary enumeration order.
        Dictionary<int, JSCPersonalScoreRewardCfg>.Enumerator scoreCfgEnumerator = CfgMgr.Instance.GetPersonalScoreRewardCfgDic().GetEnumerator();
        while (scoreCfgEnumerator.MoveNext())
        {
            scoreDataList.Add(scoreCfgEnumerator.Current.Value);
        }
        scoreDataList.Sort(new Comparison<JSCPersonalScoreRewardCfg>(SortById));

        // Five rows are created whatever the config count. The wrap content reuses them while
        // scrolling, and RefreshScoreItem hides any row that falls past the data.
        for (int i = 0; i < 5; i++)
        {
            UnityEngine.GameObject scoreGO = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/CampFightUI/Rankings/CFScoreRankingItem.prefab"));
            GameObject_Hierarchy.ChangeParent(scoreGO, view.Wrap_scoreRewardsList_warp.gameObject);
            CFScoreRankingItem scoreItem = new CFScoreRankingItem();
            scoreItem.OnAwake(scoreGO);
            scoreItemDic.Add(scoreGO, scoreItem);
        }

        // Same copy-then-sort-by-id step as the score list, for the win reward configs.
        Dictionary<int, JSCWinScoreRewardCfg>.Enumerator winCfgEnumerator = CfgMgr.Instance.GetWinScoreRewardCfgDic().GetEnumerator();
        while (winCfgEnumerator.MoveNext())
        {
            winDataList.Add(winCfgEnumerator.Current.Value);
        }
        winDataList.Sort(new Comparison<JSCWinScoreRewardCfg>(SortById));
        for (int i = 0; i < 5; i++)
        {
            UnityEngine.GameObject winGO = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/CampFightUI/Rankings/CFWinRankingItem.prefab"));
            GameObject_Hierarchy.ChangeParent(winGO, view.Wrap_winRewardsList_warp.gameObject);
            CFWinRankingItem winItem = new CFWinRankingItem();
            winItem.OnAwake(winGO);
            winItemDic.Add(winGO, winItem);
        }

        // Four slots, matching the four rankings per city that GetCityRewardsCfg addresses.
        cityIconItemList.Add(new InstanceIconItem(view.Inicon_rewards1_go, IconType.Icon_goods));
        cityIconItemList.Add(new InstanceIconItem(view.Inicon_rewards2_go, IconType.Icon_goods));
        cityIconItemList.Add(new InstanceIconItem(view.Inicon_rewards3_go, IconType.Icon_goods));
        cityIconItemList.Add(new InstanceIconItem(view.Inicon_rewards4_go, IconType.Icon_goods));

    }

    public override void OnOpen()
    {
        // Both list panels are put one depth above the main panel so their clipped rows draw on
        // top of it.
        view.Panel_scoreRewardsList_pn.depth = view.panel.depth + 1;
        view.Panel_winRewardsList_pn.depth = view.panel.depth + 1;

        // Every open starts on the score tab. The handler ignores its GameObject argument, so null
        // is passed.
        OnClickScoreToggleBtn(null);
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        scoreDataList.Clear();
        winDataList.Clear();

        // Releases the pooled row items held in both dictionaries; the list data was cleared just
        // above.
        UI.ItemBase.ClearItemBase<CFScoreRankingItem>(scoreItemDic);
        UI.ItemBase.ClearItemBase<CFWinRankingItem>(winItemDic);

        for (int i = 0; i < cityIconItemList.Count; i++)
        {
            cityIconItemList[i].Clear();
        }
        cityIconItemList.Clear();
    }
    #endregion

    #region 逻辑处理函数
    /// <summary>
    /// Updates tab visibility and highlighting first, then refreshes only the content of the active
    /// tab.
    /// </summary>
    private void UpdatePanel()
    {
        SetRewardsToggleState();
        switch (curRewardType)
        {
            case RewardType.score:
                UpdateScorePanel();
                break;
            case RewardType.city:
                // Entering the city tab always resets the selection to Luoyang. The handler also
                // runs UpdateCityPanel, so the city highlight and icons are rebuilt.
                OnClickLuoyangToggleBtn(null);
                break;
            case RewardType.win:
                UpdateWinPanel();
                break;
        }
    }

    //更新个人积分奖励
    private void UpdateScorePanel()
    {
        // The wrap content reports indices from 0 down to minIndex. With 8 configs, minIndex is
        // -7, and indices 0 to -7 map to list positions 0 to 7.
        view.Wrap_scoreRewardsList_warp.minIndex = -(scoreDataList.Count - 1);
        view.Wrap_scoreRewardsList_warp.maxIndex = 0;
        view.Wrap_scoreRewardsList_warp.onInitializeItem = RefreshScoreItem;
        // The callback is assigned before ResetAllItem so the rebuilt rows are filled from the
        // current list. Resetting the scroll view then returns the list to its start.
        view.Wrap_scoreRewardsList_warp.ResetAllItem(false);
        view.Panel_scoreRewardsList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    //更新城池排名奖励
    private void UpdateCityPanel()
    {
        SetCityToggleState();
        for (int i = 0; i < cityIconItemList.Count; i++)
        {
            // The callback reads curCityType and cityIconItemList when it runs, not when it is
            // created. A later city change is therefore seen by any call made after it.
            cityIconItemList[i].SetIconType(i, (index) =>
             {
                 // Icon slots are 0-based, while rankings start at 1, so slot 0 shows ranking 1.
                 JSCCityRewardsCfg rewardCfg = GetCityRewardsCfg(curCityType, index + 1);
                 cityIconItemList[index].GoodsIcon.Initialize((uint)rewardCfg.itemid);
                 cityIconItemList[index].GoodsIcon.SetGoodNum((uint)rewardCfg.itemnum);
                 cityIconItemList[index].GoodsIcon.SetTipsFace(true);
             });
        }
    }

    //更新击杀奖励
    private void UpdateWinPanel()
    {
        // Same index scheme as the score list: 0 down to -(Count - 1), made positive in
        // RefreshWinItem.
        view.Wrap_winRewardsList_warp.minIndex = -(winDataList.Count - 1);
        view.Wrap_winRewardsList_warp.maxIndex = 0;
        view.Wrap_winRewardsList_warp.onInitializeItem = RefreshWinItem;
        view.Wrap_winRewardsList_warp.ResetAllItem(false);
        view.Panel_winRewardsList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }


    void RefreshScoreItem(UnityEngine.GameObject go, int wrapIndex, int realyIndex)
    {
        // Wrap indices are zero or negative here, so the absolute value gives the list position.
        // For example, -3 becomes entry 3.
        int realIndex = Mathf.Abs(realyIndex);
        // Rows whose index is past the end of the data are deactivated rather than filled, which
        // covers lists shorter than the five pooled rows.
        go.SetActive(realIndex < scoreDataList.Count);
        if (realIndex < scoreDataList.Count)
        {
            scoreItemDic[go].UpdateView(scoreDataList[realIndex]);
        }
    }

    void RefreshWinItem(UnityEngine.GameObject go, int wrapIndex, int realyIndex)
    {
        int realIndex = Mathf.Abs(realyIndex);
        go.SetActive(realIndex < winDataList.Count);
        if (realIndex < winDataList.Count)
        {
            winItemDic[go].UpdateView(winDataList[realIndex]);
        }
    }
    #endregion

    #region UI交互函数
    private void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        // Closing is delegated to the face center rather than done by the mediator itself.
        ALDAREX.FaceCenter.CloseCampFightRewardsFace();
    }

    private void OnClickScoreToggleBtn(UnityEngine.GameObject go)
    {
        curRewardType = RewardType.score;
        UpdatePanel();
    }

    private void OnClickCityToggleBtn(UnityEngine.GameObject go)
    {
        curRewardType = RewardType.city;
        UpdatePanel();
    }

    private void OnClickWinToggleBtn(UnityEngine.GameObject go)
    {
        curRewardType = RewardType.win;
        UpdatePanel();
    }

    /// <summary>
    /// Each city handler changes only the city selection and icons. The reward tab state is left as
    /// it is.
    /// </summary>
    private void OnClickChanganToggleBtn(UnityEngine.GameObject go)
    {
        curCityType = CITY_ID.CT_CHANGAN;
        UpdateCityPanel();
    }

    private void OnClickLuoyangToggleBtn(UnityEngine.GameObject go)
    {
        curCityType = CITY_ID.CT_LUOYANG;
        UpdateCityPanel();
    }

    private void OnClickXuchangToggleBtn(UnityEngine.GameObject go)
    {
        curCityType = CITY_ID.CT_XUCHANG;
        UpdateCityPanel();
    }

    private void OnClickChengduToggleBtn(UnityEngine.GameObject go)
    {
        curCityType = CITY_ID.CT_CHENGDU;
        UpdateCityPanel();
    }

    private void OnClickJianyeToggleBtn(UnityEngine.GameObject go)
    {
        curCityType = CITY_ID.CT_JIANYE;
        UpdateCityPanel();
    }

    //切换奖励界面显示
    private void SetRewardsToggleState()
    {
        // Exactly one content root and one selection sprite are active, the ones that match
        // curRewardType.
        view.Obj_scoreRewards_go.SetActive(curRewardType == RewardType.score);
        view.Obj_cityRewards_go.SetActive(curRewardType == RewardType.city);
        view.Obj_winRewards_go.SetActive(curRewardType == RewardType.win);

        view.Sprite_seleteScore_sp.gameObject.SetActive(curRewardType == RewardType.score);
        view.Sprite_seleteCity_sp.gameObject.SetActive(curRewardType == RewardType.city);
        view.Sprite_seleteWin_sp.gameObject.SetActive(curRewardType == RewardType.win);

        // Channel values are given on a 0–255 scale and divided by 255 because Color takes
        // components from 0 to 1.
        Color normalColorTop = new Color(181 / 255.0f, 178 / 255.0f, 174 / 255.0f);
        Color normalColorBottom = new Color(145 / 255.0f, 120 / 255.0f, 85 / 255.0f);

        Color selectColorTop = new Color(1, 1, 1);
        Color selectColorBottom = new Color(224 / 255.0f, 190 / 255.0f, 136 / 255.0f);

        // The selected tab label gets the white-to-gold gradient, and the other two get the muted
        // one.
        view.Label_score_txt.gradientTop = curRewardType == RewardType.score ? selectColorTop : normalColorTop;
        view.Label_score_txt.gradientBottom = curRewardType == RewardType.score ? selectColorBottom : normalColorBottom;
        view.Label_city_txt.gradientTop = curRewardType == RewardType.city ? selectColorTop : normalColorTop;
        view.Label_city_txt.gradientBottom = curRewardType == RewardType.city ? selectColorBottom : normalColorBottom;
        view.Label_win_txt.gradientTop = curRewardType == RewardType.win ? selectColorTop : normalColorTop;
        view.Label_win_txt.gradientBottom = curRewardType == RewardType.win ? selectColorBottom : normalColorBottom;
    }

    //切换城池奖励界面显示
    private void SetCityToggleState()
    {
        view.Sprite_seleteChangan_sp.gameObject.SetActive(curCityType == CITY_ID.CT_CHANGAN);
        view.Sprite_seleteLuoyang_sp.gameObject.SetActive(curCityType == CITY_ID.CT_LUOYANG);
        view.Sprite_seleteXuchang_sp.gameObject.SetActive(curCityType == CITY_ID.CT_XUCHANG);
        view.Sprite_seleteChengdu_sp.gameObject.SetActive(curCityType == CITY_ID.CT_CHENGDU);
        view.Sprite_seleteJianye_sp.gameObject.SetActive(curCityType == CITY_ID.CT_JIANYE);

        // Only the selected city's name label uses selectColor; the other four use normalColor.
        Color selectColor = new Color(241 / 255.0f, 221 / 255.0f, 168 / 255.0f);
        Color normalColor = new Color(145 / 255.0f, 120 / 255.0f, 85 / 255.0f);

        view.Label_changanName_txt.color = curCityType == CITY_ID.CT_CHANGAN ? selectColor : normalColor;
        view.Label_luoyangName_txt.color = curCityType == CITY_ID.CT_LUOYANG ? selectColor : normalColor;
        view.Label_xuchangName_txt.color = curCityType == CITY_ID.CT_XUCHANG ? selectColor : normalColor;
        view.Label_chengduName_txt.color = curCityType == CITY_ID.CT_CHENGDU ? selectColor : normalColor;
        view.Label_jianyeName_txt.color = curCityType == CITY_ID.CT_JIANYE ? selectColor : normalColor;
    }
    #endregion

    #region 工具函数

    //排序
    private int SortById(JSCPersonalScoreRewardCfg a, JSCPersonalScoreRewardCfg b)
    {
        // Orders configs by ascending id. Any pair where a.id is not greater than b.id returns -1.
        if (a.id > b.id)
        {
            return 1;
        }
        return -1;
    }

    //排序
    private int SortById(JSCWinScoreRewardCfg a, JSCWinScoreRewardCfg b)
    {
        if (a.id > b.id)
        {
            return 1;
        }
        return -1;
    }

    //根据城池读取奖励数据
    private JSCCityRewardsCfg GetCityRewardsCfg(CITY_ID cityId, int ranking)
    {
        // For a city whose numeric id is 2 and ranking 3, cfgId = (2 - 1) * 4 + 3 = 7. Rankings 1
        // to 4 therefore map to ids 5 to 8 for that city.
        int cfgId = ((int)cityId - 1) * 4 + ranking;//策划配置表规则id是4个一组，一组对应一个城池
        return CfgMgr.Instance.GetCityRewardsCfg(cfgId);
    }
    #endregion
}
