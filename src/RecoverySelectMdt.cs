/*
 * Drives a selection panel that lists the player's items of one kind, chosen by the shared
 * recoveryData.recoveryType, in a two-column scrolling grid. OnInit loads one row prefab per kind
 * asynchronously, builds a fixed pool of rows under each wrap and registers an item callback per
 * wrap. OnOpen sets panel depths, picks one of two layouts and calls the matching Refresh method.
 * That method shows only its wrap, fetches a data list, sizes the grid and resets it, and the wrap
 * then calls the item callback for each pooled row. Select-all writes a full selection back into
 * recoveryData, and both buttons close the panel through FaceCenter.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using UI;

public class RecoverySelectMdt : MediatorBase<RecoverySelectView>
{
    /// <summary>
    /// Looked up again on every read; nothing is cached in this class.
    /// </summary>
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.RecoverySelectFace); } }
    /// <summary>
    /// Refreshes the recovery face so it picks up the selection changes made while this panel was
    /// open.
    /// </summary>
    public override void OnClose() { ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace(); }
    public override int needPanelNum { get { return 4; } }

    /// <summary>
    /// Each dictionary maps a pooled row GameObject to the item wrapper built for it in the
    /// matching Init method. The item callbacks look rows up by the GameObject the wrap hands them,
    /// so a key must be a clone made in that Init; any other object throws KeyNotFoundException.
    /// </summary>
    public Dictionary<GameObject, EquipReItem> equipDic;
    public Dictionary<GameObject, PetResolveItem> PetResolveDic;
    public Dictionary<GameObject, GodEquipReItem> godEquipDic;
    public Dictionary<GameObject, HeroReItem> heroDic;
    public Dictionary<GameObject, TreasureReItem> treasureDic;
    public Dictionary<GameObject, PetBeRebornItem> PetBeRebornDic;
    public Dictionary<GameObject, RecoveryHallowsItem> HallowsReDic;
    public Dictionary<GameObject, HaremReBeautyItem> HaremReBeautyDic;
    public Dictionary<GameObject, LoyaltyPropsReItem> LoyaltyPropsReDic;
    public Dictionary<GameObject, LoyaltySoulReBornItem> LoyaltySoulReBornReDic;
    public Dictionary<GameObject, ArmsBookDeItem> ArmsBookDeDic;
    public Dictionary<GameObject, ArmsBookReItem> ArmsBookReDic;

    /// <summary>
    /// Data lists currently on show, indexed by the item callbacks. Each stays null until its
    /// Refresh method runs, and each Refresh method replaces the list with a fresh result from the
    /// data managers.
    /// </summary>
    public List<EquipUnit> equipIDList;
    public List<PetUnit> petList;
    public List<GodEquipReUnit> godEquipList;
    public List<HeroUnit> heroList;
    /// <summary>
    /// Holds EquipUnit entries for two kinds: RefreshTreasure and RefreshEquipReborn both fill it,
    /// because both kinds share the TreasureItem wrap and its callback.
    /// </summary>
    public List<EquipUnit> treasureList;
    public List<PetUnit> petBeRebornList;
    public List<HallowsUnit> hallowsList;
    public List<HaremBeautyAttUnit> haremBeautyList;
    public List<LoyaltySoulUnit> loyaltySoulUnitList;
    public List<LoyaltySoulUnit> loyaltySoulReBornList;
    public List<ArmsBookUnit> armsBookUnitsList;
    public List<ArmsBookUnit> ArmsBookReBornList;

    /// <summary>
    /// Runs every time the panel opens, while OnInit's prefab loads may still be pending. It sets
    /// depths, shows one layout and refreshes the list for the current recoveryType.
    /// </summary>
    public override void OnOpen()
    {
        // All twelve list panels are drawn one level above this panel. Back_pn is drawn two levels
        // above, so it sits over the lists.
        var panel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_GodEquip_pn.depth = panel.depth + 1;
        view.Panel_EquipItem_pn.depth = panel.depth + 1;
        view.Panel_PetResolve_pn.depth = panel.depth + 1;
        view.Panel_Hallows_pn.depth = panel.depth + 1;
        view.Panel_PetBeReborn_pn.depth = panel.depth + 1;
        view.Panel_HeroItem_pn.depth = panel.depth + 1;
        view.Panel_TreasureItem_pn.depth = panel.depth + 1;
        view.Panel_BeautyReborn_pn.depth = panel.depth + 1;
        view.Panel_LoyaltySoul_pn.depth = panel.depth + 1;
        view.Panel_LoyaltySoulReborn_pn.depth = panel.depth + 1;
        view.Panel_ArmsBookDe_pn.depth = panel.depth + 1;
        view.Panel_ArmsBookReborn_pn.depth = panel.depth + 1;
        view.Back_pn.depth = panel.depth + 2;
        // Both layouts are hidden first so that the case below leaves only one of them visible. A
        // type that matches no case leaves both hidden and refreshes no list.
        view.ObjPn_Equip_go.gameObject.SetActive(false);
        view.ObjPn_Item_go.gameObject.SetActive(false);
        view.Obj_Equip_go.gameObject.SetActive(false);
        view.Sprite_equipBG_sp.gameObject.SetActive(false);
        view.Sprite_ItemBG_sp.gameObject.SetActive(false);
        // Six kinds (Equip, Pet_resolve, GodEquip, Hallows, LoyaltyProps, ArmsBookDe) use the
        // equip layout with its three objects. These are the same six handled by OnGetAllClick and
        // RefreshEquipNum. The other six kinds use the item layout, which has only two objects.
        switch (ALDAREX.GameDataMgr.recoveryData.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshEquip();
                    break;
                }
            case RecoveryData.RecoveryType.Treasure:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshTreasure();
                    break;
                }
            case RecoveryData.RecoveryType.Hero:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshHero();
                    break;
                }
            case RecoveryData.RecoveryType.Pet_resolve:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshPetResolve();
                    break;
                }
            case RecoveryData.RecoveryType.Pet_beReborn:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshPetBeReborn();
                    break;
                }
            case RecoveryData.RecoveryType.GodEquip:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshGodEquip();
                    break;
                }
            // EquipReborn shares the item layout with Treasure and Hero. Its refresh reuses the
            // TreasureItem wrap.
            case RecoveryData.RecoveryType.EquipReborn:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshEquipReborn();
                    break;
                }
            case RecoveryData.RecoveryType.Hallows:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshHallows();
                    break;
                }
            case RecoveryData.RecoveryType.Beauty:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshBeautyReborn();
                    break;
                }
            case RecoveryData.RecoveryType.LoyaltyProps:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshLoyaltyPropsRe();
                    break;
                }
            case RecoveryData.RecoveryType.LoyaltyRebron:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshLoyaltySoulReBorn();
                    break;
                }
            case RecoveryData.RecoveryType.ArmsBookDe:
                {
                    view.Sprite_equipBG_sp.gameObject.SetActive(true);
                    view.Obj_Equip_go.gameObject.SetActive(true);
                    view.ObjPn_Equip_go.gameObject.SetActive(true);
                    RefreshArmsBookDe();
                    break;
                }
            case RecoveryData.RecoveryType.ArmsBooksRe:
                {
                    view.Sprite_ItemBG_sp.gameObject.SetActive(true);
                    view.ObjPn_Item_go.gameObject.SetActive(true);
                    RefreshArmsBookReborn();
                    break;
                }
        }
    }

    /// <summary>
    /// Select-all replaces the current selection for the active kind with the full list returned by
    /// a data manager, then re-runs that kind's refresh so rows and counts redraw. For kinds with
    /// no case here the click does nothing.
    /// </summary>
    void OnGetAllClick(GameObject go)
    {
        switch (ALDAREX.GameDataMgr.recoveryData.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                {
                    // The whole selection list is assigned at once, so any earlier partial
                    // selection is discarded, not merged.
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList = ALDAREX.GameDataMgr.recoveryData.GetAllGetEquipList();
                    RefreshEquip();
                    break;
                }
            case RecoveryData.RecoveryType.Pet_resolve:
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList = ALDAREX.GameDataMgr.recoveryData.GetAllGetResolvePetList();
                    RefreshPetResolve();
                    break;
                }
            case RecoveryData.RecoveryType.GodEquip:
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList = ALDAREX.GameDataMgr.recoveryData.GetAllGetGodEquipList();
                    RefreshGodEquip();
                    break;
                }
            case RecoveryData.RecoveryType.Hallows:
                {
                    // This selection comes from hallowsData, not recoveryData. The same holds for
                    // ArmsBookDe below, which comes from armsCourtData.
                    ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList = ALDAREX.GameDataMgr.hallowsData.GetAllHallowsRecoveryList(false);
                    RefreshHallows();
                    break;
                }
            case RecoveryData.RecoveryType.LoyaltyProps:
                {
                    // The only kind that goes through a helper instead of a plain assignment. The
                    // helper writes entries into the existing selection in place.
                    AddCurSelectLoyaltyPropsList(ALDAREX.GameDataMgr.loyaltySoulData.GetAllLoyaltySoulUnitRecoveryList(false));
                    RefreshLoyaltyPropsRe();
                    break;
                }
            case RecoveryData.RecoveryType.ArmsBookDe:
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList = ALDAREX.GameDataMgr.armsCourtData.GetAllArmsBookRecoveryList(false);
                    RefreshArmsBookDe();
                    break;
                }
        }
    }

    /// <summary>
    /// Copies the given ids into CurSelectLoyaltyPropsList position by position. For example, a
    /// list of 3 overwrites slots 0, 1 and 2, and any slot from 3 on keeps its old value.
    /// </summary>
    private void AddCurSelectLoyaltyPropsList(string[] list)
    {
        // A null or empty result clears the selection, so select-all with nothing available leaves
        // nothing selected.
        if (list == null || list.Length == 0)
        {
            ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsListClear();
            return;
        }
        // Slot i is assigned directly, so the target must accept index i for every i below
        // list.Length.
        for (var i = 0; i < list.Length; i++)
            ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i] = list[i];
    }
    /// <summary>
    /// Behaves the same as OnBackClick. Both only ask FaceCenter to close this face.
    /// </summary>
    void OnSureClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }



    /// <summary>
    /// Runs once per panel instance, before OnOpen. Creating the dictionaries here is required
    /// because the Init load callbacks and OnDestroy use them.
    /// </summary>
    public override void OnInit()
    {
        equipDic = new Dictionary<GameObject, EquipReItem>();
        PetResolveDic = new Dictionary<GameObject, PetResolveItem>();
        godEquipDic = new Dictionary<GameObject, GodEquipReItem>();
        heroDic = new Dictionary<GameObject, HeroReItem>();
        treasureDic = new Dictionary<GameObject, TreasureReItem>();
        PetBeRebornDic = new Dictionary<GameObject, PetBeRebornItem>();
        HallowsReDic = new Dictionary<GameObject, RecoveryHallowsItem>();
        HaremReBeautyDic = new Dictionary<GameObject, HaremReBeautyItem>();
        LoyaltyPropsReDic = new Dictionary<GameObject, LoyaltyPropsReItem>();
        LoyaltySoulReBornReDic = new Dictionary<GameObject, LoyaltySoulReBornItem>();
        ArmsBookDeDic = new Dictionary<GameObject, ArmsBookDeItem>();
        ArmsBookReDic = new Dictionary<GameObject, ArmsBookReItem>();
        // Handlers are added with += here and not in OnOpen, so each is registered once however
        // often the panel opens.
        UIEventListener.Get(view.Button_sure_btn.gameObject).onClick += OnSureClick;
        UIEventListener.Get(view.Button_GetAll_btn.gameObject).onClick += OnGetAllClick;
        UIEventListener.Get(view.Back_btn.gameObject).onClick += OnBackClick;
        // Each Init call only starts an asynchronous load and returns at once. Rows and wrap
        // settings appear when its callback fires, and the order of the twelve loads has no effect
        // on the result.
        InitEquip();
        InitPetResolve();
        InitGodEquip();
        InitHero();
        InitTreasure();
        InitPetBeReborn();
        InitHallows();
        InitBeautyReborn();
        InitLoyaltPropsRe();
        InitLoyaltySoulReBorn();
        InitArmsBooksDe();
        InitArmsBooksReborn();
    }

    /// <summary>
    /// Loads the equip row prefab and, in the callback, builds the pool and configures the wrap.
    /// Every Init method below follows this same pattern with its own prefab, wrap, dictionary and
    /// item callback.
    /// </summary>
    private void InitEquip()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/EquipReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            // Only twelve rows are created, however long the list is. The wrap reuses these rows
            // while scrolling and calls onInitializeItem to rebind each reused row to a new data
            // index.
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_EquipItem_warp.gameObject, prefab);
                var item = new EquipReItem();
                item.OnAwake(go);
                equipDic.Add(go, item);
            }
            // Set to 2, which matches the two rows per grid line that the item callbacks assume
            // with realIndex * 2 and wrapIndex % 2.
            view.MUI_EquipItem_warp.LieShu = 2f;
            // The wrap calls RefreshEquipItem for each row it places. That callback maps the row
            // to equipIDList.
            view.MUI_EquipItem_warp.onInitializeItem = RefreshEquipItem;
            // The grid lines run from 0 down to a negative minIndex that the Refresh method sets.
            // For this reason the callbacks take Mathf.Abs of realIndex.
            view.MUI_EquipItem_warp.maxIndex = 0;
            view.MUI_EquipItem_warp.enabled = true;
            // Culling is off, so rows stay active purely by the index checks in the item
            // callbacks.
            view.MUI_EquipItem_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for resolvable pets. Rows bind through RefreshPetResolveItem to petList.
    /// </summary>
    private void InitPetResolve()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/PetResolveItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_PetResolve_warp.gameObject, prefab);
                var item = new PetResolveItem();
                item.OnAwake(go);
                PetResolveDic.Add(go, item);
            }
            view.MUI_PetResolve_warp.LieShu = 2f;
            view.MUI_PetResolve_warp.onInitializeItem = RefreshPetResolveItem;
            view.MUI_PetResolve_warp.maxIndex = 0;
            view.MUI_PetResolve_warp.enabled = true;
            view.MUI_PetResolve_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for GodEquip. Rows bind through RefreshGodEquipItem to godEquipList.
    /// </summary>
    private void InitGodEquip()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/GodEquipReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_GodEquip_warp.gameObject, prefab);
                var item = new GodEquipReItem();
                item.OnAwake(go);
                godEquipDic.Add(go, item);
            }
            view.MUI_GodEquip_warp.LieShu = 2f;
            view.MUI_GodEquip_warp.onInitializeItem = RefreshGodEquipItem;
            view.MUI_GodEquip_warp.maxIndex = 0;
            view.MUI_GodEquip_warp.enabled = true;
            view.MUI_GodEquip_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for hallows, built from the HallowsRecoveryItem prefab. Rows bind to
    /// hallowsList.
    /// </summary>
    private void InitHallows()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/HallowsRecoveryItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_Hallows_warp.gameObject, prefab);
                var item = new RecoveryHallowsItem();
                item.OnAwake(go);
                HallowsReDic.Add(go, item);
            }
            view.MUI_Hallows_warp.LieShu = 2f;
            view.MUI_Hallows_warp.onInitializeItem = RefreshRecoveryHallowsItem;
            view.MUI_Hallows_warp.maxIndex = 0;
            view.MUI_Hallows_warp.enabled = true;
            view.MUI_Hallows_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for LoyaltyProps. Rows bind to loyaltySoulUnitList.
    /// </summary>
    private void InitLoyaltPropsRe()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/LoyaltyPropsReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_LoyaltyPropsRe_warp.gameObject, prefab);
                var item = new LoyaltyPropsReItem();
                item.OnAwake(go);
                LoyaltyPropsReDic.Add(go, item);
            }
            view.MUI_LoyaltyPropsRe_warp.LieShu = 2f;
            view.MUI_LoyaltyPropsRe_warp.onInitializeItem = RefreshLoyaltyPropReItem;
            view.MUI_LoyaltyPropsRe_warp.maxIndex = 0;
            view.MUI_LoyaltyPropsRe_warp.enabled = true;
            view.MUI_LoyaltyPropsRe_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for LoyaltyRebron. Rows bind to loyaltySoulReBornList.
    /// </summary>
    private void InitLoyaltySoulReBorn()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/LoyaltySoulReBornItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_LoyaltySoulReBornItem_warp.gameObject, prefab);
                var item = new LoyaltySoulReBornItem();
                item.OnAwake(go);
                LoyaltySoulReBornReDic.Add(go, item);
            }
            view.MUI_LoyaltySoulReBornItem_warp.LieShu = 2f;
            view.MUI_LoyaltySoulReBornItem_warp.onInitializeItem = RefreshLoyaltySoulReBornItem;
            view.MUI_LoyaltySoulReBornItem_warp.maxIndex = 0;
            view.MUI_LoyaltySoulReBornItem_warp.enabled = true;
            view.MUI_LoyaltySoulReBornItem_warp.cullContent = false;
        });
    }

    /// <summary>
    /// Same pattern for heroes. Rows bind through RefreshHeroItem to heroList.
    /// </summary>
    private void InitHero()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/HeroReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_HeroItem_warp.gameObject, prefab);
                var item = new HeroReItem();
                item.OnAwake(go);
                heroDic.Add(go, item);
            }
            view.MUI_HeroItem_warp.LieShu = 2f;
            view.MUI_HeroItem_warp.onInitializeItem = RefreshHeroItem;
            view.MUI_HeroItem_warp.maxIndex = 0;
            view.MUI_HeroItem_warp.enabled = true;
            view.MUI_HeroItem_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for the TreasureItem wrap. Both the Treasure and EquipReborn kinds display
    /// through it.
    /// </summary>
    private void InitTreasure()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/TreasureReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_TreasureItem_warp.gameObject, prefab);
                var item = new TreasureReItem();
                item.OnAwake(go);
                treasureDic.Add(go, item);
            }
            view.MUI_TreasureItem_warp.LieShu = 2f;
            view.MUI_TreasureItem_warp.onInitializeItem = RefreshTreasureItem;
            view.MUI_TreasureItem_warp.maxIndex = 0;
            view.MUI_TreasureItem_warp.enabled = true;
            view.MUI_TreasureItem_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for pets shown for rebirth. Rows bind to petBeRebornList.
    /// </summary>
    private void InitPetBeReborn()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/PetBeRebornItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_PetBeReborn_warp.gameObject, prefab);
                var item = new PetBeRebornItem();
                item.OnAwake(go);
                PetBeRebornDic.Add(go, item);
            }
            view.MUI_PetBeReborn_warp.LieShu = 2f;
            view.MUI_PetBeReborn_warp.onInitializeItem = RefreshPetBeRebornItem;
            view.MUI_PetBeReborn_warp.maxIndex = 0;
            view.MUI_PetBeReborn_warp.enabled = true;
            view.MUI_PetBeReborn_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for the Beauty kind. Rows bind through RefreshBeautyItem to haremBeautyList.
    /// </summary>
    private void InitBeautyReborn()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/HaremReBeautyItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_BeautyReborn_warp.gameObject, prefab);
                var item = new HaremReBeautyItem();
                item.OnAwake(go);
                HaremReBeautyDic.Add(go, item);
            }
            view.MUI_BeautyReborn_warp.LieShu = 2f;
            view.MUI_BeautyReborn_warp.onInitializeItem = RefreshBeautyItem;
            view.MUI_BeautyReborn_warp.maxIndex = 0;
            view.MUI_BeautyReborn_warp.enabled = true;
            view.MUI_BeautyReborn_warp.cullContent = false;
        });
    }

    /// <summary>
    /// Same pattern for ArmsBookDe. Rows bind to armsBookUnitsList.
    /// </summary>
    private void InitArmsBooksDe()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/ArmsBookDeItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_ArmsBookDe_warp.gameObject, prefab);
                var item = new ArmsBookDeItem();
                item.OnAwake(go);
                ArmsBookDeDic.Add(go, item);
            }
            view.MUI_ArmsBookDe_warp.LieShu = 2f;
            view.MUI_ArmsBookDe_warp.onInitializeItem = RefreshArmsBooksDeItem;
            view.MUI_ArmsBookDe_warp.maxIndex = 0;
            view.MUI_ArmsBookDe_warp.enabled = true;
            view.MUI_ArmsBookDe_warp.cullContent = false;
        });
    }
    /// <summary>
    /// Same pattern for ArmsBooksRe. Rows bind to ArmsBookReBornList.
    /// </summary>
    private void InitArmsBooksReborn()
    {
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/ArmsBookReItem.prefab", (ao) =>
        {
            var prefab = (GameObject)ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(view.MUI_ArmsBookReborn_warp.gameObject, prefab);
                var item = new ArmsBookReItem();
                item.OnAwake(go);
                ArmsBookReDic.Add(go, item);
            }
            view.MUI_ArmsBookReborn_warp.LieShu = 2f;
            view.MUI_ArmsBookReborn_warp.onInitializeItem = RefreshArmsBookReBornItem;
            view.MUI_ArmsBookReborn_warp.maxIndex = 0;
            view.MUI_ArmsBookReborn_warp.enabled = true;
            view.MUI_ArmsBookReborn_warp.cullContent = false;
        });
    }

    /// <summary>
    /// Closing goes through FaceCenter, not through this mediator directly.
    /// </summary>
    void OnBackClick(GameObject go)
    { ALDAREX.FaceCenter.CloseRecoverySelectFace(); }

    /// <summary>
    /// Releases the pooled row wrappers and empties the cached data lists.
    /// </summary>
    public override void OnDestroy()
    {
        // Each dictionary created in OnInit is passed to ItemBase.ClearItemBase, except
        // HaremReBeautyDic, which is not passed here.
        ItemBase.ClearItemBase(equipDic);
        ItemBase.ClearItemBase(godEquipDic);
        ItemBase.ClearItemBase(PetResolveDic);
        ItemBase.ClearItemBase(heroDic);
        ItemBase.ClearItemBase(treasureDic);
        ItemBase.ClearItemBase(PetBeRebornDic);
        ItemBase.ClearItemBase(HallowsReDic);
        ItemBase.ClearItemBase(LoyaltyPropsReDic);
        ItemBase.ClearItemBase(LoyaltySoulReBornReDic);
        ItemBase.ClearItemBase(ArmsBookReDic);
        ItemBase.ClearItemBase(ArmsBookDeDic);

        // The null checks cover lists whose Refresh method never ran during this panel's life.
        // haremBeautyList is not cleared here.
        if (equipIDList != null) equipIDList.Clear();
        if (petList != null) petList.Clear();
        if (godEquipList != null) godEquipList.Clear();
        if (heroList != null) heroList.Clear();
        if (treasureList != null) treasureList.Clear();
        if (petBeRebornList != null) petBeRebornList.Clear();
        if (hallowsList != null) hallowsList.Clear();
        if (loyaltySoulUnitList != null) loyaltySoulUnitList.Clear();
        if (loyaltySoulReBornList != null) loyaltySoulReBornList.Clear();
        if (armsBookUnitsList != null) armsBookUnitsList.Clear();
        if (ArmsBookReBornList != null) ArmsBookReBornList.Clear();
    }

    /// <summary>
    /// Writes a title and the current selection count for the six select-all kinds. For any other
    /// type it leaves both labels unchanged. RefreshEquip, RefreshGodEquip and
    /// RefreshLoyaltySoulReBorn call it.
    /// </summary>
    public void RefreshEquipNum()
    {
        switch (ALDAREX.GameDataMgr.recoveryData.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                {
                    // JSUtil.FormatUIString takes a numeric text id. Id 2223 is used by five
                    // kinds, and Pet_resolve alone uses 5320.
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(2223);
                    // Shows the size of the current selection, not the number of rows listed.
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSeleteEquipList().Count);
                    break;
                }
            case RecoveryData.RecoveryType.Pet_resolve:
                {
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(5320);
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSeleteResolvePetList().Count);
                    break;
                }
            case RecoveryData.RecoveryType.GodEquip:
                {
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(2223);
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSeleteGodEquipList().Count);
                    break;
                }
            case RecoveryData.RecoveryType.Hallows:
                {
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(2223);
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveHallowsList().Count);
                    break;
                }
            case RecoveryData.RecoveryType.LoyaltyProps:
                {
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(2223);
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveLoyaltyPropsList().Count);
                    break;
                }
            case RecoveryData.RecoveryType.ArmsBookDe:
                {
                    view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(2223);
                    view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveArmsBookPropsList().Count);
                    break;
                }
        }
    }


    /// <summary>
    /// Binds one pooled equip row to its data entry, or hides the row when no entry exists for its
    /// slot. With two rows per grid line, realIndex gives the line and wrapIndex % 2 gives the
    /// column.
    /// </summary>
    public void RefreshEquipItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = equipDic[go];
        // Grid lines are numbered 0, -1, -2 and so on, so Mathf.Abs makes them positive. For
        // example, realIndex -2 with wrapIndex 5 gives 2 * 2 + 1 = 5, the sixth entry.
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        // Slots past the end of the list, such as the second column of a last line with an odd
        // count, are hidden instead of showing stale data.
        if (index >= equipIDList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);

        // Rows receive only the equipId, not the whole EquipUnit.
        item.Init(equipIDList[index].equipId);
    }
    /// <summary>
    /// Same binding for the TreasureItem wrap. It reads treasureList, which holds treasure or
    /// reborn equipment depending on which refresh filled it last.
    /// </summary>
    public void RefreshTreasureItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = treasureDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= treasureList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);

        item.Init(treasureList[index].equipId);
    }
    /// <summary>
    /// Same binding for heroes. Each row is initialised from the hero's id.
    /// </summary>
    public void RefreshHeroItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = heroDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= heroList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.Init(heroList[index].id);
    }
    /// <summary>
    /// Same binding for resolvable pets. The whole PetUnit goes to UpdateItem.
    /// </summary>
    public void RefreshPetResolveItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = PetResolveDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= petList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.UpdateItem(petList[index]);
    }
    /// <summary>
    /// Same binding for pets shown for rebirth, using petBeRebornList.
    /// </summary>
    public void RefreshPetBeRebornItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = PetBeRebornDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= petBeRebornList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.UpdateItem(petBeRebornList[index]);
    }
    /// <summary>
    /// Same binding for GodEquip. The whole GodEquipReUnit goes to Init.
    /// </summary>
    public void RefreshGodEquipItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = godEquipDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= godEquipList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.Init(godEquipList[index]);
    }
    /// <summary>
    /// Same binding for hallows. Each row is initialised from hallowsID.
    /// </summary>
    public void RefreshRecoveryHallowsItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = HallowsReDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= hallowsList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.Init(hallowsList[index].hallowsID);
    }
    /// <summary>
    /// Same binding for the Beauty kind. The whole HaremBeautyAttUnit goes to UpdateItem.
    /// </summary>
    public void RefreshBeautyItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = HaremReBeautyDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= haremBeautyList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.UpdateItem(haremBeautyList[index]);
    }
    /// <summary>
    /// Same binding for LoyaltyProps. Each row is initialised from loyaltySoulID.
    /// </summary>
    public void RefreshLoyaltyPropReItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = LoyaltyPropsReDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= loyaltySoulUnitList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.Init(loyaltySoulUnitList[index].loyaltySoulID);
    }
    /// <summary>
    /// Same binding for LoyaltyRebron. Each row is initialised from loyaltySoulID.
    /// </summary>
    public void RefreshLoyaltySoulReBornItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = LoyaltySoulReBornReDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= loyaltySoulReBornList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.Init(loyaltySoulReBornList[index].loyaltySoulID);
    }
    /// <summary>
    /// Same binding for ArmsBookDe. The whole ArmsBookUnit goes to UpdateItem.
    /// </summary>
    public void RefreshArmsBooksDeItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = ArmsBookDeDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= armsBookUnitsList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.UpdateItem(armsBookUnitsList[index]);
    }
    /// <summary>
    /// Same binding for ArmsBooksRe. The whole ArmsBookUnit goes to UpdateItem.
    /// </summary>
    public void RefreshArmsBookReBornItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = ArmsBookReDic[go];
        var index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= ArmsBookReBornList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
            go.SetActive(true);
        item.UpdateItem(ArmsBookReBornList[index]);
    }

    /// <summary>
    /// The wrap must be made visible before its rows are reset. The list must also be fetched
    /// before minIndex is computed and before ResetAllItem makes the item callbacks read it.
    /// </summary>
    public void RefreshEquip()
    {
        RefreshShowView();
        equipIDList = ALDAREX.GameDataMgr.recoveryData.GetEquipList();
        view.MUI_EquipItem_warp.minIndex = -(Mathf.CeilToInt(equipIDList.Count * 0.5f) - 1);
        view.MUI_EquipItem_warp.ResetAllItem(false);
        view.EquipItem_sv.ResetPosition();
        // Runs last, so the count reflects the selection after the list is fetched. OnGetAllClick
        // relies on this to show the new total.
        RefreshEquipNum();
    }

    /// <summary>
    /// Fills the TreasureItem wrap from recoveryData's treasure list. Unlike RefreshEquip, this
    /// method resets the scroll position before the rows.
    /// </summary>
    public void RefreshTreasure()
    {
        RefreshShowView();
        treasureList = ALDAREX.GameDataMgr.recoveryData.GetBaowuList();
        view.MUI_TreasureItem_warp.minIndex = -(Mathf.CeilToInt(treasureList.Count * 0.5f) - 1);
        view.TreasureItem_sv.ResetPosition();
        view.MUI_TreasureItem_warp.ResetAllItem(false);
    }
    /// <summary>
    /// Hero list comes from recoveryData. The grid is sized by the same two-per-line rule.
    /// </summary>
    public void RefreshHero()
    {
        RefreshShowView();
        heroList = ALDAREX.GameDataMgr.recoveryData.GetHeroList();
        view.MUI_HeroItem_warp.minIndex = -(Mathf.CeilToInt(heroList.Count * 0.5f) - 1);
        view.MUI_HeroItem_warp.ResetAllItem(false);
        view.HeroItem_sv.ResetPosition();
    }
    /// <summary>
    /// This list comes from petsData, not recoveryData. The selection count is not updated here.
    /// </summary>
    public void RefreshPetResolve()
    {
        RefreshShowView();
        petList = ALDAREX.GameDataMgr.petsData.GetPetList_resolve();
        view.MUI_PetResolve_warp.minIndex = -(Mathf.CeilToInt(petList.Count * 0.5f) - 1);
        view.MUI_PetResolve_warp.ResetAllItem(false);
        view.PetResolve_sv.ResetPosition();
    }

    /// <summary>
    /// Pets for rebirth come from petsData. The scroll position is reset before the rows.
    /// </summary>
    public void RefreshPetBeReborn()
    {
        RefreshShowView();
        petBeRebornList = ALDAREX.GameDataMgr.petsData.GetPetList_beReborn();
        view.MUI_PetBeReborn_warp.minIndex = -(Mathf.CeilToInt(petBeRebornList.Count * 0.5f) - 1);
        view.PetBeReborn_sv.ResetPosition();
        view.MUI_PetBeReborn_warp.ResetAllItem(false);
    }

    /// <summary>
    /// GodEquip rows come from propData. The count label is updated before the rows are reset,
    /// since it reads the selection and not this list.
    /// </summary>
    public void RefreshGodEquip()
    {
        RefreshShowView();
        godEquipList = ALDAREX.GameDataMgr.propData.GetGodEquipSptList();
        view.MUI_GodEquip_warp.minIndex = -(Mathf.CeilToInt(godEquipList.Count * 0.5f) - 1);
        RefreshEquipNum();
        view.MUI_GodEquip_warp.ResetAllItem(false);
        view.GodEquip_sv.ResetPosition();
    }
    /// <summary>
    /// Hallows rows come from hallowsData. The selection count is not updated here.
    /// </summary>
    public void RefreshHallows()
    {
        RefreshShowView();
        hallowsList = ALDAREX.GameDataMgr.hallowsData.GetHallowsRecoveryList();
        view.MUI_Hallows_warp.minIndex = -(Mathf.CeilToInt(hallowsList.Count * 0.5f) - 1);
        view.MUI_Hallows_warp.ResetAllItem(false);
        view.Hallows_sv.ResetPosition();
    }
    /// <summary>
    /// LoyaltyProps rows come from loyaltySoulData. The selection count is not updated here.
    /// </summary>
    public void RefreshLoyaltyPropsRe()
    {
        RefreshShowView();
        loyaltySoulUnitList = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnitRecoveryList();
        view.MUI_LoyaltyPropsRe_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulUnitList.Count * 0.5f) - 1);
        view.MUI_LoyaltyPropsRe_warp.ResetAllItem(false);
        view.LoyaltySoul_sv.ResetPosition();
    }
    /// <summary>
    /// LoyaltyRebron rows come from loyaltySoulData. This method ends by calling RefreshEquipNum.
    /// </summary>
    public void RefreshLoyaltySoulReBorn()
    {
        RefreshShowView();
        loyaltySoulReBornList = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnitReBornList();
        view.MUI_LoyaltySoulReBornItem_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulReBornList.Count * 0.5f) - 1);
        view.MUI_LoyaltySoulReBornItem_warp.ResetAllItem(false);
        view.LoyaltySoulReborn_sv.ResetPosition();
        RefreshEquipNum();
    }
    /// <summary>
    /// Fills the same treasureList and TreasureItem wrap as RefreshTreasure, but with
    /// recoveryData's reborn equipment list.
    /// </summary>
    public void RefreshEquipReborn()
    {
        RefreshShowView();
        treasureList = ALDAREX.GameDataMgr.recoveryData.GetEquipRebornList();
        view.MUI_TreasureItem_warp.minIndex = -(Mathf.CeilToInt(treasureList.Count * 0.5f) - 1);
        view.TreasureItem_sv.ResetPosition();
        view.MUI_TreasureItem_warp.ResetAllItem(false);
    }

    /// <summary>
    /// Beauty rows come from haremData. The scroll position is reset before the rows.
    /// </summary>
    public void RefreshBeautyReborn()
    {
        RefreshShowView();
        haremBeautyList = ALDAREX.GameDataMgr.haremData.GetBeautyList_beReborn();
        view.MUI_BeautyReborn_warp.minIndex = -(Mathf.CeilToInt(haremBeautyList.Count * 0.5f) - 1);
        view.BeautyReborn_sv.ResetPosition();
        view.MUI_BeautyReborn_warp.ResetAllItem(false);
    }

    /// <summary>
    /// ArmsBookDe rows come from armsCourtData. The selection count is not updated here.
    /// </summary>
    public void RefreshArmsBookDe()
    {
        RefreshShowView();
        armsBookUnitsList = ALDAREX.GameDataMgr.armsCourtData.ReturnCanDeArms();
        view.MUI_ArmsBookDe_warp.minIndex = -(Mathf.CeilToInt(armsBookUnitsList.Count * 0.5f) - 1);
        view.MUI_ArmsBookDe_warp.ResetAllItem(false);
        view.ArmsBooksDe_sv.ResetPosition();
    }
    /// <summary>
    /// ArmsBooksRe rows come from armsCourtData. The scroll position is reset before the rows.
    /// </summary>
    public void RefreshArmsBookReborn()
    {
        RefreshShowView();
        ArmsBookReBornList = ALDAREX.GameDataMgr.armsCourtData.ReturnCanRebornArms();
        view.MUI_ArmsBookReborn_warp.minIndex = -(Mathf.CeilToInt(ArmsBookReBornList.Count * 0.5f) - 1);
        view.ArmsBooksReborn_sv.ResetPosition();
        view.MUI_ArmsBookReborn_warp.ResetAllItem(false);
    }

    /// <summary>
    /// Activates exactly the wraps whose kind matches recoveryType and deactivates the rest. Every
    /// Refresh method calls this first so that rows left over from another kind never show.
    /// </summary>
    private void RefreshShowView()
    {
        var type = ALDAREX.GameDataMgr.recoveryData.recoveryType;
        view.MUI_EquipItem_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Equip);
        view.MUI_HeroItem_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Hero);
        // TreasureItem is the only wrap serving two kinds. EquipReborn has no wrap of its own.
        view.MUI_TreasureItem_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Treasure || type == RecoveryData.RecoveryType.EquipReborn);
        view.MUI_PetBeReborn_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Pet_beReborn);
        view.MUI_PetResolve_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Pet_resolve);
        view.MUI_GodEquip_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.GodEquip);
        view.MUI_Hallows_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Hallows);
        view.MUI_BeautyReborn_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.Beauty);
        view.MUI_LoyaltyPropsRe_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.LoyaltyProps);
        view.MUI_LoyaltySoulReBornItem_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.LoyaltyRebron);
        view.MUI_ArmsBookDe_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.ArmsBookDe);
        view.MUI_ArmsBookReborn_warp.gameObject.SetActive(type == RecoveryData.RecoveryType.ArmsBooksRe);
    }

}
