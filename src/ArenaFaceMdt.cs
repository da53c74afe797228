/*
 * Drives the arena main panel. On open it wires the buttons and event listeners and requests arena
 * info; when the PVP_ARENA_ResArenaInfo event fires, ResArenaInfo fills the header texts from
 * GameDataMgr.arenaData and lists the opponents sorted by rank. The list is a wrap-content
 * scroller backed by a pool of six OpponentItem rows, created once from an asynchronously loaded
 * prefab, and RefreshData maps each scrolled row to a list entry. myRank, minRank and maxRank are
 * recomputed on every response and decide which rows get the award flag. GuideItem and MyGuideItem
 * are picked after the list fills and supply tutorial button targets; ClearItems drops all cached
 * state, so the next response rebuilds the pool.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class ArenaFaceMdt : MediatorBase<ArenaFaceView>
{
    /// <summary>
    /// Row just before the player's own row in pool order, or the own row when it comes first;
    /// GetGuideBtnTr returns its info and challenge buttons.
    /// </summary>
    private OpponentItem GuideItem;
    /// <summary>
    /// The player's own row; GetGuideBtnTr returns its zhenrongBtn.
    /// </summary>
    private OpponentItem MyGuideItem;
    private ArenaData arenaData;

    /// <summary>
    /// Reward config looked up for the current rank by SetViewData or the help button; its
    /// ranking_end and reward fields feed the prize texts.
    /// </summary>
    private JSCJJCRewardCfg pvpRewardCfg;
    private int m_selectIndex = 9;

    /// <summary>
    /// Opponents from arenaData.otherPlayerDic sorted by ascending rank; a row's position here
    /// equals the absolute value of its wrap-content index.
    /// </summary>
    private List<OtherPlayer> otherPlayerRankInfos;

    /// <summary>
    /// Maps each pooled row GameObject to its OpponentItem, so RefreshData can find the item behind
    /// a recycled row.
    /// </summary>
    private Dictionary<GameObject, OpponentItem> opponentItemDic = new Dictionary<GameObject, OpponentItem>();

    /// <summary>
    /// Rank band around myRank, recomputed in ResArenaInfo; rows whose rank lies from maxRank up to
    /// minRank get the award flag.
    /// </summary>
    private int myRank;
    private int minRank;
    private int maxRank;

    private GameObject battleInfoPnlObj;
    private GameObject helpInfoPnlObj;

    /// <summary>
    /// Energy value from arenaData, passed to every row through OpponentItem.SetData.
    /// </summary>
    private UInt32 energy;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ArenaFace); }
    }

    public override void OnInit()
    {
    }

    /// <summary>
    /// Wrap-content callback for a recycled row. realIndex runs from 0 down to minIndex, so its
    /// absolute value is the position in otherPlayerRankInfos. Rows past the end of the list are
    /// hidden and are reactivated when scrolled back into range.
    /// </summary>
    private void RefreshData(GameObject go, int wrapIndex, int realIndex)
    {
        OpponentItem item = opponentItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= otherPlayerRankInfos.Count)
        {
            go.SetActive(false);
            return;
        }
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        // While myRank is below 19 every row gets the award flag; otherwise only ranks inside the
        // band do. With myRank 100 the band runs from 65 to 110.
        bool HaveAwardFi = myRank < 19 || (otherPlayerRankInfos[index].rank >= maxRank &&
                                           otherPlayerRankInfos[index].rank <= minRank);
        item.SetData(otherPlayerRankInfos[index], myRank, HaveAwardFi, energy);
    }

    #region 界面显示

    //领取积分
    private void Req10811(ZEvent e)
    {
        // Clears the function's first-time flag and updates the points tip badge from arenaData;
        // the event argument is never read, which lets ResArenaInfo call it with null.
        ALDAREX.GameDataMgr.functionData.IsFirst = false;
        ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Arena_Jifen, ALDAREX.GameDataMgr.arenaData.NotifyTip_Integral());
    }

    private void BattleLog(ZEvent e)
    {
        // Updates the battle-log tip badge; ResArenaInfo also calls it with null.
        ALDAREX.NotifyMgr.Notify(NotifyType.NotityTip_Arena_Battle_Log, ALDAREX.GameDataMgr.arenaData.NotifyTip_BattleLog());
    }

    public override void OnDestroy()
    {
        // Drops the pooled rows and cached data; the emptied opponentItemDic makes the next
        // ResArenaInfo build a fresh pool.
        ClearItems();
    }

    public override void OnClose()
    {
        // Removes the three listeners added in OnOpen, so a closed panel stops reacting to arena
        // events.
        ZEventCenter.RemoveEventListener("PVP_AREAN_INTEGRAL_INFO", Req10811);
        ZEventCenter.RemoveEventListener("PVP_ARENA_BATTLE_INFO", BattleLog);
        ZEventCenter.RemoveEventListener("PVP_ARENA_ResArenaInfo", ResArenaInfo);
    }

    private void ClearItems()
    {
        if (GuideItem != null)
            GuideItem.OnDestroy();
        GuideItem = null;
        if (MyGuideItem != null)
            MyGuideItem.OnDestroy();
        MyGuideItem = null;
        arenaData = null;
        pvpRewardCfg = null;
        otherPlayerRankInfos = null;
        battleInfoPnlObj = null;
        helpInfoPnlObj = null;

        // The pooled row objects are released before the dictionary is emptied; clearing it first
        // would lose the references.
        ItemBase.ClearItemBase(opponentItemDic);
        opponentItemDic.Clear();
    }

    public override void OnOpen()
    {
        // The scroll list and the loading overlay sit one and two depths above the panel so they
        // draw over it.
        view.OppGridScrollView_pn.depth = view.depth + 1;
        view.loading_pn.depth = view.depth + 2;
        OpenLoading(false);
        // The opponent grid stays hidden until ResArenaInfo receives data.
        view.OpponentGrid_go.SetActive(false);
        view.VipGift_sp.gameObject.SetActive(ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2));

        UIEventListener.Get(view.Infor_sp.gameObject).onClick = OnClick_HelpInfoBtn;
        UIEventListener.Get(view.BattleInfo_sp.gameObject).onClick = OnClick_BattleInfoBtn;
        UIEventListener.Get(view.BattleRank_sp.gameObject).onClick = OnClick_BattleRankBtn;
        UIEventListener.Get(view.JiFenReward_sp.gameObject).onClick = OnClick_JiFenRewardBtn;
        UIEventListener.Get(view.ReputationShop_sp.gameObject).onClick = OnClick_ReputationShopBtn;
        UIEventListener.Get(view.VipGift_sp.gameObject.gameObject).onClick = OnClick_VipGiftBtn;

        ZEventCenter.AddEventListener("PVP_AREAN_INTEGRAL_INFO", Req10811);
        ZEventCenter.AddEventListener("PVP_ARENA_BATTLE_INFO", BattleLog);
        ZEventCenter.AddEventListener("PVP_ARENA_ResArenaInfo", ResArenaInfo);

        // Attaches tip badges to the points and battle-log buttons; Req10811 and BattleLog update
        // them through NotifyMgr.Notify with the same NotifyType values.
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.JiFenReward_sp.gameObject, view.JiFenReward_sp.depth + 2,
            NotifyType.NotityTip_Arena_Jifen, new Vector3(91f, 35, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.BattleInfo_sp.gameObject, view.BattleInfo_sp.depth + 2,
            NotifyType.NotityTip_Arena_Battle_Log, new Vector3(91f, 35, 0));
        // Starts the load; the view is filled only when the PVP_ARENA_ResArenaInfo event reaches
        // ResArenaInfo.
        MsgArena.Instance.ReqArenaInfo();
    }

    public void OpenLoading(bool isOpen)
    {
        view.loading_pn.gameObject.SetActive(isOpen);
    }

    /// <summary>
    /// Returns tutorial targets by btnPath: "1" is GuideItem's info button, "2" is GuideItem's
    /// challenge button, "3" is MyGuideItem's zhenrongBtn, and anything else is null. While
    /// GuideItem is unset, which lasts until RefreshAllItemData has found the player's row, it logs
    /// an error and returns null.
    /// </summary>
    public override Transform GetGuideBtnTr(int type, UInt32 itemID, string btnPath)
    {
        if (GuideItem == null)
        {
            EDebug.LogError("竞技场界面，GuideItem为null");
            return null;
        }
        if (btnPath == "1")
        {
            return GuideItem.CheckInfobtn.transform;
        }
        else if (btnPath == "2")
        {
            return GuideItem.Challengebtn.transform;
        }
        else if (btnPath == "3")
        {
            return MyGuideItem.zhenrongBtn.transform;
        }
        return null;
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    /// <summary>
    /// Finds the first config, in dictionary enumeration order, whose ranking_star to ranking_end
    /// range contains rank. It then returns the entry keyed by that config's 1-based position minus
    /// one, clamped to key 1. A match on the third entry enumerated returns items[2]; a match on
    /// the first returns items[1]. Returns null when no range contains rank.
    /// </summary>
    private JSCJJCRewardCfg GetPrePvpRewardCfg(int rank)
    {
        Dictionary<int, JSCJJCRewardCfg> items = CfgMgr.Instance.GetJJCRewardCfgDic();
        int i = 1;
        foreach (JSCJJCRewardCfg cfg in items.Values)
        {
            if (rank >= cfg.ranking_star && rank <= cfg.ranking_end)
            {
                return items[i - 1 <= 0 ? 1 : i - 1];
            }
            i++;
        }
        return null;
    }

    //设置界面数据
    public void ResArenaInfo(ZEvent ze)
    {
        view.OpponentGrid_go.SetActive(true);
        ArenaData data = ALDAREX.GameDataMgr.arenaData;
        SetViewData(data);
        // Copies the opponents out of the dictionary so they can be sorted in place by ascending
        // rank.
        otherPlayerRankInfos = new List<OtherPlayer>(data.otherPlayerDic.Values);
        otherPlayerRankInfos.Sort((op1, op2) => op1.rank < op2.rank ? -1 : (op1.rank > op2.rank) ? 1 : 0);
        // 1-based position of the player in the sorted list, or 0 when the player is absent;
        // SelectItem treats any value up to 4 as the top of the list.
        int selectIndex = 0;
        for (int j = 0; j < otherPlayerRankInfos.Count; j++)
        {
            if (otherPlayerRankInfos[j].roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                selectIndex = j + 1;
                break;
            }
        }
        myRank = (int)data.rank;
        // Both bounds scale with rank in steps of 20. myRank 100 gives minRank 100 + 2*5 = 110 and
        // maxRank 100 - 7*5 = 65.
        minRank = myRank + 2 * Mathf.CeilToInt(myRank / 20f);
        maxRank = myRank - 7 * Mathf.RoundToInt(myRank / 20f);
        // The pool is built only on the first response after opening or clearing; later responses
        // reuse the six rows and only rescroll and refresh.
        if (opponentItemDic.Count == 0)
        {
            GameObject evilForcesItemObj =
                AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/OpponentItem.prefab");
            AssetMgr.LoadAssetAsync("UI/ArenaUI/OpponentItem.prefab",i =>
            {
                GameObject opponentitemObj= i.GetAsset<GameObject>();
                view.wrapContent.onInitializeItem = RefreshData;
                // Index range runs from 0 down to -(Count-1), so ten opponents give minIndex -9,
                // with one index per row since LieShu is 1.
                view.wrapContent.minIndex = -(Mathf.CeilToInt(otherPlayerRankInfos.Count) - 1);
                view.wrapContent.LieShu = 1;
                view.wrapContent.maxIndex = 0;
                view.wrapContent.enabled = true;
                view.wrapContent.cullContent = false;

                // Six rows are recycled by the wrap content, whatever the number of opponents.
                for (int i1 = 0; i1 < 6; i1++)
                {
                    GameObject equipItem = NGUITools.AddChild(view.OpponentGrid_go, opponentitemObj.gameObject);
                    OpponentItem item = new OpponentItem();
                    item.OnAwake(equipItem);
                    opponentItemDic.Add(equipItem, item);
                }
                // selectIndex is captured from the enclosing ResArenaInfo call, so the scroll
                // target is the player's position from that response.
                SelectItem(selectIndex);
                // RefreshAllItemData reads each row's playerInfo; it is deferred 0.1 s through
                // DelayCall after the rows are created and scrolled.
                BehaviourUtil.DelayCall(0.1f, RefreshAllItemData);

            });
        }
        else
        {
            SelectItem(selectIndex);
            RefreshAllItemData();
        }
        // The tip badges are refreshed with the new data.
        Req10811(null);

        BattleLog(null);
    }

    /// <summary>
    /// Scrolls so the player's row is visible. Positions up to 4 reset the panel to the top and
    /// re-lay all rows; larger positions ask the wrap content to move its rows to that real index.
    /// </summary>
    private void SelectItem(int m_selectIndex)
    {

        if (m_selectIndex <= 4)
        {
            view.OppGridScrollView_pn.transform.localPosition = Vector3.zero;
            view.OppGridScrollView_pn.clipOffset = Vector2.zero;
            view.wrapContent.ResetAllItem(false);
        }
        else
        {
            view.wrapContent.WrapChildPosWithRealIndex(m_selectIndex, view.scrollView);
        }
    }

    /// <summary>
    /// Walks the pooled rows in dictionary order. At the row holding the player's roleId,
    /// MyGuideItem becomes that row and GuideItem the row before it, or the same row when it is
    /// first. If no row holds the player, both fields keep their earlier values.
    /// </summary>
    private void RefreshAllItemData()
    {
        List<OpponentItem> datas = new List<OpponentItem>(opponentItemDic.Values);
        for (int i = 0; i < datas.Count; i++)
        {
            OtherPlayer temp = datas[i].playerInfo;
            bool isOwner = temp.roleId == ALDAREX.GameDataMgr.playerData.ID;
            if (isOwner)
            {
                if (i > 0)
                {
                    GuideItem = datas[i - 1];
                }
                else
                {
                    GuideItem = datas[i];
                }
                MyGuideItem = datas[i];
            }
        }
    }

    private void SetViewData(ArenaData data)
    {
        arenaData = data;
        view.RankLable_txt.text = JSUtil.FormatUIString(100);
        view.Ranking_txt.text = data.rank.ToString();
        // Ranks above 1000 are looked up as 1001, so every rank beyond 1000 shares one reward
        // config.
        pvpRewardCfg = GetPrePvpRewardCfg(data.rank <= 1000 ? (int)data.rank : 1001);
        // The prize line shows ranking_end in green, or an empty string when ranking_end is 0.
        view.Prize_txt.text = JSUtil.FormatUIString(101, JSUtil.GetGreenTxt(pvpRewardCfg.ranking_end != 0 ? pvpRewardCfg.ranking_end.ToString() : ""));
        view.PrizeCoinsNum_txt.text = pvpRewardCfg.reward2.ToString();
        // During the GrabInServerArea activity, a multiplier from config 1147 is appended as
        // int_value divided by 100; an int_value of 150 shows "x 1.5".
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.GrabInServerArea))
        {
            view.PrizeCoinsNum_txt.text += string.Format("[5AFF00] x {0}[-]", (CfgMgr.Instance.GetAllConfigCfg(1147).int_value/100f));
        }
        view.PrizeGoldNum_txt.text = pvpRewardCfg.reward1.ToString();
        view.FightingNum_txt.text = data.power.ToString();

        // The power value from the arena response is also copied into HeroMgr.
        HeroMgr.instance.power = (int)data.power;
        view.EnergyInfor_txt.text = JSUtil.FormatUIString(103);
        view.EnergyNum_txt.text = data.energy.ToString();
        energy = data.energy;
        view.RankingUp_txt.text = JSUtil.GetGreenTxt("4000") + JSUtil.GetBrownTxt(JSUtil.FormatUIString(104)); ;
        view.BattleInfo_txt.text = JSUtil.FormatUIString(105);
        view.BattleRank_txt.text = JSUtil.FormatUIString(106);
        view.JiFenReward_txt.text = JSUtil.FormatUIString(107);
        view.ReputationShop_txt.text = JSUtil.FormatUIString(108);

        // A pending daily rank result opens the rank reward panel.
        if (data.dayRankInfo != null)
        {
            ALDAREX.FaceCenter.OpenRankRewardFace(0,data.dayRankInfo);
        }
    }

    private void OnClick_BattleInfoBtn(GameObject obj)
    {
        int depth = view.mTransform.GetComponent<UIPanel>().depth;
        ALDAREX.FaceCenter.OpenBattleInfoFace();
    }

    private void OnClick_BattleRankBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenTopInfoFace((int)TopType.ArenaPVP);
    }

    private void OnClick_JiFenRewardBtn(GameObject obj)
    {
        // Passes 0 points when no arena data has arrived yet.
        ALDAREX.FaceCenter.OpenJiFenRewardFace(arenaData == null? 0 : arenaData.jifen);
    }

    private void OnClick_ReputationShopBtn(GameObject obj)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenShop(true))
            ALDAREX.FaceCenter.OpenShopFace((int)ShoppingType.ShengWang_shop);
    }

    private void OnClick_HelpInfoBtn(GameObject obj)
    {
        // Without arena data, a new ArenaData with rank 1 is created and kept in the field, and
        // the reward config for rank 1 is looked up if none is cached.
        if (arenaData == null)
        {
            arenaData = new ArenaData();
            arenaData.rank = 1;
            if (pvpRewardCfg == null)
            {
                pvpRewardCfg = GetPrePvpRewardCfg(arenaData.rank <= 1000 ? (int)arenaData.rank : 1000);
            }
        }
        // The order must match HelpInfoPnlFaceMdt.SetView: rank, ranking_end, reward1, reward2,
        // then the best rank. The best rank is maxRank when positive and the current rank
        // otherwise.
        object[] objs = new object[5] { arenaData.rank, pvpRewardCfg.ranking_end, pvpRewardCfg.reward1, pvpRewardCfg.reward2, arenaData.maxRank <= 0 ? arenaData.rank : arenaData.maxRank };
        ALDAREX.FaceCenter.OpenHelpInfoPnlFace(objs);
    }

    private void OnClick_VipGiftBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenVipGiftAttFace();
    }
    #endregion
}
