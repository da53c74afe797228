/*
 * Drives a bag and equipment panel with seven tabs (props, equipment, baowu, chips, gemstones, god
 * equipment and hallows), each shown as a two-column recycled scroll list. OnInit loads one cell
 * prefab per list asynchronously and builds ten cells per list. It maps each cell GameObject to
 * its item wrapper in a dictionary and hooks a Refresh callback that turns the wrap's row and slot
 * into an index into the matching data list. The Toggle methods switch the visible tab, restyle
 * the seven tab labels and redraw the list. OnOpen picks the tab from the static FaceToggle and
 * compares against the minIndex saved by OnClose to decide whether the scroll position must be
 * reset. Item-use and reward events recompute every list's row range and redraw the active one,
 * while GetGuideBtnTr locates a cell for the tutorial.
 */
using System;
using CEvent;
using System.Collections.Generic;
using Ixlarel.Asset;
using UnityEngine;
using UI;
using ZMG;

//装备界面
public class EquipFaceMdt : MediatorBase<EquipFaceView> {

    /// <summary>
    /// Tab toggle currently selected; OnOpen and setToggle set its value to true after choosing it,
    /// and each Toggle method records its own toggle here.
    /// </summary>
    private UIToggle _curToggle;//当前的toggle
    /// <summary>
    /// Static, so the chosen tab survives closing and reopening the panel and can be set through
    /// setData before opening; every Toggle method overwrites it, and GetGuideBtnTr refuses to
    /// search a list unless it names the matching tab.
    /// </summary>
    public static EquipFaceToggle FaceToggle = EquipFaceToggle.equip;
    /// <summary>
    /// Static flag set to true by every Toggle method and back to false at the start of
    /// GetGuideBtnTr; nothing else in this class reads it.
    /// </summary>
    public static bool isGuide = false;
    /// <summary>
    /// Each of these dictionaries maps a recycled cell GameObject to the wrapper created for it in
    /// OnInit, so a Refresh callback can find the wrapper for the cell the wrap hands it; looking
    /// up a cell that was never registered throws KeyNotFoundException.
    /// </summary>
    private Dictionary<GameObject, ItemBase> bagItemDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> equipChipItemDic = new Dictionary<GameObject, ItemBase>();
    /// <summary>
    /// Holds the cells of both the equipment and the baowu lists, because one prefab load fills
    /// both; RefreshEquip and RefreshBaowu both look their cells up here.
    /// </summary>
    private Dictionary<GameObject, ItemBase> equipItemDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> ornamentItemDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> godEquipItemDic = new Dictionary<GameObject, ItemBase>();
    private Dictionary<GameObject, ItemBase> hallowsItemDic = new Dictionary<GameObject, ItemBase>();//法宝item字典
    /// <summary>
    /// Tab identifiers; OnOpen, setToggle and the Toggle methods map each value to one toggle and
    /// one list. Gemstone is the tab driven by the shipin toggle and the OrnamentItem cells.
    /// </summary>
    public enum EquipFaceToggle
    {
        Prop,
        equip,
        baowu,
        Chip,
        Gemstone,
        Godequip,
        Hallows,
    }
    /// <summary>
    /// Red dot on the equipment recovery button, created in OnInit and shown or hidden in OnOpen
    /// from the recovery data; OnOpen and OnDestroy call into it, so OnInit must have run before
    /// either.
    /// </summary>
    private NotifyItem EquipRecovery_redHint_ny = null;
    /// <summary>
    /// When true, the next Toggle call recomputes its list's row range, redraws it and scrolls back
    /// to the start; OnOpen sets it before making that first Toggle call.
    /// </summary>
    public bool isResetPosition = false;
    /// <summary>
    /// Row range of the active list captured in OnClose and compared in OnOpen to detect whether
    /// that list's row count changed while the panel was closed.
    /// </summary>
    public int minIndex = 0;
    #region   Mediator 基础对象

