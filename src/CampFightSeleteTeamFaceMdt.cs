/*
 * Lets the player assign players of their own country to one city for a camp fight. The left
 * scroll list shows players assigned to the city (joinList) and the right list shows the rest
 * (unJoinList). SetData must run first to fix the city. OnOpen then requests the team players, and
 * ResPlayerInfo fills both lists from campFightData when the reply event fires. Item clicks and
 * the join, sign-out and auto-fill buttons only move CFPlayerUnit objects between the two lists
 * locally. On close, the lineup is sent to the server only if it differs from campFightData's
 * list, and the panel closes when the reply arrives.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

public class CampFightSeleteTeamFaceMdt : MediatorBase<CampFightSeleteTeamUIPanel>
{
    /// <summary>
    /// Maps each pooled left-list item GameObject to its item controller. Click and wrap callbacks
    /// receive only the GameObject, so they use this to reach the controller.
    /// </summary>
    private Dictionary<GameObject, CFSeleteTeamPlayerItem> joinItemDic = new Dictionary<GameObject, CFSeleteTeamPlayerItem>();
    private Dictionary<GameObject, CFSeleteTeamPlayerItem> unJoinItemDic = new Dictionary<GameObject, CFSeleteTeamPlayerItem>();
    /// <summary>
    /// Working lists for the open panel: players counted as assigned to curCity and players not
    /// assigned to it. ResPlayerInfo fills them, only local moves change them, and OnClose clears
    /// them.
    /// </summary>
    private List<CFPlayerUnit> joinList = new List<CFPlayerUnit>();
    private List<CFPlayerUnit> unJoinList = new List<CFPlayerUnit>();

    private CITY_ID curCity;
    private CFCityUnit cityUnit;

    /// <summary>
    /// Selection state: curJoinId holds the id picked in the right list for joining, and
    /// curUnJoinId holds the id picked in the left list for signing out. 0 means nothing is
    /// selected, and after any item click at most one of them is non-zero.
    /// </summary>
    private uint curJoinId = 0;
    private uint curUnJoinId = 0;

    enum SortType
    {
        power   = 0,
        office  = 1,
    }

    /// <summary>
    /// Sets the order of the right list only and is toggled by OnClickSortBtn; the left list is
    /// always sorted with SortByPower.
    /// </summary>
    private SortType sortType = SortType.power;

    /// <summary>
    /// Must be called before the panel opens, because UpdatePanel, ResPlayerInfo, IsSetTeam and the
    /// capacity checks all read curCity or cityUnit.cfg.maxPersonNum.
    /// </summary>
    public void SetData(CITY_ID cityId)
    {
        curCity = cityId;
        cityUnit = ALDAREX.GameDataMgr.campFightData.GetCityUnit(cityId, false);
    }

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CampFightSeleteTeamFace); } }
    public override int needPanelNum { get { return 3; } }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick   = OnClickCloseBtn;
        UIEventListener.Get(view.Button_ok_go).onClick      = OnClickOkBtn;
        UIEventListener.Get(view.Button_join_go).onClick    = OnClickJoinBtn;
        UIEventListener.Get(view.Button_signOut_go).onClick = OnClickSignOutBtn;
        UIEventListener.Get(view.Button_bushu_go).onClick   = OnClickBuShuBtn;
        UIEventListener.Get(view.Button_sort_go).onClick    = OnClickSortBtn;

        // Both wraps stay hidden until ResPlayerInfo has filled the lists.
        view.Wrap_team_left_warp.gameObject.SetActive(false);
        view.Wrap_team_right_warp.gameObject.SetActive(false);
        // Five pooled items per side are created once. Each side gets its own click handler and
        // its own dictionary, which is how a click tells the left list from the right.
        for (int i = 0; i < 5; ++i)
        {
            var itemGo      = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/FightReady/CFSeleteTeamPlayerItem.prefab"));
            GameObject_Hierarchy.ChangeParent(itemGo, view.Wrap_team_left_warp.gameObject, true);
            UIEventListener.Get(itemGo).onClick = OnClickSeletePlayerItemLeftBtn;
            var itemMdt         = new CFSeleteTeamPlayerItem();
            itemMdt.OnAwake(itemGo);
            joinItemDic.Add(itemGo, itemMdt);

            itemGo      = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/FightReady/CFSeleteTeamPlayerItem.prefab"));
            GameObject_Hierarchy.ChangeParent(itemGo, view.Wrap_team_right_warp.gameObject, true);
            UIEventListener.Get(itemGo).onClick = OnClickSeletePlayerItemRightBtn;
            itemMdt             = new CFSeleteTeamPlayerItem();
            itemMdt.OnAwake(itemGo);
            unJoinItemDic.Add(itemGo, itemMdt);
        }
    }

    public override void OnOpen()
    {
        // The player reply listener is one-shot, because ResPlayerInfo removes itself, so it is
        // re-added on every open. The city change listener stays registered until OnClose.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerInfo);
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_CHANGE_CITY", UpdatePanel);
        // The two list panels are placed one depth above the main panel so their content is drawn
        // over it.
        view.Panel_teamList_left_pn.depth = view.panel.depth + 1;
        view.Panel_teamList_right_pn.depth = view.panel.depth + 1;
        // ResPlayerInfo, registered just above, reads the result from campFightData when
        // EV_CAMPFIGHT_TEAM_PLAYER fires.
        MsgCampFight.Instance.ReqTeamPlayers((uint)ALDAREX.GameDataMgr.playerData.Country , 0);
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerInfo);
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CHANGE_CITY", UpdatePanel);
        // The save and look-city listeners are added only by button clicks and may still be
        // waiting for a reply, so all four listeners are removed here.
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CHANGE_CITY", ResSaveBuzhen);
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_TEAM", ResLookCity);
        curJoinId = 0u;
        curUnJoinId = 0u;
        // Clearing the selections and lists means the next open starts empty and is refilled only
        // by ResPlayerInfo.
        joinList.Clear();
        unJoinList.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(joinItemDic);
        ItemBase.ClearItemBase(unJoinItemDic);
    }

    /// <summary>
    /// Refreshes the header with the city name, the assigned count against the city maximum, and
    /// the summed power of joinList. It is called with null after every local change and is also
    /// triggered by EV_CAMPFIGHT_CHANGE_CITY.
    /// </summary>
    private void UpdatePanel(CEvent.ZEvent ev)
    {
        view.Label_cityName_txt.text = CampFightData.GetCityName(curCity);
        view.Label_personNum_txt.text = JSUtil.FormatUIString(4034, joinList.Count, cityUnit.cfg.maxPersonNum);

        // Power is summed in a uint; for example, three players with 1200, 800 and 500 show 2500.
        uint power = 0;
        for (int i = 0; i < joinList.Count; ++i)
        {
            power += joinList[i].power;
        }

        view.Label_power_txt.text = "{0}".EFormat(power);
    }

    /// <summary>
    /// Re-sorts joinList and re-binds the left wrap. The wrap uses indices from -(Count-1) up to 0,
    /// so with 3 players realIndex runs 0, -1, -2, and RefreshJoinItem turns these into list
    /// indices 0, 1, 2 with Mathf.Abs.
    /// </summary>
    private void ResteWrapParamLeft()
    {
        joinList.Sort(CampFightData.SortByPower);

        view.Wrap_team_left_warp.minIndex = -(joinList.Count - 1);
        view.Wrap_team_left_warp.maxIndex = 0;
        view.Wrap_team_left_warp.onInitializeItem = RefreshJoinItem;
        view.Wrap_team_left_warp.ResetAllItem();
        // ResetPosition scrolls the list back to its start after its contents change.
        view.Panel_teamList_left_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    private void ResteWrapParamRight()
    {
        // The power sort type uses SortByPower and the office sort type uses SortByPowerSmall.
        switch (sortType)
        {
            case SortType.power:
                unJoinList.Sort(CampFightData.SortByPower);
                break;
            case SortType.office:
                unJoinList.Sort(CampFightData.SortByPowerSmall);
                break;
        }

        view.Wrap_team_right_warp.minIndex = -(unJoinList.Count - 1);
        view.Wrap_team_right_warp.maxIndex = 0;
        view.Wrap_team_right_warp.onInitializeItem = RefreshUnJoinItem;
        view.Wrap_team_right_warp.ResetAllItem();
        view.Panel_teamList_right_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Wrap callback for one pooled left item. Items past the end of joinList are hidden; each
    /// other item is drawn with whether the player's byCityId equals curCity and whether its id
    /// equals curJoinId.
    /// </summary>
    private void RefreshJoinItem(GameObject go, int wrapIndex, int realyIndex)
    {
        int index = Mathf.Abs(realyIndex);
        go.SetActive(index < joinList.Count);
        if (index < joinList.Count)
        {
            joinItemDic[go].UpdateView(joinList[index], curCity == joinList[index].byCityId, curJoinId == joinList[index].id);
        }
    }

    /// <summary>
    /// Works like RefreshJoinItem for the right list, comparing ids with curUnJoinId instead.
    /// </summary>
    private void RefreshUnJoinItem(GameObject go, int wrapIndex, int realyIndex)
    {
        int index = Mathf.Abs(realyIndex);
        go.SetActive(index < unJoinList.Count);
        if (index < unJoinList.Count)
        {
            unJoinItemDic[go].UpdateView(unJoinList[index], curCity == unJoinList[index].byCityId, curUnJoinId == unJoinList[index].id);
        }
    }

    /// <summary>
    /// Reply handler for the player request. It removes itself first, so a repeated event during
    /// the same open cannot append the players twice. Each entry becomes a new CFPlayerUnit, so
    /// SetCityState calls in the local moves act on these new objects.
    /// </summary>
    private void ResPlayerInfo(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerInfo);
        view.Wrap_team_left_warp.gameObject.SetActive(true);
        view.Wrap_team_right_warp.gameObject.SetActive(true);
        var playerLst = ALDAREX.GameDataMgr.campFightData.GetPlayerList(ALDAREX.GameDataMgr.playerData.Country, curCity);
        for (int i = 0; i < playerLst.Count; ++i)
        {
            CFPlayerUnit tmpUnit = new CFPlayerUnit(playerLst[i].id);
            tmpUnit.Assin(playerLst[i]);
            joinList.Add(tmpUnit);
        }
        var unPlayerLst = ALDAREX.GameDataMgr.campFightData.GetUnPlayerList(ALDAREX.GameDataMgr.playerData.Country, curCity);
        for (int j = 0; j < unPlayerLst.Count; ++j)
        {
            CFPlayerUnit tmpUnit = new CFPlayerUnit(unPlayerLst[j].id);
            tmpUnit.Assin(unPlayerLst[j]);
            unJoinList.Add(tmpUnit);
        }
        // Header first, then both wraps, once both lists are filled.
        UpdatePanel(null);
        ResteWrapParamLeft();
        ResteWrapParamRight();
    }

    /// <summary>
    /// One-shot reply to the save sent in OnClickCloseBtn; the panel closes only when
    /// EV_CAMPFIGHT_CHANGE_CITY fires.
    /// </summary>
    private void ResSaveBuzhen(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CHANGE_CITY", ResSaveBuzhen);
        ALDAREX.FaceCenter.CloseCampFightSeleteTeamFace();
    }

    /// <summary>
    /// One-shot reply to OnClickOkBtn: copies the CampFightTeamData array from ev.args into a list
    /// and opens the city info panel for curCity with it.
    /// </summary>
    private void ResLookCity(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_TEAM", ResLookCity);
        List<CampFightTeamData> teamList = new List<CampFightTeamData>();
        var teams = (CampFightTeamData[])ev.args;
        for (int i = 0; i < teams.Length; ++i)
        {
            teamList.Add(teams[i]);
        }
        ALDAREX.FaceCenter.OpenCampFightCityInfoFace(curCity, teamList);
    }

    /// <summary>
    /// 选中按钮
    /// </summary>
    private void OnClickSeletePlayerItemLeftBtn(GameObject go)
    {
        // A left item is an assigned player, so selecting it prepares a sign-out: curUnJoinId is
        // set, curJoinId is cleared, and the sign-out button is emphasised.
        curJoinId = 0u;
        curUnJoinId = joinItemDic[go].ID;
        SetSeletePlayerItemState(go);
        UpdatePanel(null);
        SetJoinAnSignOutBtnState(false);
    }

    private void OnClickSeletePlayerItemRightBtn(GameObject go)
    {
        // A right item is an unassigned player, so selecting it prepares a join and emphasises the
        // join button.
        curJoinId = unJoinItemDic[go].ID;
        curUnJoinId = 0u;
        SetSeletePlayerItemState(go);
        UpdatePanel(null);
        SetJoinAnSignOutBtnState(true);
    }

    private void OnClickCloseBtn(GameObject go)
    {
        // If joinList still matches campFightData (IsSetTeam is false), the panel closes at once
        // and nothing is sent.
        if (!IsSetTeam)
        {
            ALDAREX.FaceCenter.CloseCampFightSeleteTeamFace();
            return;
        }
        // Otherwise the listener is added before the request, and the joinList ids are sent in
        // their current order as the city lineup. ResSaveBuzhen closes the panel on the reply.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_CHANGE_CITY", ResSaveBuzhen);
        uint[] buZhenArr = new uint[joinList.Count];
        for (int i = 0; i < joinList.Count; ++i)
        {
            buZhenArr[i] = joinList[i].id;
        }
        MsgCampFight.Instance.ReqSaveBuShu((uint)curCity , buZhenArr);
    }

    private void OnClickOkBtn(GameObject go)
    {
        // The listener is added before the request so that ResLookCity handles the reply.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_CITY_TEAM", ResLookCity);
        MsgCampFight.Instance.ReqCityTeams((uint)curCity);
    }

    private void OnClickJoinBtn(GameObject go)
    {
        // The capacity check runs before the selection check, so a full city shows message 4039
        // even when nothing is selected. For example, with maxPersonNum 5 and five players joined,
        // no further join is possible.
        if (joinList.Count >= cityUnit.cfg.maxPersonNum)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4039));
            return;
        }
        if (curJoinId == 0u)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4045));
            return;
        }
        // After the move, the selection is cleared and both lists are re-sorted. 0.21 seconds
        // later the join button returns to normal scale and its effect is hidden, undoing
        // SetJoinAnSignOutBtnState.
        SetJoinCity(curJoinId);
        curJoinId = 0u;
        UpdatePanel(null);
        ResteWrapParamLeft();
        ResteWrapParamRight();
        BehaviourUtil.DelayCall(0.21f, () =>
        {
            view.Button_joinPar_go.transform.localScale = Vector3.one;
            view.Effect_join_go.SetActive(false);
        });
    }

    private void OnClickSignOutBtn(GameObject go)
    {
        if (curUnJoinId == 0u)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4045));
            return;
        }
        // Same flow as joining, in the other direction; sign-out has no capacity check.
        SetSignOutCity(curUnJoinId);
        curUnJoinId = 0u;
        UpdatePanel(null);
        ResteWrapParamLeft();
        ResteWrapParamRight();
        BehaviourUtil.DelayCall(0.21f, () =>
        {
            view.Button_signOutPar_go.transform.localScale = Vector3.one;
            view.Effect_signOut_go.SetActive(false);
        });
    }

    private void OnClickBuShuBtn(GameObject go)
    {
        // Auto-fill is refused when the city is already full; otherwise SetAutoJoin fills only up
        // to maxPersonNum.
        if (joinList.Count >= cityUnit.cfg.maxPersonNum)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4039));
            return;
        }
        SetAutoJoin();
        UpdatePanel(null);
        ResteWrapParamLeft();
        ResteWrapParamRight();
    }

    private void OnClickSortBtn(GameObject go)
    {
        // Switches between the two right-list orders and redraws only the right list.
        if (sortType == SortType.power)
        {
            sortType = SortType.office;
        }
        else
        {
            sortType = SortType.power;
        }
        ResteWrapParamRight();
    }

    /// <summary>
    /// 添加城池
    /// </summary>
    private void SetJoinCity(uint playerId)
    {
        // Moves the unassigned player with playerId into joinList and marks it as in curCity. The
        // loop stops at the first match, and an id that is not found changes nothing.
        for (int i = unJoinList.Count - 1; i >= 0; --i)
        {
            if (playerId == unJoinList[i].id)
            {
                joinList.Add(unJoinList[i]);
                unJoinList[i].SetCityState(curCity);
                unJoinList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 撤销城池
    /// </summary>
    private void SetSignOutCity(uint playerId)
    {
        // Moves the assigned player with playerId back to unJoinList. Its city state comes from
        // the player's unit in campFightData: if that unit is in curCity, the player becomes free
        // (NONE); otherwise it returns to that other city. For example, a player stored in another
        // city and added here locally shows that city again.
        for (int i = joinList.Count - 1; i >= 0; --i)
        {
            if (playerId == joinList[i].id)
            {
                unJoinList.Add(joinList[i]);
                var tmpState = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(playerId).byCityId;
                joinList[i].SetCityState(tmpState == curCity ? CITY_ID.NONE : tmpState);
                joinList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 自动补充
    /// </summary>
    private void SetAutoJoin()
    {
        // Only players with byCityId NONE can be auto-added. If there are none, message 4048 is
        // shown and nothing moves.
        bool isCanBuShu = false;
        for (int i = unJoinList.Count - 1; i >= 0; --i)
        {
            if (unJoinList[i].byCityId == CITY_ID.NONE)
            {
                isCanBuShu = true;
                break;
            }
        }
        if (!isCanBuShu)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4048));
            return;
        }
        // The city's sign state picks the order: GIVEUP uses SortByPower, IMPORT uses
        // SortByPowerSmall, and any other state keeps the current order of unJoinList.
        var isPowerFull = cityUnit.signState;
        switch (isPowerFull)
        {
            case CITY_SIGN_STATE.GIVEUP:
                unJoinList.Sort(CampFightData.SortByPower);
                break;
            case CITY_SIGN_STATE.IMPORT:
                unJoinList.Sort(CampFightData.SortByPowerSmall);
                break;
        }

        // Walks from the end of the sorted list, so the last entries are added first. Walking
        // backwards also keeps the remaining indices valid after RemoveAt. It stops once joinList
        // reaches maxPersonNum; for example, with max 5 and 3 joined, only the last two free
        // players are added.
        for (int i = unJoinList.Count - 1; i >= 0; --i)
        {
            if (joinList.Count >= cityUnit.cfg.maxPersonNum)
            {
                return;
            }
            if (unJoinList[i].byCityId == CITY_ID.NONE)
            {
                joinList.Add(unJoinList[i]);
                unJoinList[i].SetCityState(curCity);
                unJoinList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// True when the local player's id is among the joinList ids.
    /// </summary>
    private bool IsbyCurCity
    {
        get
        {
            for (int i = 0; i < joinList.Count; ++i)
            {
                if (ALDAREX.GameDataMgr.playerData.ID == joinList[i].id)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// True when joinList differs from campFightData's player list for the country and curCity:
    /// either the counts differ, or some joinList id is missing from that list. Order does not
    /// matter; for example, stored ids 1,2,3 against joinList 1,2,4 gives true, because 4 is not
    /// found.
    /// </summary>
    private bool IsSetTeam
    {
        get
        {
            //数量不一致
            bool isSetTeam = false;
            var curCityList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(ALDAREX.GameDataMgr.playerData.Country , curCity);
            if (joinList.Count != curCityList.Count)
            {
                isSetTeam = true;
            }
            else
            {
                for (int i = 0; i < joinList.Count; ++i)
                {
                    bool isEqual = false;
                    for (int j = 0; j < curCityList.Count; ++j)
                    {
                        isEqual |= (joinList[i].id == curCityList[j].id);
                    }
                    if (!isEqual)
                    {
                        isSetTeam = true;
                        break;
                    }
                }
            }
            return isSetTeam;
        }
    }

    /// <summary>
    /// Marks only the clicked item as selected; every other item in both dictionaries is
    /// unselected.
    /// </summary>
    private void SetSeletePlayerItemState(GameObject go)
    {
        var itemEnumLeft = joinItemDic.GetEnumerator();
        while (itemEnumLeft.MoveNext())
        {
            itemEnumLeft.Current.Value.SetItemSeleteState(itemEnumLeft.Current.Key == go);
        }
        var itemEnumRight = unJoinItemDic.GetEnumerator();
        while (itemEnumRight.MoveNext())
        {
            itemEnumRight.Current.Value.SetItemSeleteState(itemEnumRight.Current.Key == go);
        }
    }

    /// <summary>
    /// Scales the button for the pending action to 1.2 and shows its effect while resetting the
    /// other button. The delayed calls in the join and sign-out handlers reset the join or sign-out
    /// button again.
    /// </summary>
    private void SetJoinAnSignOutBtnState(bool isJoin)
    {
        view.Button_joinPar_go.transform.localScale     = isJoin ? Vector3.one * 1.2f : Vector3.one;
        view.Button_signOutPar_go.transform.localScale  = isJoin ? Vector3.one : Vector3.one * 1.2f;
        view.Effect_join_go.SetActive(isJoin);
        view.Effect_signOut_go.SetActive(!isJoin);
    }
}
