/*
 * Drives a selection panel that shows one of four scrolling grids, picked by the static FaceType:
 * equipment to put on, treasures fed to the selected equipment, hallows, or loyalty souls. OnInit
 * wires the buttons and loads one prefab per grid asynchronously. Each grid gets ten pooled cells,
 * each wrapped in an item object stored in a dictionary keyed by that cell, and then the wrap is
 * enabled with its refresh callback. OnOpen and UpdatePanel show the active grid and reset it; the
 * wrap then calls the Refresh methods, which turn a row and cell into an index into a game-data
 * list. The hide-worn toggles rebuild a list and resize the wrap, and closing in treasure mode
 * refreshes the strengthen panel.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using Ixlarel.Asset;

/// <summary>
/// 装备选择界面--选择可以放在装备栏上的装备界面
/// </summary>
public class EquipSeleteFaceMdt : UI.MediatorBase<EquipSeleteFaceView>
{
    /// <summary>
    /// Static, so every instance shares it; OnOpen, UpdatePanel and OnClose read it, and any value
    /// other than equip, hallows or loyalty takes the treasure branch.
    /// </summary>
    public static EquipSeleteFaceMdt.OpenType FaceType = OpenType.equip;

    public List<GameObject> equipList = new List<GameObject>();

    public List<GameObject> treasureList = new List<GameObject>();

    public List<GameObject> hallowsList = new List<GameObject>();

    public List<GameObject> loyaltyList = new List<GameObject>();

    /// <summary>
    /// Keyed by the pooled cell the wrap passes to its callback; the Refresh methods index these
    /// directly, so a cell missing from its dictionary would throw KeyNotFoundException.
    /// </summary>
    private Dictionary<GameObject, UI.ItemBase> equipItemDic = new Dictionary<GameObject, UI.ItemBase>();

    private Dictionary<GameObject, UI.ItemBase> treasureItemDic = new Dictionary<GameObject, UI.ItemBase>();

    private Dictionary<GameObject, UI.ItemBase> hallowsItemDic = new Dictionary<GameObject, UI.ItemBase>();

    private Dictionary<GameObject, UI.ItemBase> loyaltyItemDic = new Dictionary<GameObject, UI.ItemBase>();

    private List<EquipUnit> list = new List<EquipUnit>();

    /// <summary>
    /// Unlike the other two flags, OnClose does not reset this one, so the equipment hide choice
    /// carries over to the next OnOpen.
    /// </summary>
    private bool isHidWearEquip = false;
    private bool isHideWearHallows = false;
    private bool isHideWearLoyaltySoul = false;

    #region 生命周期

    /// <summary>
    /// Overwritten on every RefreshEuip call, so it only holds the index of the last cell
    /// refreshed.
    /// </summary>
    int equipIndex = 0;
    float time = 0;
    /// <summary>
    /// Each value has a matching Obj_*_go root in the view; exactly one is made active per branch
    /// below.
    /// </summary>
    public enum OpenType
    {
        equip = 1,
        treasure = 2,
        hallows = 3,
        loyalty = 4
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.EquipSeleteFace); }
    }

    public override int needPanelNum
    {
        get { return 6; }
    }


    /// <summary>
    /// Sets the draw order first: the four list panels sit one above this panel, and the background
    /// and loyalty tip sit two above, so they draw over the lists.
    /// </summary>
    public override void OnOpen()
    {
        UIPanel selfPanel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_equip_pn.depth = selfPanel.depth + 1;
        view.Panel_bj_pn.depth = selfPanel.depth + 2;
        view.Panel_treasure_pn.depth = selfPanel.depth + 1;
        view.Panel_hallows_pn.depth = selfPanel.depth + 1;
        view.Panel_loyalty_pn.depth = selfPanel.depth + 1;
        view.Panel_LoyaltySoulTip_pn.depth = selfPanel.depth + 2;
        if (FaceType == OpenType.equip)
        {
            view.Obj_equip_go.SetActive(true);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(false);
            // The wrap's maxIndex is 0, so rows run from 0 down to minIndex; for example 7 items
            // give ceil(3.5) = 4 rows and minIndex = -3.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipPutList(isHidWearEquip).Count * 0.5f) - 1);
            view.Equipwrap.ResetAllItem(false);
            view.Equip_sv.ResetPosition();
        }
        else if(FaceType == OpenType.hallows)
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(true);
            view.Obj_loyalty_go.SetActive(false);
            // The sort rebuilds hallowsSelectList, so it must run before the count is read and
            // before ResetAllItem makes RefreshHallows read the list. Passing true matches an
            // unchecked hide box, which holds because OnClose clears isHideWearHallows.
            ALDAREX.GameDataMgr.hallowsData.HallowsSelectSort(ALDAREX.GameDataMgr.hallowsData.currentSelectHallowsType, true);
            view.Hallowswarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.hallowsSelectList.Count * 0.5f) - 1);
            view.Hallowswarp.ResetAllItem(false);
            view.Hallows_sv.ResetPosition();
        }
        else if(FaceType == OpenType.loyalty)
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(true);
            // Sorts for the currently selected hero; true matches the unchecked box for the same
            // reason as the hallows sort.
            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSelectSort(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, true);
            view.Loyaltywarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count * 0.5f) - 1);
            view.Loyaltywarp.ResetAllItem(false);
            view.Loyalty_sv.ResetPosition();
            // The tip with the explore and shop buttons is shown only when there is no loyalty
            // soul to list.
            view.Panel_LoyaltySoulTip_pn.gameObject.SetActive(ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count <= 0);
        }
        else
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(true);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(false);
            // The treasure list is the eatable list for CurSeleteEquipId, the same call
            // RefreshTreasure repeats per cell.
            view.Treasurewrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEatableList(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId, false).Count * 0.5f) - 1);
            view.Treasurewrap.ResetAllItem(false);
            view.Treasure_sv.ResetPosition();
        }

        // All three hide toggles are made active in every mode; their check marks mirror the
        // stored flags so a carried-over equipment flag shows as checked.
        view.hideHaveEquip_go.SetActive(true);
        view.hideCheck_sp.gameObject.SetActive(isHidWearEquip);

        view.hideHaveHallows_go.SetActive(true);
        view.hideHallowsCheck_sp.gameObject.SetActive(isHideWearHallows);

        view.hideHaveLoyalty_go.SetActive(true);
        view.hideLoyaltyCheck_sp.gameObject.SetActive(isHideWearLoyaltySoul);
    }

    /// <summary>
    /// The optional ZEvent lets this be used as an event handler. It neither re-sorts nor
    /// recomputes minIndex, so it shows the lists as they stand; the confirm button appears only in
    /// treasure mode.
    /// </summary>
    public void UpdatePanel(ZEvent e = null)
    {

        if (FaceType == OpenType.equip)
        {
            view.Obj_equip_go.SetActive(true);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(false);
            view.Sprite_confirm_sp.gameObject.SetActive(false);
            view.Equipwrap.ResetAllItem(false);
            view.Equip_sv.ResetPosition();
        }
        else if(FaceType == OpenType.hallows)
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(true);
            view.Obj_loyalty_go.SetActive(false);
            view.Sprite_confirm_sp.gameObject.SetActive(false);
            view.Hallowswarp.ResetAllItem(false);
            view.Hallows_sv.ResetPosition();
        }
        else if(FaceType == OpenType.loyalty)
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(false);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(true);
            view.Sprite_confirm_sp.gameObject.SetActive(false);
            view.Loyaltywarp.ResetAllItem(false);
            view.Loyalty_sv.ResetPosition();
            view.Panel_LoyaltySoulTip_pn.gameObject.SetActive(ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count <= 0);
        }
        else
        {
            view.Obj_equip_go.SetActive(false);
            view.Obj_treasure_go.SetActive(true);
            view.Obj_hallows_go.SetActive(false);
            view.Obj_loyalty_go.SetActive(false);
            view.Sprite_confirm_sp.gameObject.SetActive(true);
            // The treasure branch only resets the scroll position and does not call ResetAllItem.
            view.Treasure_sv.ResetPosition();
        }
    }

    /// <summary>
    /// In treasure mode the strengthen panel is refreshed on any close, not only through the
    /// confirm button.
    /// </summary>
    public override void OnClose()
    {
        if (FaceType == OpenType.treasure)
        {
            ALDAREX.FaceCenter.equipStrengthenFaceMdt.UpdatePanel();
        }
        // Clearing these keeps the next OnOpen consistent, since OnOpen sorts hallows and loyalty
        // souls with true as if nothing were hidden.
        isHideWearHallows = false;
        isHideWearLoyaltySoul = false;
    }

    /// <summary>
    /// The wraps stay disabled until their prefab has loaded; each load callback sets
    /// onInitializeItem before enabling, so no refresh runs against an empty dictionary.
    /// </summary>
    public override void OnInit()
    {
        view.Equipwrap.enabled = false;
        view.Treasurewrap.enabled = false;
        view.Hallowswarp.enabled = false;
        view.Loyaltywarp.enabled = false;

        UIEventListener.Get(view.Button_Close_btn.gameObject).onClick += (GameObject go) =>
        {
            ALDAREX.FaceCenter.CloseEquipSeleteFace();
        };

        AssetMgr.LoadAssetAsync("UI/EquipUI/EquipItem.prefab", (ao) =>
        {
            // Clearing first means a repeated load does not hit a duplicate-key error or keep
            // stale item wrappers.
            UI.ItemBase.ClearItemBase(equipItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            // Ten cells are recycled by the wrap however long the list is; cells beyond the list
            // are hidden by the refresh callback.
            for (int i = 0; i < 10; ++i)
            {
                GameObject cell = NGUITools.AddChild(view.Equipwrap.gameObject, prefab.gameObject);
                EquipItem eqItem = new EquipItem();
                eqItem.OnAwake(cell);
                equipItemDic.Add(cell, eqItem);
            }
            view.Equipwrap.onInitializeItem = RefreshEuip;
            // maxIndex 0 is the top row; minIndex, set when a grid opens or a toggle changes, sets
            // how far down it runs.
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.LieShu = 2;
            view.Equipwrap.cullContent = false;
        });

        AssetMgr.LoadAssetAsync("UI/EquipUI/TreasueItem.prefab", (ao) =>
        {
            UI.ItemBase.ClearItemBase(treasureItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; ++i)
            {
                GameObject cell = NGUITools.AddChild(view.Treasurewrap.gameObject, prefab.gameObject);
                TreasureItem treasure = new TreasureItem();
                treasure.OnAwake(cell);
                treasureItemDic.Add(cell, treasure);
            }
            view.Treasurewrap.onInitializeItem = RefreshTreasure;
            view.Treasurewrap.maxIndex = 0;
            view.Treasurewrap.enabled = true;
            view.Treasurewrap.LieShu = 2;
            view.Treasurewrap.cullContent = false;
        });

        AssetMgr.LoadAssetAsync("UI/EquipUI/HallowsEquipItem.prefab", (ao) =>
        {
            UI.ItemBase.ClearItemBase(hallowsItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            // The hallows list is sorted here as well, before the cells exist, so the first
            // enabled refresh reads a filled hallowsSelectList.
            ALDAREX.GameDataMgr.hallowsData.HallowsSelectSort(ALDAREX.GameDataMgr.hallowsData.currentSelectHallowsType, true);
            for (int i = 0; i < 10; ++i)
            {
                GameObject cell = NGUITools.AddChild(view.Hallowswarp.gameObject, prefab.gameObject);
                HallowsItem hallows = new HallowsItem();
                hallows.OnAwake(cell);
                hallowsItemDic.Add(cell, hallows);
            }
            view.Hallowswarp.onInitializeItem = RefreshHallows;
            view.Hallowswarp.maxIndex = 0;
            view.Hallowswarp.enabled = true;
            view.Hallowswarp.LieShu = 2;
            view.Hallowswarp.cullContent = false;
        });

        AssetMgr.LoadAssetAsync("UI/LoyaltySoulUI/LoyaltySoulEquipItem.prefab", (ao) =>
        {
            UI.ItemBase.ClearItemBase(loyaltyItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; ++i)
            {
                GameObject cell = NGUITools.AddChild(view.Loyaltywarp.gameObject, prefab.gameObject);
                LoyaltySoulEquipItem loyaltySoul = new LoyaltySoulEquipItem();
                loyaltySoul.OnAwake(cell);
                loyaltyItemDic.Add(cell, loyaltySoul);
            }
            view.Loyaltywarp.onInitializeItem = RefreshLoyalty;
            view.Loyaltywarp.maxIndex = 0;
            view.Loyaltywarp.enabled = true;
            view.Loyaltywarp.LieShu = 2;
            view.Loyaltywarp.cullContent = false;
        });

        // Assigned with = rather than +=, so it replaces any earlier click handler on the confirm
        // sprite.
        UIEventListener.Get(view.Sprite_confirm_sp.gameObject).onClick = OnConfirmBtn;

        #region 收缩装备隐藏
        // Flips the equipment flag, then fetches the list with the new flag so the row count, the
        // wrap and the scroll position all match what RefreshEuip will read.
        UIEventListener.Get(view.hideBox_sp.gameObject).onClick += (GameObject go) =>
        {
            isHidWearEquip = !isHidWearEquip;
            view.hideCheck_sp.gameObject.SetActive(isHidWearEquip);
            int count = ALDAREX.GameDataMgr.equipData.GetEquipPutList(isHidWearEquip).Count;
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(count * 0.5f) - 1);
            view.Equipwrap.ResetAllItem(false);
            view.Equip_sv.ResetPosition();
        };
        #endregion

        #region 收缩神器隐藏
        UIEventListener.Get(view.hideHallowsBox_sp.gameObject).onClick += (GameObject go) =>
        {
            isHideWearHallows = !isHideWearHallows;
            view.hideHallowsCheck_sp.gameObject.SetActive(isHideWearHallows);
            // The sort's second argument is the inverse of the hide flag: checking the box passes
            // false, and the rebuilt list then sets the row count.
            ALDAREX.GameDataMgr.hallowsData.HallowsSelectSort(ALDAREX.GameDataMgr.hallowsData.currentSelectHallowsType, !isHideWearHallows);
            int count = ALDAREX.GameDataMgr.hallowsData.hallowsSelectList.Count;
            view.Hallowswarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.hallowsSelectList.Count * 0.5f) - 1);
            view.Hallowswarp.ResetAllItem(false);
            view.Hallows_sv.ResetPosition();
        };
        #endregion

        #region 收缩器灵隐藏
        UIEventListener.Get(view.hideLoyaltyBox_sp.gameObject).onClick += (GameObject go) =>
        {
            isHideWearLoyaltySoul = !isHideWearLoyaltySoul;
            view.hideLoyaltyCheck_sp.gameObject.SetActive(isHideWearLoyaltySoul);
            // Same pattern as the hallows toggle, sorted for the current hero.
            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSelectSort(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, !isHideWearLoyaltySoul);
            int count = ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count;
            view.Loyaltywarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count * 0.5f) - 1);
            view.Loyaltywarp.ResetAllItem(false);
            view.Loyalty_sv.ResetPosition();
        };
        #endregion

        UIEventListener.Get(view.Button_GoToExplore_go).onClick = OnClickGoToExplore;
        UIEventListener.Get(view.Button_GoToLoyaltyShop_go).onClick = OnClickGoToShop;

    }
    #endregion
    /// <summary>
    /// 打开异兽商店界面
    /// </summary>
    public void OnClickGoToShop(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(16);
    }

    public void OnClickGoToExplore(GameObject go)
    {
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(810, "");
    }

    /// <summary>
    /// Refreshes the strengthen panel and closes; closing in treasure mode triggers OnClose, which
    /// calls UpdatePanel on the strengthen panel again.
    /// </summary>
    private void OnConfirmBtn(GameObject go)
    {
        ALDAREX.FaceCenter.equipStrengthenFaceMdt.UpdatePanel();
        ALDAREX.FaceCenter.CloseEquipSeleteFace();
    }

    /// <summary>
    /// Clears the collections and calls ClearItemBase on every dictionary filled by the OnInit load
    /// callbacks.
    /// </summary>
    public override void OnDestroy()
    {
        equipList.Clear();
        treasureList.Clear();
        hallowsList.Clear();
        loyaltyList.Clear();
        list.Clear();
        UI.ItemBase.ClearItemBase(equipItemDic);
        UI.ItemBase.ClearItemBase(treasureItemDic);
        UI.ItemBase.ClearItemBase(hallowsItemDic);
        UI.ItemBase.ClearItemBase(loyaltyItemDic);
    }

    /// <summary>
    /// 刷新宝物
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void RefreshTreasure(GameObject go, int wrapIndex, int realIndex)
    {
        List<EquipUnit> aList = ALDAREX.GameDataMgr.equipData.GetEatableList(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId, false);
        TreasureItem treasure = (TreasureItem)treasureItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        // Cells past the end are hidden rather than removed, so the pool stays at ten and they can
        // be shown again when the list grows.
        if (index >= aList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            treasure.Init(aList[index]);
        }
        // Runs on every cell refresh, including hidden ones, so the experience labels track the
        // current treasure state.
        RefreshExp();
    }

    /// <summary>
    /// 替换装备
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void RefreshEuip(GameObject go, int wrapIndex, int realIndex)
    {
        // Reads the list with the current hide flag, so it matches the count used for minIndex.
        List<EquipPutUnit> aList = ALDAREX.GameDataMgr.equipData.GetEquipPutList(isHidWearEquip);
        EquipItem eqItem = (EquipItem)equipItemDic[go];
        equipIndex = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        if (equipIndex >= aList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            eqItem.Init(aList[equipIndex]);
        }
    }

    /// <summary>
    /// 刷新神器
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void RefreshHallows(GameObject go, int wrapIndex, int realIndex)
    {
        // Uses the cached hallowsSelectList directly, so it relies on HallowsSelectSort having run
        // before the wrap refreshes.
        List<HallowsUnit> aList = ALDAREX.GameDataMgr.hallowsData.hallowsSelectList;
        HallowsItem hallows = (HallowsItem)hallowsItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        if (index >= aList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            hallows.Init(aList[index],HallowsItem.OpenTheKind.select_equip);
        }
    }

    /// <summary>
    /// 刷新器灵
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void RefreshLoyalty(GameObject go, int wrapIndex, int realIndex)
    {
        // Uses the cached loyaltySoulSelectList, which LoyaltySoulSelectSort rebuilds in OnOpen
        // and in the toggle.
        List<LoyaltySoulUnit> aList = ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList;
        LoyaltySoulEquipItem loyaltySoul = (LoyaltySoulEquipItem)loyaltyItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        if (index >= aList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            loyaltySoul.Init(aList[index],LoyaltySoulEquipItem.OpenTheKind.select_equip);
        }
    }

    /// <summary>
    /// The upgrade label shows strengNeenGold minus strengthenCurExp for the selected equipment;
    /// for example 500 and 320 give 180.
    /// </summary>
    public void RefreshExp()
    {
        EquipUnit equipUnit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId);
        view.Lable_AddExp_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2073, ALDAREX.GameDataMgr.equipData.GetTreasureAddEXP()));
        view.Lable_UpgradeExp_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2090, equipUnit.strengNeenGold - equipUnit.strengthenCurExp));
    }

    /// <summary>
    /// 总的获取动态生成的按钮的处理方法
    /// </summary>
    /// <param name="type">类型 1-宠物、装备等 2-药  3-技能</param>
    /// <param name="itemID">物品ID</param>
    /// <param name="btnPath">动态按钮的路径</param>
    public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        Transform tr = null;
        int index = -1;
        if (type == 10)  //获取装备或宝物在装备选择界面的动态按钮路径
        {
            //找到需要的装备索引
            List<EquipUnit> aList = ALDAREX.GameDataMgr.equipData.GetEnablePutList();  //可装备的装备列表
            for (int i = 0; i < aList.Count; i++)
            {
                if (aList[i].id == itemID)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                // Asks the equipment wrap for the cell at the found index. An empty btnPath
                // returns that cell itself, while a path not found returns null after logging.
                tr = view.Equipwrap.zhiDing(index - 1, aList.Count);
                if(tr != null && !string.IsNullOrEmpty(btnPath))
                {
                    tr = tr.Find(btnPath); //根据btnPath查找指定的按钮
                    if(tr == null)
                    {
                        EDebug.Log("新手引导--获取装备或宝物在装备选择界面的动态按钮路径---即param3错误", false);
                    }
                }
            }
        }
        return tr;
    }
}