    /// <summary>
    /// Panel configuration is looked up under the EquipFace panel ID each time it is read.
    /// </summary>
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.EquipFace); }
    }

    public override int needPanelNum
    {
        get
        {
            return 8;
        }
    }

    /// <summary>
    /// Drops the toggle reference and the red dot and releases every cell wrapper; clearing
    /// equipItemDic also covers the baowu cells stored there.
    /// </summary>
    public override void OnDestroy()
    {
        _curToggle = null;
        EquipRecovery_redHint_ny.Clear();
        EquipRecovery_redHint_ny = null;
        ItemBase.ClearItemBase(bagItemDic);
        ItemBase.ClearItemBase(equipChipItemDic);
        ItemBase.ClearItemBase(equipItemDic);
        ItemBase.ClearItemBase(ornamentItemDic);
        ItemBase.ClearItemBase(godEquipItemDic);
        ItemBase.ClearItemBase(hallowsItemDic);
    }

    #endregion


    /// <summary>
    /// 设置装备界面当前获得编辑标签
    /// </summary>
    /// <param name="faceToggle"></param>
    public void setData(EquipFaceToggle faceToggle)
    {

        // Only stores the tab; it takes effect when OnOpen next reads FaceToggle.
        FaceToggle = faceToggle;
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void OnClose()
    {
        // Removes the UpdatePanel and RewardsProp subscriptions made in OnOpen, along with any
        // RefreshProp or UsingDaiziProp subscription still present.
        ZEventCenter.RemoveEventListener("USING_PROP", RefreshProp);
        ZEventCenter.RemoveEventListener("USING_DAIZI", UsingDaiziProp);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdatePanel);
        ZEventCenter.RemoveEventListener("REWARDS_PROP", RewardsProp);
        ZEventCenter.RemoveEventListener("UPDATE_EQUIP", UpdatePanel);
        // Saves the row range of whichever tab is active using the same formula as the wraps,
        // -(ceil(count / 2) - 1). With 7 items that is -(4 - 1) = -3, meaning rows 0 down to -3
        // with two cells each; with 0 items the formula gives 1.
        if (view.Toggle_equip_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_baowu_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetBaowuList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_equip_chip_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetEquipChipList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_Prop_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetPropItemList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_shipin_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_god_equip_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodEquipList().Count * 0.5f) - 1);
        }
        else if (view.Toggle_hallows_tog.value)
        {
            minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.GetHallowsList().Count * 0.5f) - 1);
        }
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public override void OnOpen()
    {
        // These subscriptions are paired with removals in OnClose; item use and equipment updates
        // both trigger a full UpdatePanel.
        ZEventCenter.AddEventListener("USING_PROP", UpdatePanel);
        ZEventCenter.AddEventListener("REWARDS_PROP", RewardsProp);
        ZEventCenter.AddEventListener("UPDATE_EQUIP", UpdatePanel);
        //uiPanel
        UIPanel p = view.mTransform.GetComponent<UIPanel>();
        // Every list panel is placed one depth above the root panel so the lists draw over the
        // root panel's contents.
        view.Panel_baowu_pn.depth = p.depth + 1;
        view.Panel_equip_pn.depth = p.depth + 1;
        view.Panel_equip_chip_pn.depth = p.depth + 1;
        view.Panel_shipin_pn.depth = p.depth + 1;
        view.Panel_prop_pn.depth = p.depth + 1;
        view.Panel_godequip_pn.depth = p.depth + 1;
        view.Panel_hallowsequip_pn.depth = p.depth + 1;

        // A fresh open always resets scrolling. Any other open type keeps the old position unless
        // the active list's row range differs from the one OnClose saved. Example: 7 items saved
        // -3; with 8 items the range is still -3 and the position is kept, while 9 items give -(5
        // - 1) = -4 and the position is reset.
        if (openType == IMediator.OpenType.open)
        {
            isResetPosition = true;
        }
        else
        {
            if (view.Toggle_equip_tog.value)
            {
                int max =  -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_baowu_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetBaowuList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_equip_chip_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetEquipChipList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_Prop_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetPropItemList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_shipin_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_god_equip_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodEquipList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
            else if (view.Toggle_hallows_tog.value)
            {
                int max = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.GetHallowsList().Count * 0.5f) - 1);
                isResetPosition = minIndex != max;
            }
        }

        // Selects the tab stored in FaceToggle, and any value not matched above, here Godequip,
        // falls to the god-equipment tab. The Toggle method gets null, so it acts as a
        // programmatic switch and recomputes the row range only when isResetPosition is set.
        if (FaceToggle == EquipFaceToggle.equip)
        {
            _curToggle = view.Toggle_equip_tog;
            ToggleEquip(null);
        }
        else if (FaceToggle == EquipFaceToggle.baowu)
        {
            _curToggle = view.Toggle_baowu_tog;
            ToggleBaowu(null);
        }
        else if (FaceToggle == EquipFaceToggle.Chip)
        {
            _curToggle = view.Toggle_equip_chip_tog;
            ToggleEquipChip(null);
        }
        else if (FaceToggle == EquipFaceToggle.Prop)
        {
            _curToggle = view.Toggle_Prop_tog;
            ToggleProp(null);
        }
        else if (FaceToggle == EquipFaceToggle.Gemstone)
        {
            _curToggle = view.Toggle_shipin_tog;
            ToggleOrnament(null);
        }
        else if (FaceToggle == EquipFaceToggle.Hallows)
        {
            _curToggle = view.Toggle_hallows_tog;
            ToggleHallowsEquip(null);
        }
        else
        {
            _curToggle = view.Toggle_god_equip_tog;
            ToggleGodEquip(null);
        }
        _curToggle.value = true;//默认用装备界面
        // The recovery red dot is refreshed on every open from the recovery data.
        EquipRecovery_redHint_ny.SetShowState(ALDAREX.GameDataMgr.recoveryData.isRecoveryEquipRedHint());
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    public override void OnInit()
    {
        //自动创建红点

        EquipRecovery_redHint_ny = new NotifyItem(view.EquipRecovery_redHint_go.transform);
        //装备分解按钮背包点击事件
        UIEventListener.Get(view.Button_fenjie_btn.gameObject).onClick = go =>
        {
            // All three recovery buttons are gated on function 22, with true passed through to
            // IsOpenFunction. When it is open, the recovery type is set before the recovery panel
            // opens, so the panel sees Equip, Treasure or Hallows depending on the button pressed.
            if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(22, true))
            {
                return;
            }
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Equip;
            ALDAREX.FaceCenter.OpenRecoveryFace();
        };
        //装备重塑按钮背包点击事件
        UIEventListener.Get(view.Button_chongsheng_btn.gameObject).onClick = go =>
        {
            if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(22, true))
            {
                return;
            }
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Treasure;
            ALDAREX.FaceCenter.OpenRecoveryFace();
        };
        //法宝重塑按钮背包点击事件
        UIEventListener.Get(view.Button_HallowsRecovery_btn.gameObject).onClick = go =>
        {
            if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(22, true))
            {
                return;
            }
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Hallows;
            ALDAREX.FaceCenter.OpenRecoveryFace();
        };
        //左侧item--装备
        AssetMgr.LoadAssetAsync("UI/EquipUI/EquipItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Runs when the prefab finishes loading, so the cells and the tab's click handler
            // exist only from then on. Clearing first releases any wrappers left in the dictionary
            // before the new cells are added.
            ItemBase.ClearItemBase(equipItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            // Ten cells are created whatever the list length; the wrap recycles them, and
            // RefreshEquip hides cells whose index runs past the end of the data.
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Equipwrap.gameObject, prefab.gameObject);
                EquipItem item = new EquipItem();
                item.OnAwake(cell);
                equipItemDic.Add(cell, item);
            }
            // Rows run from minIndex up to 0 with two cells per row (LieShu = 2), so realIndex is
            // zero or negative. RefreshEquip relies on that when it takes the absolute value.
            view.Equipwrap.onInitializeItem = RefreshEquip;
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipList().Count * 0.5f) - 1);
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.LieShu = 2;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
            // The equipment tab becomes clickable only once its cells exist.
            UIEventListener.Get(view.Toggle_equip_tog.gameObject).onClick = ToggleEquip;

            //右侧的按钮--宝物
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Baowuwrap.gameObject, prefab.gameObject);
                EquipItem item = new EquipItem();
                item.OnAwake(cell);
                equipItemDic.Add(cell, item);
            }
            view.Baowuwrap.onInitializeItem = RefreshBaowu;
            view.Baowuwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetBaowuList().Count * 0.5f) - 1);
            view.Baowuwrap.maxIndex = 0;
            view.Baowuwrap.LieShu = 2;
            view.Baowuwrap.cullContent = false;
            view.Baowuwrap.enabled = true;
            UIEventListener.Get(view.Toggle_baowu_tog.gameObject).onClick = ToggleBaowu;
        });
        //右侧的按钮--装备碎片
        AssetMgr.LoadAssetAsync("UI/EquipUI/EquipChipItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Same pattern as the equipment list, for equipment chips, with its own dictionary and
            // refresh callback.
            ItemBase.ClearItemBase(equipChipItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Chipwrap.gameObject, prefab.gameObject);
                EquipChipItem item = new EquipChipItem();
                item.OnAwake(cell);
                equipChipItemDic.Add(cell, item);
            }
            view.Chipwrap.onInitializeItem = RefreshChip;
            view.Chipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetEquipChipList().Count * 0.5f) - 1);
            view.Chipwrap.maxIndex = 0;
            view.Chipwrap.LieShu = 2;
            view.Chipwrap.enabled = true;
            view.Chipwrap.cullContent = false;
            UIEventListener.Get(view.Toggle_equip_chip_tog.gameObject).onClick = ToggleEquipChip;
        });
        //右侧item--道具
        AssetMgr.LoadAssetAsync("UI/EquipUI/BagItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Same pattern for general props; here the loaded prefab is passed straight to
            // AddChild.
            ItemBase.ClearItemBase(bagItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Propwrap.gameObject, prefab);
                BagItem item = new BagItem();
                item.OnAwake(cell);
                bagItemDic.Add(cell, item);
            }
            view.Propwrap.onInitializeItem = RefreshProp_Item;
            view.Propwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetPropItemList().Count * 0.5f) - 1);
            view.Propwrap.maxIndex = 0;
            view.Propwrap.LieShu = 2;
            view.Propwrap.enabled = true;
            view.Propwrap.cullContent = false;
            UIEventListener.Get(view.Toggle_Prop_tog.gameObject).onClick = ToggleProp;
        });
        //右侧的按钮--饰品
        AssetMgr.LoadAssetAsync("UI/EquipUI/OrnamentItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Same pattern for gemstones, whose cells are OrnamentItem wrappers under the shipin
            // wrap.
            ItemBase.ClearItemBase(ornamentItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Shipinwrap.gameObject, prefab.gameObject);
                OrnamentItem item = new OrnamentItem();
                item.OnAwake(cell);
                ornamentItemDic.Add(cell, item);
            }
            view.Shipinwrap.onInitializeItem = RefreshOrnament;
            view.Shipinwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.5f) - 1);
            view.Shipinwrap.maxIndex = 0;
            view.Shipinwrap.LieShu = 2;
            view.Shipinwrap.enabled = true;
            view.Shipinwrap.cullContent = false;
            UIEventListener.Get(view.Toggle_shipin_tog.gameObject).onClick = ToggleOrnament;
        });

        //右侧的按钮--神器
        AssetMgr.LoadAssetAsync("UI/EquipUI/GodEquipItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Same pattern for god equipment.
            ItemBase.ClearItemBase(godEquipItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Godequipwrap.gameObject, prefab.gameObject);
                GodEquipItem item = new GodEquipItem();
                item.OnAwake(cell);
                godEquipItemDic.Add(cell, item);
            }
            view.Godequipwrap.onInitializeItem = RefreshGodequip;
            view.Godequipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodEquipList().Count * 0.5f) - 1);
            view.Godequipwrap.maxIndex = 0;
            view.Godequipwrap.LieShu = 2;
            view.Godequipwrap.enabled = true;
            view.Godequipwrap.cullContent = false;
            UIEventListener.Get(view.Toggle_god_equip_tog.gameObject).onClick = ToggleGodEquip;
        });

        //右侧的按钮--法宝（自动生成的）
        AssetMgr.LoadAssetAsync("UI/EquipUI/HallowsEquipItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            // Same pattern for hallows.
            ItemBase.ClearItemBase(hallowsItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 10; i++)
            {
                // Hallows cells are parented under Grid_hallowsequip_go, while the wrap configured
                // below is Hallowswrap.
                GameObject cell = NGUITools.AddChild(view.Grid_hallowsequip_go.gameObject, prefab.gameObject);
                HallowsItem item = new HallowsItem();
                item.OnAwake(cell);
                hallowsItemDic.Add(cell, item);
            }
            view.Hallowswrap.onInitializeItem = RefreshHallowsequip;
            view.Hallowswrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.GetHallowsList().Count * 0.5f) - 1);
            view.Hallowswrap.maxIndex = 0;
            view.Hallowswrap.LieShu = 2;
            view.Hallowswrap.enabled = true;
            view.Hallowswrap.cullContent = false;
            UIEventListener.Get(view.Toggle_hallows_tog.gameObject).onClick = ToggleHallowsEquip;
        });

        //自动创建红点
        List<NotifyType> nty = new List<NotifyType>();
        // Red dot on the chip tab, driven by the NT_prop_chip_com notification and offset by (80,
        // 40, 0) from the toggle; 20 is passed through unchanged.
        nty.Add(NotifyType.NT_prop_chip_com);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Toggle_equip_chip_tog.gameObject, 20, nty, new Vector3(80, 40, 0));
    }

    /// <summary>
    /// Selects a tab's toggle without redrawing any list or updating FaceToggle. A value not listed
    /// leaves the previous _curToggle in place and simply sets it to true again.
    /// </summary>
    public void setToggle(EquipFaceToggle toggle)
    {
        switch (toggle)
        {
            case EquipFaceToggle.equip:
                _curToggle = view.Toggle_equip_tog;
                break;
            case EquipFaceToggle.baowu:
                _curToggle = view.Toggle_baowu_tog;
                break;
            case EquipFaceToggle.Chip:
                _curToggle = view.Toggle_equip_chip_tog;
                break;
            case EquipFaceToggle.Prop:
                _curToggle = view.Toggle_Prop_tog;
                break;
            case EquipFaceToggle.Gemstone:
                _curToggle = view.Toggle_shipin_tog;
                break;
            case EquipFaceToggle.Godequip:
                _curToggle = view.Toggle_god_equip_tog;
                break;
            case EquipFaceToggle.Hallows:
                _curToggle = view.Toggle_hallows_tog;
                break;
            default:
                break;
        }
        _curToggle.value = true;
    }

    /// <summary>
    /// Recomputes the row range of all seven wraps but redraws only the list of the active tab; on
    /// the prop tab the bag count label is refreshed too. It is reached from item use, from
    /// equipment updates and through RewardsProp, which passes null, so e is never read.
    /// </summary>
    public void UpdatePanel(ZEvent e)
    {
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipList().Count * 0.5f) - 1);
        view.Baowuwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetBaowuList().Count * 0.5f) - 1);
        view.Chipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetEquipChipList().Count * 0.5f) - 1);
        view.Shipinwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.5f) - 1);
        view.Propwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetPropItemList().Count * 0.5f) - 1);
        view.Godequipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodEquipList().Count * 0.5f) - 1);
        view.Hallowswrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.GetHallowsList().Count * 0.5f) - 1);
        if (view.Toggle_equip_tog.value)
        {
            view.Equipwrap.ResetAllItem(true);
        }
        else if (view.Toggle_baowu_tog.value)
        {
            view.Baowuwrap.ResetAllItem(true);
        }
        else if (view.Toggle_equip_chip_tog.value)
        {
            view.Chipwrap.ResetAllItem(true);
        }
        else if (view.Toggle_Prop_tog.value)
        {
            SetBagNumContent();
            view.Propwrap.ResetAllItem(true);
        }
        else if (view.Toggle_shipin_tog.value)
        {
            view.Shipinwrap.ResetAllItem(true);
        }
        else if (view.Toggle_god_equip_tog.value)
        {
            view.Godequipwrap.ResetAllItem(true);
        }
        else if (view.Toggle_hallows_tog.value)
        {
            view.Hallowswrap.ResetAllItem(true);
        }
    }

    #region 装备
    /// <summary>
    /// Maps a recycled cell to one equipment entry via index = |realIndex| * 2 + wrapIndex % 2;
    /// e.g. realIndex -3 and wrapIndex 5 give 6 + 1 = 7. An index at or past the count hides the
    /// cell, so an odd-length list shows one cell in its last row. A hidden cell is switched back
    /// on when it later maps to valid data.
    /// </summary>
    private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<EquipUnit> equipWrapList = ALDAREX.GameDataMgr.equipData.GetEquipList();
        EquipItem item = (EquipItem)equipItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= equipWrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        // The list is fetched on every call, so each cell reflects the current contents and order
        // of the equipment data.
        item.Init(equipWrapList[index].equipId, EquipItem.OpenTheway.main_equip);
    }
    #endregion

    #region 装备碎片
    /// <summary>
    /// Same index mapping as RefreshEquip, over the equipment chip list, with the chip's id passed
    /// to Init.
    /// </summary>
    private void RefreshChip(GameObject go, int wrapIndex, int realIndex)
    {
        List<PropUnit> equipWrapList = ALDAREX.GameDataMgr.propData.GetEquipChipList();
        EquipChipItem item = (EquipChipItem)equipChipItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= equipWrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init(equipWrapList[index].id);
    }
    #endregion

    #region 宝物
    /// <summary>
    /// Same index mapping over the baowu list; the wrapper comes from equipItemDic, where the baowu
    /// cells were also registered.
    /// </summary>
    private void RefreshBaowu(GameObject go, int wrapIndex, int realIndex)
    {
        List<EquipUnit> wrapList = ALDAREX.GameDataMgr.equipData.GetBaowuList();
        EquipItem item = (EquipItem)equipItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= wrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init(wrapList[index].equipId, EquipItem.OpenTheway.main_equip);
    }
    #endregion

    /// <summary>
    /// 处理使用自选宝箱成功后弹出
    /// </summary>
    /// <param name="ev">param.Arg1 propid；param.Arg2 数量</param>
    public void UsingDaiziProp(ZEvent ev)
    {
        //处理完成后移除
        ZEventCenter.RemoveEventListener("USING_DAIZI", UsingDaiziProp);
        // The handler unsubscribes itself before this point, so it handles one USING_DAIZI event
        // per subscription. arg carries the prop ID and arg1 the quantity used.
        uint attach_id = (uint)ev.arg;
        uint attach_num = (uint)ev.arg1;
        PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(attach_id);
        // The reward list is emptied for every prop type, including types that show no reward.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        switch (unit.Type)
        {
            // A baowu bag converts into its configured item, and the count is the per-use amount
            // times the quantity; e.g. Add_value 5 with 3 used gives 15.
            case PROP_TYPE.PT_BAOWUDAIZI:
                PropUnit p = new PropUnit();
                p.id = (uint)unit.config.convertItemID;
                p.num = (uint)unit.Add_value * attach_num;
                ALDAREX.GameDataMgr.propData.AddRewardsList(p);
                ALDAREX.FaceCenter.OpenRewardsFace();
                break;

            // For this type only the cached recharge count is dropped; no reward panel opens.
            case PROP_TYPE.PT_TOYUANSTONE:
                ALDAREX.GameDataMgr.vipData.rechargeCount = null;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public void RefreshProp(ZEvent ev)
    {

        // Unsubscribes itself, so it acts once per USING_PROP subscription.
        ZEventCenter.RemoveEventListener("USING_PROP", RefreshProp);
        //需要弹出打开的宝箱奖励
        if (ALDAREX.GameDataMgr.propData.usingPropID > 0)
        {
            // A positive usingPropID means a chest was opened: its ID and count become the reward
            // shown, and the ID is zeroed afterwards so a later call does not show it again.
            PropUnit p = new PropUnit();
            p.id = ALDAREX.GameDataMgr.propData.usingPropID;
            p.num = (uint)ALDAREX.GameDataMgr.propData.usingPropNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(p);
            ALDAREX.FaceCenter.OpenRewardsFace();
            ALDAREX.GameDataMgr.propData.usingPropID = 0;
        }
        else
        {
            // Otherwise any pending cost text floats up and any pending activation message opens
            // in a dialog with one confirm button; each string is emptied after use so it appears
            // only once.
            if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.propData.UsingRes))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.PUBLIC_COST, -200, ALDAREX.GameDataMgr.propData.UsingRes);
                ALDAREX.GameDataMgr.propData.UsingRes = "";
            }
            if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.propData.UsActive))
            {
                ALDAREX.FaceCenter.OpenDialogFace(ALDAREX.GameDataMgr.propData.UsActive, DialogType.Middle_Sure, null, new string[] { JSUtil.FormatUIString(600075) }, false, true, 0, 0, false);
                ALDAREX.GameDataMgr.propData.UsActive = "";
            }
        }
        // Both the prop and chip lists are redrawn whichever branch ran and whichever tab is
        // active.
        view.Propwrap.ResetAllItem(true);
        view.Chipwrap.ResetAllItem(true);

    }

    /// <summary>
    /// Rewards trigger the same refresh as item use; the event itself is ignored.
    /// </summary>
    private void RewardsProp(ZEvent ev)
    {
        UpdatePanel(null);
    }

    #region 道具
    /// <summary>
    /// Same index mapping over the prop list; the ID is cast to int for BagItem.Init.
    /// </summary>
    private void RefreshProp_Item(GameObject go, int wrapIndex, int realIndex)
    {
        List<PropUnit> equipWrapList = ALDAREX.GameDataMgr.propData.GetPropItemList();
        BagItem item = (BagItem)bagItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= equipWrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init((int)equipWrapList[index].id);
    }
    #endregion

    #region 宝石

    /// <summary>
    /// Same index mapping over the gemstone list, shown through OrnamentItem wrappers.
    /// </summary>
    private void RefreshOrnament(GameObject go, int wrapIndex, int realIndex)
    {
        List<PropUnit> wrapList = ALDAREX.GameDataMgr.propData.GetGemstoneList();
        OrnamentItem item = (OrnamentItem)ornamentItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= wrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init((int)wrapList[index].id);
    }
    #endregion

    #region 神装
    /// <summary>
    /// Same index mapping over the god-equipment list.
    /// </summary>
    private void RefreshGodequip(GameObject go, int wrapIndex, int realIndex)
    {
        List<PropUnit> equipWrapList = ALDAREX.GameDataMgr.propData.GetGodEquipList();
        GodEquipItem item = (GodEquipItem)godEquipItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= equipWrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init(equipWrapList[index].id);
    }
    #endregion

    #region 法宝（自动生成的）
    /// <summary>
    /// Same index mapping over the hallows list; the whole unit is handed to the cell rather than
    /// only its ID.
    /// </summary>
    private void RefreshHallowsequip(GameObject go, int wrapIndex, int realIndex)
    {
        List<HallowsUnit> equipWrapList = ALDAREX.GameDataMgr.hallowsData.GetHallowsList();
        HallowsItem item = (HallowsItem)hallowsItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= equipWrapList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.Init(equipWrapList[index], HallowsItem.OpenTheKind.make_equip);
    }
    #endregion


    /// <summary>
    /// Switches to the equipment tab, showing only its container, highlighting its label and
    /// dimming the other six. go is the clicked object, or null when called from OnOpen. A click
    /// always recomputes the row range, while an OnOpen call does so only when isResetPosition is
    /// set.
    /// </summary>
    private void ToggleEquip(GameObject go)
    {
        isGuide = true;
        view.Toggle_equip_tog.value = true;
        _curToggle = view.Toggle_equip_tog;
        FaceToggle = EquipFaceToggle.equip;
        view.Obj_equip_go.gameObject.SetActive(true);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);
        Lableliang(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lablehui(view.hallows_font_txt);

        if (isResetPosition || go != null)
        {
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetEquipList().Count * 0.5f) - 1);
        }

        // When a reset is requested the list is redrawn with false and scrolled back to its start;
        // otherwise it is redrawn with true and the scroll view is left where it was.
        view.Equipwrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.Equip_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same steps as ToggleEquip, applied to the chip tab, its label and Chipwrap.
    /// </summary>
    private void ToggleEquipChip(GameObject go)
    {
        isGuide = true;
        view.Toggle_equip_chip_tog.value = true;
        _curToggle = view.Toggle_equip_chip_tog;
        FaceToggle = EquipFaceToggle.Chip;
        Lablehui(view.equip_font_txt);
        Lableliang(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lablehui(view.hallows_font_txt);
        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(true);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);

        if (isResetPosition || go != null)
        {
            view.Chipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetEquipChipList().Count * 0.5f) - 1);
        }

        view.Chipwrap.ResetAllItem(!isResetPosition);

        if (isResetPosition)
        {
            view.Chip_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same steps as ToggleEquip, applied to the baowu tab and Baowuwrap.
    /// </summary>
    private void ToggleBaowu(GameObject go)
    {
        isGuide = true;
        view.Toggle_baowu_tog.value = true;
        _curToggle = view.Toggle_baowu_tog;
        FaceToggle = EquipFaceToggle.baowu;
        Lablehui(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lableliang(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lablehui(view.hallows_font_txt);
        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(true);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);

        if (isResetPosition || go != null)
        {
            view.Baowuwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.equipData.GetBaowuList().Count * 0.5f) - 1);
        }
        view.Baowuwrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.Baowu_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same steps as ToggleEquip for the prop tab, preceded by clearing the bag count label.
    /// </summary>
    private void ToggleProp(GameObject go)
    {
        SetBagNumContent();
        isGuide = true;
        view.Toggle_Prop_tog.value = true;
        _curToggle = view.Toggle_Prop_tog;
        FaceToggle = EquipFaceToggle.Prop;
        Lablehui(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lableliang(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lablehui(view.hallows_font_txt);

        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(true);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);

        if (isResetPosition || go != null)
        {
            view.Propwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetPropItemList().Count * 0.5f) - 1);
        }

        view.Propwrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.Prop_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same steps as ToggleEquip for the gemstone tab, which uses the shipin toggle, label, wrap
    /// and scroll view.
    /// </summary>
    private void ToggleOrnament(GameObject go)
    {
        isGuide = true;
        view.Toggle_shipin_tog.value = true;
        _curToggle = view.Toggle_shipin_tog;
        FaceToggle = EquipFaceToggle.Gemstone;
        Lablehui(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lableliang(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lablehui(view.hallows_font_txt);
        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(true);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);

        if (isResetPosition || go != null)
        {
            view.Shipinwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList().Count * 0.5f) - 1);
        }

        view.Shipinwrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.shipin_sv.ResetPosition();
        }

    }
    /// <summary>
    /// Same steps as ToggleEquip for the god-equipment tab.
    /// </summary>
    private void ToggleGodEquip(GameObject go)
    {
        isGuide = true;
        view.Toggle_god_equip_tog.value = true;
        _curToggle = view.Toggle_god_equip_tog;
        FaceToggle = EquipFaceToggle.Godequip;
        Lablehui(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.hallows_font_txt);
        Lableliang(view.godequip_font_txt);
        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(true);

        if (isResetPosition || go != null)
        {
            view.Godequipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodEquipList().Count * 0.5f) - 1);
        }

        view.Godequipwrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.godEquip_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same steps as ToggleEquip for the hallows tab. Before redrawing, the hallows data is sorted
    /// and IsAllowsActiveUnLoadAndChange is cleared, so the list and its row range are built from
    /// the sorted data.
    /// </summary>
    private void ToggleHallowsEquip(GameObject go)
    {
        isGuide = true;
        view.Toggle_hallows_tog.value = true;
        _curToggle = view.Toggle_hallows_tog;
        FaceToggle = EquipFaceToggle.Hallows;
        Lablehui(view.equip_font_txt);
        Lablehui(view.equipChip_font_txt);
        Lablehui(view.baowu_font_txt);
        Lablehui(view.Prop_font_txt);
        Lablehui(view.shipin_font_txt);
        Lablehui(view.godequip_font_txt);
        Lableliang(view.hallows_font_txt);
        view.Obj_equip_go.gameObject.SetActive(false);
        view.Obj_equip_chip_go.gameObject.SetActive(false);
        view.Obj_baowu_go.gameObject.SetActive(false);
        view.Obj_prop_chip_go.gameObject.SetActive(false);
        view.Obj_prop_shipin_go.gameObject.SetActive(false);
        view.Obj_godequip_go.gameObject.SetActive(false);
        view.Obj_hallowsequip_go.gameObject.SetActive(true);
        ALDAREX.GameDataMgr.hallowsData.HallowsSort();
        ALDAREX.GameDataMgr.hallowsData.IsAllowsActiveUnLoadAndChange = false;
        if (isResetPosition || go != null)
        {
            view.Hallowswrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.hallowsData.GetHallowsList().Count * 0.5f) - 1);
        }

        view.Hallowswrap.ResetAllItem(!isResetPosition);
        if (isResetPosition)
        {
            view.Hallows_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Style for the selected tab label: 32 px text with a vertical gradient from near-white to a
    /// warm tan.
    /// </summary>
    private void Lableliang(UILabel label)
    {
        label.fontSize = 32;
        label.gradientTop = new Color(254 / 255f, 251 / 255f, 253 / 255f); ;
        label.gradientBottom = new Color(226 / 255f, 189 / 255f, 131 / 255f); ;
    }
    /// <summary>
    /// Style for unselected tab labels: 28 px text with a darker brown gradient; every Toggle
    /// method applies it to the six labels it does not highlight.
    /// </summary>
    private void Lablehui(UILabel label)
    {
        label.fontSize = 28;
        label.gradientTop = new Color(174 / 255f, 161 / 255f, 140 / 255f); ;
        label.gradientBottom = new Color(133 / 255f, 113 / 255f, 81 / 255f);
    }

    /// <summary>
    /// 新手引导动态按钮路径
    /// </summary>
    /// <param name="type">param2====新手引导杯莫="3" 装备   5宝物 4装备碎片</param>
    /// <param name="itemID">param3 目标Item的ID,为0则为第一个</param>
    /// <param name="btnPath">param4 动态按钮路径,为""则为整个Item</param>
    /// <returns></returns>
    override public Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        Transform retTran = null;
        // Cleared on every call; each Toggle method sets it back to true.
        isGuide = false;

        // Each guide type works only when FaceToggle already names its tab. The list is redrawn
        // and scrolled to the start before the cell is located.
        if (type == 3)//装备
        {
            if (FaceToggle != EquipFaceToggle.equip)
            {
                EDebug.Log("请确保在装备页签下");
                return null;
            }
            view.Equipwrap.ResetAllItem();   //更新
            view.Equip_sv.ResetPosition();   //归零

            // The target is the entry sharing equipId with itemID's equipment. If that ID is
            // unknown or not in the list, the first entry with refineLv below 1 is used, and
            // failing that entry 0. Example: an unknown ID with refineLv values [2, 0, 1] gives
            // index 1.
            int index = -1;
            EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipByIteamID(itemID);
            List<EquipUnit> data = ALDAREX.GameDataMgr.equipData.GetEquipList();

            if (equip == null)
            {
                EDebug.Log("新手引导--未找到指定ID的item");

                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].refineLv < 1)
                    {
                        index = i;
                        break;
                    }
                }
            }

            else
            {
                for (int i = 0; i < data.Count; i++)
                {
                    if (equip.equipId == data[i].equipId)
                    {
                        index = i;
                        break;
                    }
                }
            }

            if (index == -1)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].refineLv < 1)
                    {

                        index = i;
                        break;
                    }
                }
                if (index == -1)
                {
                    index = 0;
                }
            }

            // zhiDing receives the chosen index minus one and the list count. When btnPath is
            // non-empty the result is narrowed to that child, and a missing child leaves null
            // after logging.
            retTran = view.Equipwrap.zhiDing(index - 1, data.Count);
            if (retTran != null && !string.IsNullOrEmpty(btnPath))
            {
                retTran = retTran.Find(btnPath);
                if (retTran == null)
                {
                    EDebug.Log("新手引导--获取装备或宝物的动态按钮路径---即param3错误");
                }
            }
        }
        else if (type == 5)//宝物
        {
            if (FaceToggle != EquipFaceToggle.baowu)
            {
                EDebug.Log("请确保在宝物页签下");
                return null;
            }
            view.Baowuwrap.ResetAllItem();   //更新
            view.Baowu_sv.ResetPosition();   //归零

            // Index defaults to 0 and the loop has no break, so the last entry with a matching
            // equipId wins; an unknown itemID returns null at once.
            int index = 0;
            EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipByIteamID(itemID);
            if (equip == null)
            {
                EDebug.Log("新手引导--未找到指定ID的item"); return null;
            }
            List<EquipUnit> data = ALDAREX.GameDataMgr.equipData.GetBaowuList();
            for (int i = 0; i < data.Count; i++)
            {

                if (equip.equipId == data[i].equipId) { index = i; }
            }
            retTran = view.Baowuwrap.zhiDing(index - 1, data.Count);
            if (retTran != null && !string.IsNullOrEmpty(btnPath))
            {
                retTran = retTran.Find(btnPath);
                if (retTran == null)
                {
                    EDebug.Log("新手引导--获取装备或宝物的动态按钮路径---即param3错误");
                }
            }
        }
        else if (type == 4)//装备碎片
        {
            if (FaceToggle != EquipFaceToggle.Chip)
            {
                EDebug.Log("请确保在碎片页签下");
                return null;
            }
            view.Chipwrap.ResetAllItem();   //更新
            view.Chip_sv.ResetPosition();   //归零

            int index = 0;
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnit(itemID);
            if (unit == null)
            {
                EDebug.Log("新手引导--未找到指定ID的item"); return null;
            }
            List<PropUnit> data = ALDAREX.GameDataMgr.propData.GetEquipChipList();
            // IndexOf compares with the default equality of PropUnit against the unit returned by
            // GetPropUnit. A unit not in the chip list gives -1, so zhiDing then receives -2.
            index = data.IndexOf(unit);
            retTran = view.Chipwrap.zhiDing(index - 1, data.Count);
            if (retTran != null && !string.IsNullOrEmpty(btnPath))
            {
                retTran = retTran.Find(btnPath);
                if (retTran == null)
                {
                    EDebug.Log("新手引导--获取装备碎片的动态按钮路径---即param3错误");
                }
            }
        }
        else
        {
            // Any other type only logs, and null is returned.
            EDebug.Log("新手引导--获取任务的动态按钮类型错误或者界面ID---即param2或param1错误");
        }

        return retTran;
    }

    /// <summary>
    /// Only empties the bag count label; called by ToggleProp and by UpdatePanel when the prop tab
    /// is active.
    /// </summary>
    public void SetBagNumContent()
    {
        view.BagNum_txt.text = "";
    }
}
