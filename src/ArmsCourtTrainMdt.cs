/*
 * Drives the panel for training one arms book, which is the unit held in
 * data.nowTrainArmsBookUnit. It has two modes, level-up and advance. It lists the books that can
 * be trained, shows the attributes and the material costs for the next step, and sends the upgrade
 * or advance request. OnInit wires the buttons and loads two prefabs asynchronously: the pooled
 * rows of a wrap-content book list and the level attribute rows. OnOpen resets to level mode,
 * reloads the book list, subscribes to the refresh event and calls UpdataMain. UpdataMain is the
 * single refresh path. It sets the mode visuals, then runs UpdataLevelAttributes or UpdataAdvance.
 * Those two methods set the material flags that OnClickTrain reads, so a train click always acts
 * on the last refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;
using ZMG;

public class ArmsCourtTrainMdt : UI.MediatorBase<ArmsCourtTrainView>
{
    /// <summary>
    /// Shared game data; the selected book is read from it and written back to it, so the selection
    /// survives closing and reopening the panel.
    /// </summary>
    ArmsCourtData data;
    /// <summary>
    /// Local copy of the selected book, re-read in OnOpen and replaced on a list-item click.
    /// </summary>
    ArmsBookUnit unit;
    /// <summary>
    /// Picks which branch UpdataMain and OnClickTrain take; OnOpen and OnDestroy reset it to level.
    /// </summary>
    NowToggle toggle = NowToggle.level;
    List<ArmsBooksAttItem> levelAttItemList = new List<ArmsBooksAttItem>();
    List<ArmsBooksAttItem> advanceAttItemList = new List<ArmsBooksAttItem>();
    /// <summary>
    /// Source of the scrolling book list; replaced on each OnOpen and indexed by the absolute wrap
    /// index.
    /// </summary>
    List<ArmsBookUnit> needTrainArmsList = new List<ArmsBookUnit>();
    BoxCollider trainBox;
    /// <summary>
    /// Maps each pooled row GameObject to its controller, so wrap callbacks and row clicks can find
    /// the item from the object NGUI hands back.
    /// </summary>
    Dictionary<GameObject, ArmsBookItem> armsBookItemDic = new Dictionary<GameObject, ArmsBookItem>();

    InstanceIconItem armsBookIcon;

    /// <summary>
    /// Whether the player holds enough of each of the three level-up materials; set by
    /// UpdataLevelAttributes and read by OnClickTrain.
    /// </summary>
    bool isLvPropFull01, isLvPropFull02, isLvPropFull03;
    /// <summary>
    /// Same for advance, except that slot 1 compares a count of eligible books, not a prop amount.
    /// </summary>
    bool isAdPropFull01, isAdPropFull02, isAdPropFull03;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenArmsCourtTrain);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    enum NowToggle
    {
        //升级
        level,
        //进阶
        advance,
    }

    //mediator回调
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.armsCourtData;
        unit = data.nowTrainArmsBookUnit;
        armsBookIcon = new InstanceIconItem(view.ArmsBookIcon_go, IconType.Icon_goods);
        trainBox = view.Train_sp.GetComponent<BoxCollider>();
        // Both loads finish later, so the first UpdataMain from OnOpen may run before any rows
        // exist; loops over the row collections simply do nothing until then.
        CreatArmsBookItem();
        CreatLevelAttributesItem();
        UIEventListener.Get(view.Sprite_UpgradeButton_sp.gameObject).onClick = OnClickLevel;
        UIEventListener.Get(view.Sprite_AdvancedButton_sp.gameObject).onClick = OnClickAdvance;
        UIEventListener.Get(view.Sprite_Close_go).onClick = OnClickClose;
        UIEventListener.Get(view.Train_sp.gameObject).onClick = OnClickTrain;

    }

    public override void OnOpen()
    {
        unit = data.nowTrainArmsBookUnit;
        // Nested panels get one more depth than the view so NGUI draws them above the base panel.
        view.Panel_Advanced_pn.depth = view.depth + 1;
        view.Panel_ArmsBook_pn.depth = view.depth + 1;
        view.Panel_LevelAttributes_pn.depth = view.depth + 1;
        // Registered on every open and removed in OnClose, so the listener only lives while the
        // panel is shown.
        ZEventCenter.AddEventListener("AMRSCOURT_UPDATATARIN", UpdataMain);
        ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_CLOSEEVERONE_TOWLV"));
        // Each open starts in level mode, whatever mode was used last time.
        toggle = NowToggle.level;
        needTrainArmsList = data.ReturnTrainArmsBook();
        UpdataMain(null);
    }

    //创建兵书列表的item用来转
    void CreatArmsBookItem()
    {
        AssetMgr.LoadAssetAsync("UI/ArmsCourtUI/ArmsBookItem.prefab", (ABLoadOperation.AssetOperation ao) =>
        {
            // Drops any rows from an earlier load before eight new pooled rows are created.
            UI.ItemBase.ClearItemBase<ArmsBookItem>(armsBookItemDic);
            GameObject prefab_go = (GameObject)ao.GetAsset();
            prefab_go.GetComponent<UIDragScrollView>().scrollView = view.Panel_ArmsBook_pn.GetComponent<UIScrollView>();
            // Only eight row objects exist; the wrap content recycles them, and how many books are
            // shown is set by minIndex.
            for (int i = 0; i < 8; i++)
            {
                GameObject go = NGUITools.AddChild(view.grid_armsBooks_warp.gameObject, prefab_go.gameObject);
                ArmsBookItem item = new ArmsBookItem();
                item.OnAwake(go);
                armsBookItemDic.Add(go, item);
                UIEventListener.Get(go).onClick = OnClickHaveArmsBookItem;
            }
            view.grid_armsBooks_warp.onInitializeItem = UpdataHaveArmsBooksWrap;
            // Wrap indices run from 0 down to minIndex. With 5 books minIndex is -4, so realIndex
            // covers 0 to -4, and UpdataHaveArmsBooksWrap turns that into list index 0 to 4 with
            // Abs.
            view.grid_armsBooks_warp.minIndex = -(Mathf.CeilToInt(needTrainArmsList.Count) - 1);
            view.grid_armsBooks_warp.LieShu = 1;
            view.grid_armsBooks_warp.maxIndex = 0;
            view.grid_armsBooks_warp.enabled = true;
            view.grid_armsBooks_warp.cullContent = false;
            view.grid_armsBooks_warp.ResetAllItem(false);
            view.panel_armsBooks_sv.ResetPosition();
        });

    }

    void CreatLevelAttributesItem()
    {
        AssetMgr.LoadAssetAsync("UI/ArmsCourtUI/ArmsBooksAttItem.prefab", (ABLoadOperation.AssetOperation ao) =>
        {

            GameObject prefab_go = (GameObject)ao.GetAsset();
            // Builds one row per current-level attribute of the book selected at load time. Each
            // index i is paired with the same index of the next-level array.
            for (int i = 0; i < unit.ArmsBookNowLvAtiArray.Length; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_LevelAttributes_grd.gameObject, prefab_go);
                ArmsBooksAttItem item = new ArmsBooksAttItem();
                item.OnAwake(go);
                item.UpdataLevelAttItem(unit.ArmsBookNowLvAtiArray[i], unit.ArmsBookNextLvAtiArray[i], unit.IsMaxLevel);
                levelAttItemList.Add(item);
            }
            view.Grid_LevelAttributes_grd.Reposition();
            view.Grid_LevelAttributes_grd.repositionNow = true;
        });
    }

    void UpdataHaveArmsBooksWrap(GameObject go, int wrapIndex, int realIndex)
    {
        ArmsBookItem item = armsBookItemDic[go];
        int index = Mathf.Abs(realIndex);
        // Recycled rows past the end of the list are hidden rather than filled.
        if (index >= needTrainArmsList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.RefreshArmsBookItem(needTrainArmsList[index], true);
    }

    void UpdataLevelAttributes()
    {
        // At max level the attribute panel is hidden and the max-level label is shown instead.
        view.Panel_LevelAttributes_pn.gameObject.SetActive(!unit.IsMaxLevel);
        view.Label_MaxLv_go.gameObject.SetActive(unit.IsMaxLevel);

        JSCDepositaryExpCfg nowCfg = CfgMgr.Instance.GetDepositaryExpCfg(unit.DepositaryExpCfgID);
        // The next-level config id is depositaryExpCfgID * 1000 + level + 1; id 12 at level 3
        // gives 12004. At max level the current config is reused, so the material slots still have
        // a row to read.
        JSCDepositaryExpCfg nextCfg = unit.IsMaxLevel ? nowCfg : CfgMgr.Instance.GetDepositaryExpCfg((int)(unit.depositaryExpCfgID * 1000 + unit.ArmsBooklv + 1));
        // Each flag is true when the bag holds at least the listed count of that material; SetItem
        // uses it to colour the count.
        isLvPropFull01 = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)nextCfg.lvMaterial1, nextCfg.lvMaterialNum1);
        isLvPropFull02 = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)nextCfg.lvMaterial2, nextCfg.lvMaterialNum2);
        isLvPropFull03 = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)nextCfg.lvMaterial3, nextCfg.lvMaterialNum3);

        SetItem(nextCfg.lvMaterial1, nextCfg.lvMaterialNum1, view.Sprite_item1_sp, view.Label_Item1Num_txt, unit.IsMaxLevel, isLvPropFull01);
        SetItem(nextCfg.lvMaterial2, nextCfg.lvMaterialNum2, view.Sprite_item2_sp, view.Label_Item2Num_txt, unit.IsMaxLevel, isLvPropFull02);
        SetItem(nextCfg.lvMaterial3, nextCfg.lvMaterialNum3, view.Sprite_item3_sp, view.Label_Item3Num_txt, unit.IsMaxLevel, isLvPropFull03);

        view.table_PropTable_go.Reposition();
        view.table_PropTable_go.repositionNow = true;

        // Refreshes the existing rows in place; this assumes both level arrays have at least as
        // many entries as the rows built at load time.
        for (int i = 0; i < levelAttItemList.Count; i++)
        {
            levelAttItemList[i].UpdataLevelAttItem(unit.ArmsBookNowLvAtiArray[i], unit.ArmsBookNextLvAtiArray[i], unit.IsMaxLevel);
        }
        view.Grid_LevelAttributes_grd.Reposition();
    }

    void UpdataAdvance()
    {
        JSCDepositaryTypeCfg nowCfg = CfgMgr.Instance.GetDepositaryTypeCfg(unit.DepositaryTypeCfgID);
        // The next advance config id is depositaryTypeCfgID * 100 + star + 1; type 5 at star 2
        // gives 502.
        JSCDepositaryTypeCfg nextCfg = unit.IsMaxAdvance ? nowCfg : CfgMgr.Instance.GetDepositaryTypeCfg((int)(unit.depositaryTypeCfgID * 100 + unit.ArmsBookStar + 1));
        // Advance slot 1 is paid with other copies of the book, so its readiness is the count
        // returned for this item id and book ID, not a bag lookup.
        int canAdvaceNum = data.ReturnCanAdvaceArms(unit.ItemID, unit.ID).Count;
        isAdPropFull01 = canAdvaceNum >= nextCfg.lvMaterialNum1;
        isAdPropFull02 = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)nextCfg.lvMaterial2, nextCfg.lvMaterialNum2);
        isAdPropFull03 = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)nextCfg.lvMaterial3, nextCfg.lvMaterialNum3);

        SetItem(nextCfg.lvMaterial1, nextCfg.lvMaterialNum1, view.Sprite_item1_sp, view.Label_Item1Num_txt, unit.IsMaxAdvance, isAdPropFull01);
        SetItem(nextCfg.lvMaterial2, nextCfg.lvMaterialNum2, view.Sprite_item2_sp, view.Label_Item2Num_txt, unit.IsMaxAdvance, isAdPropFull02);
        SetItem(nextCfg.lvMaterial3, nextCfg.lvMaterialNum3, view.Sprite_item3_sp, view.Label_Item3Num_txt, unit.IsMaxAdvance, isAdPropFull03);

        view.Panel_Advanced_pn.gameObject.SetActive(!unit.IsMaxAdvance);
        view.Label_MaxAdvance_go.gameObject.SetActive(unit.IsMaxAdvance);

        // Texts are rebuilt before ResetPosition so the tables lay out the new content.
        NowAdvanceAtt();
        NextAdvanceAtt();

        ResetPosition();
    }

    /// <summary>
    /// Each table is laid out at once, and repositionNow asks NGUI to lay it out again on its next
    /// update, after labels have resized.
    /// </summary>
    void ResetPosition()
    {
        view.panel_Advanced_sv.ResetPosition();
        view.table_advanceTro.Reposition();
        view.table_advanceTro.repositionNow = true;
        view.table_PropTable_go.Reposition();
        view.table_PropTable_go.repositionNow = true;
        view.table_advanceNow.Reposition();
        view.table_advanceNow.repositionNow = true;
        view.table_advanceNext.Reposition();
        view.table_advanceNext.repositionNow = true;
    }

    void NowAdvanceAtt()
    {
        // When the array is empty, the special labels keep their previous text and visibility;
        // only the ordinary description is updated.
        if (unit.NowAdvancedAttArray.Length != 0)
        {
            string specialNow01_string = "";
            string specialNow02_string = "";
            for (int i = 0; i < unit.NowAdvancedAttArray.Length; i++)
            {
                ArmsBookAttUnit now = unit.NowAdvancedAttArray[i];
                if (!string.IsNullOrEmpty(now.armsBookAttType))
                {
                    // Even indices fill column 1 and odd indices fill column 2. Entries with an
                    // empty type are skipped but keep their index, so types A, "", C put both A
                    // and C in column 1.
                    if (i % 2 == 0)
                    {
                        specialNow01_string += JSUtil.FormatUIString(500238, JSUtil.GetAttributeName(now.armsBookAttType), now.armsBookAttNum) + "\n";
                    }
                    else
                    {
                        specialNow02_string += JSUtil.FormatUIString(500238, JSUtil.GetAttributeName(now.armsBookAttType), now.armsBookAttNum) + "\n";
                    }
                }
            }
            // The whole special block is shown only when column 1 has text.
            view.Obj_SpecialNowAtt_go.SetActive(specialNow01_string.Length > 0);
            // Drops the trailing newline added after the last entry.
            view.Label_SpecialNow01_txt.text = specialNow01_string.Length > 0 ? specialNow01_string.Remove(specialNow01_string.Length - 1) : "";
            view.Label_SpecialNow02_txt.text = specialNow02_string.Length > 0 ? specialNow02_string.Remove(specialNow02_string.Length - 1) : "";
        }
        view.Label_OrdinaryNow_txt.text = unit.buffDesNow;
        view.Label_OrdinaryNow_txt.gameObject.SetActive(!string.IsNullOrEmpty(unit.buffDesNow));
    }

    void NextAdvanceAtt()
    {
        // Mirrors NowAdvanceAtt for the next star, using the next-value format and the next-side
        // labels.
        if (unit.NextAdvancedAttArray.Length != 0)
        {
            string specialNow01_string = "";
            string specialNow02_string = "";
            for (int i = 0; i < unit.NextAdvancedAttArray.Length; i++)
            {
                ArmsBookAttUnit next = unit.NextAdvancedAttArray[i];
                if (!string.IsNullOrEmpty(next.armsBookAttType))
                {
                    if (i % 2 == 0)
                    {
                        specialNow01_string += JSUtil.FormatUIString(500239, JSUtil.GetAttributeName(next.armsBookAttType), next.armsBookAttNum) + "\n";
                    }
                    else
                    {
                        specialNow02_string += JSUtil.FormatUIString(500239, JSUtil.GetAttributeName(next.armsBookAttType), next.armsBookAttNum) + "\n";
                    }
                }
            }
            view.Obj_SpecialNextAtt_go.SetActive(specialNow01_string.Length > 0);
            view.Label_SpecialNext01_txt.text = specialNow01_string.Length > 0 ? specialNow01_string.Remove(specialNow01_string.Length - 1) : "";
            view.Label_SpecialNext02_txt.text = specialNow02_string.Length > 0 ? specialNow02_string.Remove(specialNow02_string.Length - 1) : "";
        }
        view.Label_OrdinaryNext_txt.text = unit.buffDesNext;
    }

    /// <summary>
    /// The event argument is ignored, so the same method serves as the event listener and as a
    /// direct refresh with null.
    /// </summary>
    void UpdataMain(ZEvent e)
    {
        armsBookIcon.mTransform.gameObject.SetActive(true);
        // Filling the icon is deferred into the callback given to SetIconType.
        armsBookIcon.SetIconType(() =>
        {
            armsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
            armsBookIcon.GoodsIcon.SetTipsFace(false);
        });
        view.Advanced_go.SetActive((toggle == NowToggle.advance));
        view.LevelAttributes_go.SetActive((toggle == NowToggle.level));
        view.Sprite_UpgradeButton_sp.GetComponent<UIToggle>().Set(toggle == NowToggle.level);
        view.Sprite_AdvancedButton_sp.GetComponent<UIToggle>().Set(toggle == NowToggle.advance);
        // Each button has a B and a Y label; exactly one of each pair is visible, depending on
        // whether that button's mode is active.
        view.Label_UpgradeB_go.SetActive((toggle == NowToggle.level));
        view.Label_UpgradeY_go.SetActive((toggle != NowToggle.level));
        view.Label_AdvancedB_go.SetActive((toggle == NowToggle.advance));
        view.Label_AdvancedY_go.SetActive((toggle != NowToggle.advance));
        if (toggle == NowToggle.level)
        {
            view.Label_tranin_txt.text = JSUtil.FormatUIString(143);
            // At the cap, the train button is darkened and its collider is turned off, so clicks
            // never reach OnClickTrain.
            view.Train_sp.color = unit.IsMaxLevel ? Color.black : Color.white;
            trainBox.enabled = !unit.IsMaxLevel;
            UpdataLevelAttributes();
        }
        if (toggle == NowToggle.advance)
        {
            view.Label_tranin_txt.text = JSUtil.FormatUIString(300008);
            view.Train_sp.color = unit.IsMaxAdvance ? Color.black : Color.white;
            trainBox.enabled = !unit.IsMaxAdvance;
            UpdataAdvance();
        }
        // Reapplied on every refresh, and ResetAllItem(true) re-runs the wrap callback so the
        // visible rows redraw with current data.
        view.grid_armsBooks_warp.minIndex = -(Mathf.CeilToInt(needTrainArmsList.Count) - 1);
        view.grid_armsBooks_warp.ResetAllItem(true);
    }

    /// <summary>
    /// A non-positive material id hides the slot and leaves its sprite and label untouched.
    /// Otherwise the label shows the required count, or "0" at the cap, in red when the player
    /// lacks it: needing 3 and holding 1 shows a red "3".
    /// </summary>
    public void SetItem(int materialId, int materialNum, UISprite itemSprite, UILabel itemLabel, bool isMax, bool propFull)
    {
        if (materialId > 0)
        {
            itemSprite.spriteName = CfgMgr.Instance.GetItemCfg(materialId).largeIcon;
            itemLabel.text = isMax ? "0" : materialNum.ToString();
            itemLabel.color = propFull || isMax ? Color.white : Color.red;
        }
        itemSprite.gameObject.SetActive(materialId > 0);
    }

    void OnClickHaveArmsBookItem(GameObject go)
    {
        // Storing the selection in the shared data lets OnOpen restore it the next time the panel
        // opens.
        data.nowTrainArmsBookUnit = armsBookItemDic[go].unit;
        unit = data.nowTrainArmsBookUnit;
        UpdataMain(null);
    }
    void OnClickLevel(GameObject go)
    {
        toggle = NowToggle.level;
        UpdataMain(null);
    }
    void OnClickAdvance(GameObject go)
    {
        toggle = NowToggle.advance;
        UpdataMain(null);
    }
    void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseArmsCourtTrainFace();
    }
    /// <summary>
    /// Uses the flags from the last refresh; only the first two material flags gate each request,
    /// while the third only affects the label colour.
    /// </summary>
    void OnClickTrain(GameObject go)
    {
        if (toggle == NowToggle.level)
        {
            if (unit.IsMaxLevel)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS, 0, JSUtil.FormatUIString(2070));
                return;
            }
            if (!isLvPropFull01 || !isLvPropFull02)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS, 0, JSUtil.FormatUIString(40721));
                return;
            }
            // Asks for the target level, which is the current level plus one.
            MsgArmsCourt.Instance.ReqArmsBookUpgrade(unit.ID, unit.ArmsBooklv + 1);
        }

        if (toggle == NowToggle.advance)
        {
            if (unit.IsMaxAdvance)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS, 0, JSUtil.FormatUIString(2070));
                return;
            }
            if (!isAdPropFull01 || !isAdPropFull02)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS, 0, JSUtil.FormatUIString(40721));
                return;
            }
            // Same next-star id formula as UpdataAdvance.
            JSCDepositaryTypeCfg nextCfg = CfgMgr.Instance.GetDepositaryTypeCfg((int)(unit.depositaryTypeCfgID * 100 + unit.ArmsBookStar + 1));
            List<string> unitIDList = data.ReturnCanAdvaceArms(unit.ItemID, unit.ID);
            // Sends exactly the required number of copies: with 5 candidates and 3 needed,
            // RemoveRange(3, 2) keeps the first three.
            if (unitIDList.Count > nextCfg.lvMaterialNum1)
            {
                unitIDList.RemoveRange(nextCfg.lvMaterialNum1, unitIDList.Count - nextCfg.lvMaterialNum1);
            }
            MsgArmsCourt.Instance.ReqArmsBookAdvance(unit.ID, unitIDList);
        }

    }


    public override void OnClose()
    {
        // Pairs with the AddEventListener in OnOpen.
        ZEventCenter.RemoveEventListener("AMRSCOURT_UPDATATARIN", UpdataMain);
    }

    public override void OnDestroy()
    {
        // Clears the icon and every pooled item controller, and resets the mode, so a later OnInit
        // starts from empty collections.
        base.OnDestroy();
        armsBookIcon.Clear();
        armsBookIcon = null;
        data = null;
        unit = null;
        trainBox = null;
        toggle = NowToggle.level;
        UI.ItemBase.ClearItemBase<ArmsBooksAttItem>(levelAttItemList);
        UI.ItemBase.ClearItemBase<ArmsBookItem>(armsBookItemDic);
        UI.ItemBase.ClearItemBase<ArmsBooksAttItem>(advanceAttItemList);
    }
}
