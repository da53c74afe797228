/*
 * Drives a lineup screen with ten hero slots (five per team, built from two child groups), a
 * scrolling list of the player's heroes and a sign-up button. OnOpen refreshes everything from the
 * shared data object, then registers for per-frame updates and the update event; OnClose removes
 * both. The dragged slot, the drag flag and the previous slot index live in that shared data and
 * are written by the slot items on press and release. While a drag is flagged, ZUpdate moves the
 * dragged icon to the clamped pointer each frame, swaps it with any occupied slot the pointer
 * enters, and swaps back when the pointer leaves.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class CrossArena5V5EmbattleFaceMdt : MediatorBase<CrossArena5V5EmbattleFaceView>, IZUpdate
{
    CrossArena5V5Data data;

    /// <summary>
    /// Slots 0 to 4 are the first team and 5 to 9 the second; UpdateGroup and OnInit both rely on
    /// this offset of 5.
    /// </summary>
    public CrossArena5V5HeroItem[] groupItem;

    /// <summary>
    /// Maps each of the 12 pooled list rows to its wrapper, so RefreshHeroItem can find the wrapper
    /// for whichever row the wrap content recycles.
    /// </summary>
    Dictionary<GameObject, CrossArena5V5EmbattleHeroItem> embattleHeroItemDic;

    /// <summary>
    /// Replaced on every UpdateFace and sorted there, so RefreshHeroItem reads heroes in display
    /// order.
    /// </summary>
    List<HeroUnit> heroUnitList;
    UIScrollView heroListSv;

    Camera mCamera;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossArena5V5EmbattleFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Removes the same handler OnOpen added, so a closed panel stops reacting to data changes.
        ZEventCenter.RemoveEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
    }

    public override void OnOpen()
    {
        // Puts the hero list panel one depth above this panel so the list draws over it.
        view.HeroList_pn.depth = (int)view.depth+1;
        // A null event tells UpdateFace to reset the list's scroll position, which event-driven
        // refreshes do not do.
        UpdateFace(null);
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        heroListSv = null;
        mCamera = null;
        for (int i = 0; i < groupItem.Length; i++)
        {
            groupItem[i].OnDestroy();
        }
        groupItem = null;
        ItemBase.ClearItemBase(embattleHeroItemDic);
        heroUnitList.Clear();
    }

    /// <summary>
    /// Last clamped pointer position in world space, written by ZUpdate and reused by
    /// SetCurHeroItem to place the newly dragged icon.
    /// </summary>
    Vector3 mousePos = Vector3.zero;
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
        float Width = view.BG_go.GetComponent<UIWidget>().width - 20;
        // Keeps the clip region's x, y and z and sets its fourth component to the background width
        // minus 20.
        view.HeroList_pn.baseClipRegion = new Vector4(view.HeroList_pn.baseClipRegion.x, view.HeroList_pn.baseClipRegion.y, view.HeroList_pn.baseClipRegion.z, Width);
        mCamera = UICamera.currentCamera;
        heroListSv = view.HeroList_pn.GetComponent<UIScrollView>();

        data = ALDAREX.GameDataMgr.crossArena5V5Data;

        // The second group is written from index 5, so the ten entries fit when each group has
        // five children.
        groupItem = new CrossArena5V5HeroItem[10];
        for (int i = 0; i < view.OneGroup_go.transform.childCount; i++)
        {
            CrossArena5V5HeroItem cacm = new CrossArena5V5HeroItem();
            cacm.OnAwake(view.OneGroup_go.transform.GetChild(i).gameObject);
            cacm.index = i;
            cacm.drawType = 0;
            // Added after OnAwake assigned the slot's own click handler, so a click runs the
            // slot's removal first and then refreshes this view.
            UIEventListener.Get(cacm.HeroIconGo).onClick += OnHeroIconClick;

            groupItem[i] = cacm;
        }
        for (int i = 0; i < view.TwoGroup_go.transform.childCount; i++)
        {
            CrossArena5V5HeroItem cacm = new CrossArena5V5HeroItem();
            cacm.OnAwake(view.TwoGroup_go.transform.GetChild(i).gameObject);
            cacm.index = i + 5;
            cacm.drawType = 0;
            UIEventListener.Get(cacm.HeroIconGo).onClick += OnHeroIconClick;

            groupItem[i + 5] = cacm;
        }

        embattleHeroItemDic = new Dictionary<GameObject, CrossArena5V5EmbattleHeroItem>();

        GameObject prefab = view.mTransform.GetComponent<AssetGOList>().goList[0];
        // Only 12 row objects exist; the wrap content reuses them as the list scrolls.
        for (int i = 0; i < 12; i++)
        {

            GameObject item = NGUITools.AddChild(view.HeroList_warp.gameObject, prefab);

            CrossArena5V5EmbattleHeroItem ghi = new CrossArena5V5EmbattleHeroItem();
            ghi.OnAwake(item);
            UIEventListener.Get(ghi.HeroIcon).onClick += OnHeroIconClick;
            embattleHeroItemDic.Add(item, ghi);
        }
        view.HeroList_warp.onInitializeItem = RefreshHeroItem;
        // With maxIndex 0 and the negative minIndex set in UpdateFace, real indices run 0, -1, -2
        // and so on, which RefreshHeroItem maps to list positions with Mathf.Abs.
        view.HeroList_warp.maxIndex = 0;
        view.HeroList_warp.LieShu = 1;
        view.HeroList_warp.enabled = true;
        view.HeroList_warp.cullContent = false;

        UIEventListener.Get(view.GroupSign_go).onClick = OnGroupSignClick;

    }

    void OnGroupSignClick(GameObject go)
    {
        // Once either team has a group ID the button withdraws instead, matching the label
        // UpdateGroup chooses.
        if (data.team1GroupID > 0 || data.team2GroupID > 0)
        {
            MsgCrossArena5V5.Instance.ReqCloseSign();
            return;
        }

        // A team with an empty first slot must be empty throughout; a hero in a later slot then
        // shows error text and stops the request.
        if (data.oneHeroGroup[0].heroID == 0)
        {
            for (int i = 0; i < data.oneHeroGroup.Length; i++)
            {
                if (data.oneHeroGroup[i].heroID != 0)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(43100));
                    return;
                }
            }
        }
        if (data.twoHeroGroup[0].heroID == 0)
        {
            for (int i = 0; i < data.twoHeroGroup.Length; i++)
            {
                if (data.twoHeroGroup[i].heroID != 0)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(43100));
                    return;
                }
            }
        }

        // Filled teams send IDs 1 and 2 and empty teams 0; for example, only the second team
        // filled sends (0, 2).
        uint groupId1 = (uint)(data.oneHeroGroup[0].heroID == 0 ? 0 : 1);

        uint groupId2 = (uint)(data.twoHeroGroup[0].heroID == 0 ? 0 : 2);

        MsgCrossArena5V5.Instance.ReqSign(groupId1, data.oneHeroGroup, groupId2, data.twoHeroGroup);
    }

    public void OnHeroIconClick(GameObject go)
    {
        UpdateGroup();
        UpdateHeroItem(false);
    }

    public void UpdateFace(ZEvent ev)
    {
        UpdateGroup();

        heroUnitList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.NONE, false, false);
        // For 20 heroes minIndex becomes -19, so indices -19 to 0 map to list entries 19 to 0.
        view.HeroList_warp.minIndex = -heroUnitList.Count + 1;
        heroUnitList.Sort(HeroSort);

        // Only the null call from OnOpen resets the scroll position; updates arriving as events
        // keep it.
        bool isResetPosition = ev == null;
        UpdateHeroItem(isResetPosition);
    }

    public void UpdateHeroItem(bool isResetPosition)
    {

        view.HeroList_warp.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            heroListSv.ResetPosition();
        }
    }

    int HeroSort(HeroUnit a, HeroUnit b)
    {
        // Descending order: heroes the data reports as fighting come first, then higher power; an
        // unplaced hero with 5000 power follows a placed one with 3000.
        int aMark = ((data.IsFighting((int)a.id)) ? 1 : 0);
        int bMark = ((data.IsFighting((int)b.id)) ? 1 : 0);
        int value = JSUtil.CompareTo(bMark, aMark);
        if (value == 0)
        {
            value = JSUtil.CompareTo(b.power, a.power);
        }
        return value;
    }

    public void UpdateGroup()
    {
        int oneGroupPower = 0;
        int twoGroupPower = 0;
        // Also sums each team's power for the labels; an empty slot's power is simply added in.
        for (int i = 0; i < data.oneHeroGroup.Length; i++)
        {
            groupItem[i].UpdateItem(data.oneHeroGroup[i]);
            oneGroupPower += data.oneHeroGroup[i].power;
        }
        for (int i = 0; i < data.twoHeroGroup.Length; i++)
        {
            groupItem[i + 5].UpdateItem(data.twoHeroGroup[i]);
            twoGroupPower += data.twoHeroGroup[i].power;
        }
        view.OneGroupPower_txt.text = oneGroupPower.ToString();
        view.TwoGroupPower_txt.text = twoGroupPower.ToString();

        // The sign-up text shows while neither team has a group ID, and the other text once either
        // has one.
        if (data.team1GroupID == 0 && data.team2GroupID == 0)
        {
            view.GroupSign_txt.text = JSUtil.FormatUIString(43097);
        }
        else
        {
            view.GroupSign_txt.text = JSUtil.FormatUIString(43111);
        }
    }

    void RefreshHeroItem(GameObject go, int wrapIndex, int realIndex)
    {
        CrossArena5V5EmbattleHeroItem heroItem = embattleHeroItemDic[go];

        // Real indices are zero or negative here, so the absolute value is the position in
        // heroUnitList.
        int index = Mathf.Abs(realIndex);
        // Rows past the hero count are hidden rather than removed, so a later refresh with more
        // heroes can reuse them.
        if (index >= heroUnitList.Count)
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
            heroItem.UpdateItem(heroUnitList[index]);
        }

    }

    /// <summary>
    /// Clamps each coordinate separately into the rectangle between the two limit objects; a point
    /// left of and above the area gets the left x and the top y.
    /// </summary>
    Vector3 ResetPos(Vector3 pos)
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

    /// <summary>
    /// Swaps the placements of the dragged slot and the target in the data, then snaps the old icon
    /// back and makes the target the dragged slot. UpdateGroup resets every slot's icon, so the new
    /// icon must be moved to the pointer and raised only after it.
    /// </summary>
    void SetCurHeroItem(CrossArena5V5HeroItem targetItem)
    {
        data.ChangeLocation(data.curEmbattleHeroItem.fighting, targetItem.fighting);
        data.curEmbattleHeroItem.ResetPosition();
        data.curEmbattleHeroItem = targetItem;
        UpdateGroup();

        data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0);
        data.curEmbattleHeroItem.SetDepth(100);
    }

    public void ZUpdate()
    {
        if (data.isIconDraging)
        {
            // Uses the camera captured in OnInit, then clamps the result to the drag area.
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);

            data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0f);
            // After a swap beforeHeroItemIndex holds the slot the drag came from; leaving the
            // current slot swaps back there and clears it, so hovering swaps only for as long as
            // the pointer stays.
            if (data.beforeHeroItemIndex >= 0 && !data.curEmbattleHeroItem.WithinTheItem(mousePos))
            {
                SetCurHeroItem(groupItem[data.beforeHeroItemIndex]);
                data.beforeHeroItemIndex = -1;
            }
            else
            {
                for (int i = 0; i < groupItem.Length; i++)
                {
                    // Targets are slots with a different hero whose icon box holds the pointer;
                    // WithinTheItem already rejects empty and signed-up slots. Returning on the
                    // first match limits each frame to one swap.
                    if (groupItem[i].fighting != null && groupItem[i].fighting.heroID != data.curEmbattleHeroItem.fighting.heroID && groupItem[i].WithinTheItem(mousePos))
                    {
                        data.beforeHeroItemIndex = data.curEmbattleHeroItem.index;
                        SetCurHeroItem(groupItem[i]);
                        return;
                    }
                }
            }

        }
    }
}
