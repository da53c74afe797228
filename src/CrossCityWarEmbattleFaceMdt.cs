/*
 * Drives a formation screen for a cross-city war: a scrollable, country-filtered list of heroes on
 * one side and three teams of four slots on the other. Opening refreshes the shared war data,
 * snapshots the current fightings and subscribes to a refresh event. While a hero icon or a whole
 * team is being dragged, ZUpdate runs every frame: it moves the dragged visual under the clamped
 * pointer and swaps positions in the shared data as the pointer enters another slot or team.
 * Closing is allowed only once every hero is placed, and a change against the snapshot sends an
 * adjust request for the city.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;

public class CrossCityWarEmbattleFaceMdt : MediatorBase<CrossCityWarEmbattleFaceView>, IZUpdate
{
    /// <summary>
    /// Pool of the eight list cells created in OnInit, keyed by their GameObject so the wrap
    /// callback can find the item for a recycled cell.
    /// </summary>
    private Dictionary<GameObject, EmbattleHeroItem> embattleHeroItemDic;//英雄
    /// <summary>
    /// Twelve slots in team order: indices 0-3 are team 1, 4-7 team 2 and 8-11 team 3, with
    /// location always index + 1.
    /// </summary>
    private EmbattleHeroHaveGoItem[] heroItems;//上阵的
    private CrossCityWarData data;
    private AISHeroInfo[] ourHerolist01;
    private AISHeroInfo[] ourHerolist02;
    private AISHeroInfo[] ourHerolist03;
    private List<HeroUnit> heroUnitList;
    private UIScrollView heroListSv;
    private HERO_COUNTRY curCountry;
    private Vector3 mousePos = Vector3.zero;
    private Camera mCamera;
    private EmbattleGroupItem curGroupItem;
    /// <summary>
    /// Index of the team whose place the dragged team took in its last preview swap, or -1 when
    /// there is nothing to swap back.
    /// </summary>
    private int beforeGroupItemIndex = 0;
    private EmbattleGroupItem[] grouoItems;
    /// <summary>
    /// Snapshot of our fightings taken in OnOpen, compared entry by entry in CanClosePanle.
    /// </summary>
    private Fighting[] beforFightings;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossCityWarEmbattleFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    /// <summary>
    /// Besides answering whether the panel may close, this getter shows a warning when heroes are
    /// unplaced and can send an adjust request, so reading it has side effects.
    /// </summary>
    public override bool CanClosePanle
    {
        get
        {
            bool allPlaced = data.ourPlayerData.IsAllLocationHero();
            var isChanged = false;
            if (!allPlaced)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.POP_LEVEL, 0, JSUtil.FormatUIString(40992));
                return allPlaced;
            }
            // 判断战队是否有变更
            if (data.curCityUnit.isSelfCity)
            {
                Fighting[] fightings = data.ourPlayerData.GetAllFightings();
                // Assumes the current fightings come back in the same order and count as the
                // snapshot, since entries are paired by index.
                for (int i = 0; i < fightings.Length; i++)
                {
                    if (fightings[i].heroID != beforFightings[i].heroID ||
                        fightings[i].location != beforFightings[i].location)
                    {
                        isChanged = true;
                    }
                }
            }

            if (isChanged)
            {
                // Sent once no matter how many entries differ, and only for the player's own city.
                MsgCrossCityWar.Instance.ReqCrossCityWarAdjust(data.curCityUnit.cityID);
            }

            return allPlaced;
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_UPDATEEMBATTLE", UpdateFace);
    }

    public override void OnOpen()
    {
        // Data is refreshed before the snapshot and the slot display so both reflect the server
        // state for this city.
        data.UpdateOurPlayer(data.curCityUnit.cityID);
        data.UpdateEnemyPlayer(data.curCityUnit.cityID);
        view.HeroList_pn.depth = view.depth + 1;
        beforFightings = data.ourPlayerData.GetAllFightingsClone();
        UpdateHeroGoItem();
        // Passing null resets the filter to all countries and scrolls the list back to the top on
        // every open.
        OnQuanbuToggle(null);
        CEvent.ZEventCenter.AddEventListener("EV_CROSSCITYWAR_UPDATEEMBATTLE", UpdateFace);

        // Check_go is shown only for the player's own city, matching the drag handlers, which also
        // ignore input elsewhere.
        view.Check_go.SetActive(data.curCityUnit.isSelfCity);
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        heroListSv = null;
        ItemBase.ClearItemBase(embattleHeroItemDic);
        for (int i = 0; i < heroItems.Length; i++)
        {
            heroItems[i].OnDestroy();
        }
        heroItems = null;
        data = null;
        ourHerolist01 = null;
        ourHerolist02 = null;
        ourHerolist03 = null;
        heroUnitList.Clear();
        heroListSv = null;
        mCamera = null;
        for (int i = 0; i < grouoItems.Length; i++)
        {
            grouoItems[i].OnDestroy();
        }
        grouoItems = null;
        curGroupItem = null;
        beforFightings = null;
    }

    public override void OnInit()
    {
        mCamera = UICamera.currentCamera;
        data = ALDAREX.GameDataMgr.crossCityWarData;
        heroListSv = view.HeroList_pn.GetComponent<UIScrollView>();
        embattleHeroItemDic = new Dictionary<GameObject, EmbattleHeroItem>();
        AssetGOList assetGOList = view.mTransform.GetComponent<AssetGOList>();
        ItemBase.ClearItemBase(embattleHeroItemDic);
        GameObject part1 = assetGOList.goList[0];
        // Only eight cells are built; the wrap content recycles them as the list scrolls through
        // any number of heroes.
        for (int i = 0; i < 8; i++)
        {
            GameObject gameObject = NGUITools.AddChild(view.HeroList_warp.gameObject, part1);
            EmbattleHeroItem heroItem = new EmbattleHeroItem();
            heroItem.OnAwake(gameObject);

            Action<GameObject>
                deth =
                    delegate(GameObject icon)
                    {
                        SetNullLocation(icon);
                    };

            // The delegate is placed in front of any existing click handler, so SetNullLocation
            // records the first free slot before the item's own click logic runs.
            UIEventListener.Get(heroItem.HeroIcon).onClick = deth + UIEventListener.Get(heroItem.HeroIcon).onClick;
            embattleHeroItemDic.Add(gameObject, heroItem);
        }
        view.HeroList_warp.onInitializeItem = RefreshHeroItem;
        // maxIndex is 0 and UpdateHeroItem sets a negative minIndex, so real indices run from 0
        // downward; RefreshHeroItem takes their absolute value.
        view.HeroList_warp.maxIndex = 0;
        view.HeroList_warp.LieShu = 1;
        view.HeroList_warp.enabled = true;
        view.HeroList_warp.cullContent = false;
        // The array is sized by the grid's child count, but only the first three entries are wired
        // to team objects below.
        grouoItems = new EmbattleGroupItem[view.HeroGroup_grd.transform.childCount];
        for (int i = 0; i < grouoItems.Length; i++)
        {
            grouoItems[i] = new EmbattleGroupItem();
            grouoItems[i].index = i;
        }
        grouoItems[0].OnAwake(view.HeroGroupAll01_go);
        grouoItems[1].OnAwake(view.HeroGroupAll02_go);
        grouoItems[2].OnAwake(view.HeroGroupAll03_go);
        heroItems = new EmbattleHeroHaveGoItem[12];
        // Each team is expected to have at most four slot children; a fifth child in team 1 would
        // be overwritten by team 2's loop.
        for (int i = 0; i < view.HeroGroup01_go.transform.childCount; i++)
        {
            heroItems[i] = new EmbattleHeroHaveGoItem();
            heroItems[i].location = i + 1;
            heroItems[i].OnAwake(view.HeroGroup01_go.transform.GetChild(i).gameObject);
            heroItems[i].SetIndex(i);
            grouoItems[0].heroItems[i] = heroItems[i];
        }
        for (int i = 0; i < view.HeroGroup02_go.transform.childCount; i++)
        {
            heroItems[i + 4] = new EmbattleHeroHaveGoItem();
            heroItems[i + 4].location = i + 1 + 4;
            heroItems[i + 4].OnAwake(view.HeroGroup02_go.transform.GetChild(i).gameObject);
            heroItems[i + 4].SetIndex(i + 4);
            grouoItems[1].heroItems[i] = heroItems[i + 4];
        }
        for (int i = 0; i < view.HeroGroup03_go.transform.childCount; i++)
        {
            heroItems[i + 8] = new EmbattleHeroHaveGoItem();
            heroItems[i + 8].location = i + 1 + 8;
            heroItems[i + 8].OnAwake(view.HeroGroup03_go.transform.GetChild(i).gameObject);
            heroItems[i + 8].SetIndex(i + 8);
            grouoItems[2].heroItems[i] = heroItems[i + 8];
        }

        UIEventListener.Get(view.Toggle_quanbu_tog.gameObject).onClick = OnQuanbuToggle;

        UIEventListener.Get(view.Toggle_wei_tog.gameObject).onClick = OnWeiToggle;


        UIEventListener.Get(view.Toggle_shu_tog.gameObject).onClick = OnShuToggle;

        UIEventListener.Get(view.Toggle_wu_tog.gameObject).onClick = OnWuToggle;

        UIEventListener.Get(view.Toggle_qunxiong_tog.gameObject).onClick = OnQunxiongToggle;

        UIEventListener.Get(view.HeroGroupDraw01_go).onPress = OnAllGroupTween01;

        UIEventListener.Get(view.HeroGroupDraw02_go).onPress = OnAllGroupTween02;

        UIEventListener.Get(view.HeroGroupDraw03_go).onPress = OnAllGroupTween03;
    }

    private void OnAllGroupTween01(GameObject go, bool state)
    {
        if (!data.curCityUnit.isSelfCity)
        {
            return;
        }
        SetGroupTween(grouoItems[0], state);
    }

    private void OnAllGroupTween02(GameObject go, bool state)
    {
        if (!data.curCityUnit.isSelfCity)
        {
            return;
        }
        SetGroupTween(grouoItems[1], state);
    }

    private void OnAllGroupTween03(GameObject go, bool state)
    {
        if (!data.curCityUnit.isSelfCity)
        {
            return;
        }
        SetGroupTween(grouoItems[2], state);
    }

    /// <summary>
    /// Pressing a team handle starts a team drag only if none is active; releasing snaps the
    /// dragged team back and ends the drag. Either way the pending swap-back index is cleared.
    /// </summary>
    private void SetGroupTween(EmbattleGroupItem targetItem, bool state)
    {
        if (state)
        {
            if (curGroupItem == null)
            {
                data.isTeamDraging = true;
                curGroupItem = targetItem;
                curGroupItem.SetDepth(100);
            }
        }
        else
        {
            if (curGroupItem != null)
            {
                curGroupItem.ResetPosition();
                curGroupItem = null;
                data.isTeamDraging = false;
            }
        }

        beforeGroupItemIndex = -1;
    }

    /// <summary>
    /// Walks the slots in the priority order given by data.firstLocation (1-based locations) and
    /// stores the first slot whose isCanUp is set as (team, position). For example location 6 gives
    /// ((6-1)/4+1, (6-1)%4+1) = (2, 2). If no slot qualifies, nullLocation stays zero.
    /// </summary>
    private void SetNullLocation(GameObject go)
    {
        data.nullLocation = Vector2.zero;
        for (int i = 0, n = heroItems.Length; i < n; i++)
        {
            int index = data.firstLocation[i] - 1;
            if (heroItems[index].isCanUp)
            {
                data.nullLocation = new Vector2((heroItems[index].location - 1)/4 + 1,
                    (heroItems[index].location - 1)%4 + 1);
                return;
            }
        }
    }

    /// <summary>
    /// The four country toggles below follow the same pattern: set the toggle, store the filter and
    /// rebuild the list with the scroll position reset.
    /// </summary>
    private void OnQuanbuToggle(GameObject go)
    {
        view.Toggle_quanbu_tog.value = true;
        curCountry = HERO_COUNTRY.ALL;
        UpdateHeroItem(true);
    }

    private void OnWeiToggle(GameObject go)
    {
        view.Toggle_wei_tog.value = true;
        curCountry = HERO_COUNTRY.WEI;
        UpdateHeroItem(true);
    }

    private void OnShuToggle(GameObject go)
    {
        view.Toggle_shu_tog.value = true;
        curCountry = HERO_COUNTRY.SHU;
        UpdateHeroItem(true);
    }

    private void OnWuToggle(GameObject go)
    {
        view.Toggle_wu_tog.value = true;
        curCountry = HERO_COUNTRY.WU;
        UpdateHeroItem(true);
    }

    private void OnQunxiongToggle(GameObject go)
    {
        view.Toggle_qunxiong_tog.value = true;
        curCountry = HERO_COUNTRY.QUNXIONG;
        UpdateHeroItem(true);
    }

    /// <summary>
    /// Called by the wrap content for each visible cell; cells past the end of the sorted list are
    /// hidden rather than filled.
    /// </summary>
    private void RefreshHeroItem(GameObject go, int wrapIndex, int realIndex)
    {
        EmbattleHeroItem item = embattleHeroItemDic[go];
        // 动态区域滚动的时候会出现负值
        int i = Mathf.Abs(realIndex);
        if (i >= heroUnitList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdateItem(heroUnitList[i]);
    }

    /// <summary>
    /// Event refresh redraws the slots and the list but keeps the current scroll position.
    /// </summary>
    private void UpdateFace(CEvent.ZEvent e)
    {
        UpdateHeroGoItem();
        UpdateHeroItem(false);
    }

    /// <summary>
    /// Each team array is read for indices 0-3, so GetAISHeroInfoArrByTeam must return at least
    /// four entries; a null entry is an empty slot and adds nothing to the team's power total.
    /// </summary>
    private void UpdateHeroGoItem()
    {
        int team1Power = 0;
        int team2Power = 0;
        int team3Power = 0;
        ourHerolist01 = data.ourPlayerData.GetAISHeroInfoArrByTeam(0);
        ourHerolist02 = data.ourPlayerData.GetAISHeroInfoArrByTeam(1);
        ourHerolist03 = data.ourPlayerData.GetAISHeroInfoArrByTeam(2);
        for (int i = 0; i < heroItems.Length; i++)
        {
            if (i < 4)
            {
                heroItems[i].UpdateItem(ourHerolist01[i]);
                if (ourHerolist01[i] != null)
                {
                    team1Power += ourHerolist01[i].fighting.power;
                }
            }
            else if (i < 8)
            {
                heroItems[i].UpdateItem(ourHerolist02[i - 4]);
                if (ourHerolist02[i - 4] != null)
                {
                    team2Power += ourHerolist02[i - 4].fighting.power;
                }
            }
            else
            {
                heroItems[i].UpdateItem(ourHerolist03[i - 8]);
                if (ourHerolist03[i - 8] != null)
                {
                    team3Power += ourHerolist03[i - 8].fighting.power;
                }
            }
        }
        view.HeroGroup01Power_txt.text = team1Power.ToString();
        view.HeroGroup02Power_txt.text = team2Power.ToString();
        view.HeroGroup03Power_txt.text = team3Power.ToString();
    }

    public void UpdateHeroItem(bool isResetPosition)
    {
        heroUnitList = data.GetEmbattleHeroList(data.curCityUnit.cityID, curCountry);
        // With 10 heroes minIndex becomes -9, so real indices 0 to -9 map to list entries 0 to 9.
        view.HeroList_warp.minIndex = -heroUnitList.Count + 1;
        // The comparer swaps its arguments, so the list is ordered by power from highest to
        // lowest.
        heroUnitList.Sort(HeroSort);
        view.HeroList_warp.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            heroListSv.ResetPosition();
        }
    }

    private int HeroSort(HeroUnit a, HeroUnit b)
    {
        return JSUtil.CompareTo(b.power, a.power);
    }

    /// <summary>
    /// Swaps the dragged hero's position with the target slot in the shared data, snaps the old
    /// slot's icon back, and makes the target slot the one being dragged, placing its icon under
    /// the pointer so the drag continues seamlessly.
    /// </summary>
    private void SetCurHeroItem(EmbattleHeroHaveGoItem targetItem)
    {
        data.ChangeLocation(data.curEmbattleHeroItem.heroPosInfo, targetItem.heroPosInfo);
        data.curEmbattleHeroItem.ResetPosition();
        data.curEmbattleHeroItem = targetItem;
        UpdateHeroGoItem();
        data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0);
        data.curEmbattleHeroItem.SetDepth(100);
    }

    /// <summary>
    /// Swaps the two teams slot by slot; only x follows the pointer, and y stays at the team's own
    /// row.
    /// </summary>
    private void SetCurGroupItem(EmbattleGroupItem targetItem)
    {
        for (int i = 0; i < targetItem.heroItems.Length; i++)
        {
            data.ChangeLocation(curGroupItem.heroItems[i].heroPosInfo, targetItem.heroItems[i].heroPosInfo);
        }
        curGroupItem.ResetPosition();
        curGroupItem = targetItem;
        UpdateHeroGoItem();
        curGroupItem.itemTr.position = new Vector3(mousePos.x, curGroupItem.mTransform.position.y, 0);
        curGroupItem.SetDepth(100);
    }

    /// <summary>
    /// Clamps a world position into the rectangle spanned by the two drag limit markers,
    /// independently on each axis.
    /// </summary>
    private Vector3 ResetPos(Vector3 pos)
    {
        if (pos.x < view.DrapLimitDownLeft_go.transform.position.x)
        {
            pos.x = view.DrapLimitDownLeft_go.transform.position.x;
        }
        if (pos.y < view.DrapLimitDownLeft_go.transform.position.y)
        {
            pos.y = view.DrapLimitDownLeft_go.transform.position.y;
        }
        if (pos.x > view.DrapLimitTopRight_go.transform.position.x)
        {
            pos.x = view.DrapLimitTopRight_go.transform.position.x;
        }
        if (pos.y > view.DrapLimitTopRight_go.transform.position.y)
        {
            pos.y = view.DrapLimitTopRight_go.transform.position.y;
        }
        return pos;
    }

    public void ZUpdate()
    {
        // At most one swap happens per frame, because each swap returns immediately.
        if (data.isIconDraging)
        {
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0);
            // After a preview swap, leaving the current slot undoes it by swapping back into the
            // slot recorded in beforeHeroItemIndex, so passing over a slot does not leave heroes
            // exchanged.
            if (data.beforeHeroItemIndex >= 0 &&
                !data.curEmbattleHeroItem.WithinTheItem(mousePos))
            {
                SetCurHeroItem(heroItems[data.beforeHeroItemIndex]);

                data.beforeHeroItemIndex = -1;
                return;
            }
            for (int i = 0; i < heroItems.Length; i++)
            {
                // Empty slots and the dragged hero's own slot are never swap targets; only a slot
                // holding a different hero is.
                if (heroItems[i].heroInfo != null)
                {
                    if (heroItems[i].heroInfo.heroId != data.curEmbattleHeroItem.heroInfo.heroId)
                    {
                        if (heroItems[i].WithinTheItem(mousePos))
                        {
                            data.beforeHeroItemIndex = data.curEmbattleHeroItem.index;
                            SetCurHeroItem(heroItems[i]);
                            return;
                        }
                    }
                }
            }
        }
        else if (data.isTeamDraging)
        {
            // The team drag mirrors the hero drag above, using beforeGroupItemIndex and comparing
            // team indices instead of hero ids.
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            curGroupItem.itemTr.position = new Vector3(mousePos.x, curGroupItem.mTransform.position.y, 0);
            if (beforeGroupItemIndex >= 0 && !curGroupItem.WithinTheItem(mousePos))
            {
                SetCurGroupItem(grouoItems[beforeGroupItemIndex]);
                beforeGroupItemIndex = -1;
                return;
            }
            for (int i = 0; i < grouoItems.Length; i++)
            {
                if (grouoItems[i].index != curGroupItem.index)
                {
                    if (grouoItems[i].WithinTheItem(mousePos))
                    {
                        beforeGroupItemIndex = curGroupItem.index;
                        SetCurGroupItem(grouoItems[i]);
                        return;
                    }
                }
            }
        }
    }
}
