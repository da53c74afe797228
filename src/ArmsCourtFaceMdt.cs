/*
 * Drives a panel where a player picks a hero from the formation list and equips, swaps, removes or
 * trains that hero's "arms books" through server requests. OnInit builds the hero icons and a pool
 * of recycled backpack items, and OnOpen resets the slot and sort state, then selects the first
 * hero. Most actions end in UpdateMainLook, which reloads the current hero and the sorted backpack
 * list from the shared ArmsCourtData, then redraws the slot icons and the wrapped list. Two
 * overlay windows, the equipped book and the backpack book, are tracked by two flags that decide
 * which buttons and labels they show. Event listeners added in OnOpen are removed in OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using CEvent;
using ZMG;

public class ArmsCourtFaceMdt : UI.MediatorBase<ArmsCourtView>
{
    private ArmsCourtData data;

    // 过滤集合后的背包内的秘籍书
    private List<ArmsBookUnit> packArmsBookList = new List<ArmsBookUnit>();
    /// <summary>
    /// Holds hero icons in the same order as the list from data.ReturnHeroList(), so UpdataHeroItem
    /// can reuse or trim them by index.
    /// </summary>
    private List<TeamUIHeroIcon> heroItemList = new List<TeamUIHeroIcon>();
    /// <summary>
    /// Maps each icon's GameObject back to its wrapper, because click callbacks only receive the
    /// clicked GameObject.
    /// </summary>
    Dictionary<GameObject, TeamUIHeroIcon> heroItemDic = new Dictionary<GameObject, TeamUIHeroIcon>();
    /// <summary>
    /// Holds the six pooled list items; the wrap grid recycles them, so each one's displayed book
    /// changes as the list scrolls.
    /// </summary>
    Dictionary<GameObject, ArmsBookItem> armsBookItemDic = new Dictionary<GameObject, ArmsBookItem>();

    /// <summary>
    /// Template that CreatHeroTag clones for each hero slot icon.
    /// </summary>
    GameObject resHerogo;

    #region Override Method
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenArmsCourt); }
    }

    public override int needPanelNum
    {
        get { return 8; }
    }

    /// <summary>
    /// True while the equipped-book window is shown; with packInterFaceIsOpen it decides which
    /// buttons the two windows show.
    /// </summary>
    bool equipInterFaceIsOpen;
    bool packInterFaceIsOpen;

    private EquipPosEnum equipPos;
    private HeroUnit heroUnit;
    private InstanceIconItem equipArmsBookIcon;
    private InstanceIconItem packArmsBookIcon;

    /// <summary>
    /// Runs before OnOpen; it binds every button once, so OnOpen only has to reset state and
    /// redraw.
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.armsCourtData;
        resHerogo = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/ArmsCourtUI/TeamUIHeroIcon.prefab");

        UIEventListener.Get(view.EquipCloseBtn_sp.gameObject).onClick = OnClickEquipClose;
        UIEventListener.Get(view.BackCloseBtn_sp.gameObject).onClick = OnClickBackClose;
        UIEventListener.Get(view.CloseTwo_go.gameObject).onClick = OnClickTwoClose;
        UIEventListener.Get(view.Sprite_EquipUninstall_sp.gameObject).onClick = OnClickUninstallArmsBook;
        UIEventListener.Get(view.Sprite_BackUninstall_sp.gameObject).onClick = OnClickEquipArmsBook;
        UIEventListener.Get(view.Sprite_EquipTrain_sp.gameObject).onClick = OnClickTrainEquip;
        UIEventListener.Get(view.Sprite_BackTrain_sp.gameObject).onClick = OnClickTrainBack;
        UIEventListener.Get(view.OneUninstall_sp.gameObject).onClick = OnClickOneKeyUninstall;
        UIEventListener.Get(view.Sprite_level_sp.gameObject).onClick = OnClickSortLevel;
        UIEventListener.Get(view.Sprite_advance_sp.gameObject).onClick = OnClickSortAdvance;
        UIEventListener.Get(view.Sprite_quality_sp.gameObject).onClick = OnClickSortQuality;
        UIEventListener.Get(view.Sprite_sortRule_sp.gameObject).onClick = OnClickSortRule;

        for (int i = 0; i < view.armsBookEquipPosItems.Length; i++)
        {
            // Every slot button shares one handler, which finds the clicked slot by comparing
            // GameObjects.
            UIEventListener.Get(view.armsBookEquipPosItems[i].mTransform.gameObject).onClick = OnClickEquipPos;
        }

        // The two detail windows each get one reusable goods icon that is re-initialised with the
        // current book's item id.
        equipArmsBookIcon = new InstanceIconItem(view.EquipBookIcon_go, IconType.Icon_goods);
        packArmsBookIcon = new InstanceIconItem(view.BackpackBookIcon_go, IconType.Icon_goods);

        // Builds one icon per formation slot up front; UpdataHeroItem later trims or extends this
        // set when the formation size changes.
        CreateHeroTagList();
        CreateArmsBookItem();
    }

    public override void OnOpen()
    {
        // Depth order from back to front: hero and book lists, then the shared close layer, then
        // the two book windows, then their attribute scroll panels, so each window draws over the
        // close layer it sits on.
        view.Panel_heroList_pn.depth = view.depth + 1;
        view.Panel_ArtsBooks_pn.depth = view.depth + 1;

        view.Panel_EquipAtt_pn.depth = view.depth + 4;
        view.Panel_BackAtt_pn.depth = view.depth + 4;

        view.Panel_CloseTwo_pn.depth = view.depth + 2;
        view.Backpack_go.GetComponent<UIPanel>().depth = view.depth + 3;
        view.EquipPack_go.GetComponent<UIPanel>().depth = view.depth + 3;

        // These listeners must match the removals in OnClose; otherwise a closed panel would keep
        // receiving refreshes.
        ZEventCenter.AddEventListener("ARMSCOURT_UPDATAMAIN", UpdateMainLook);
        ZEventCenter.AddEventListener("ARMSCOURT_CLOSEEVERONE_TOWLV", CloseTwoLv);
        ZEventCenter.AddEventListener("ARMSCOURT_REDPOINT", UpdataRedPoint);

        // Each open starts on the first ordinary slot, sorted by level in descending order.
        data.nowEquipPos = EquipPosEnum.ordinary01;
        data.sortType = SortType.level;
        data.sortRule = SortRule.descending;

        view.EquipPack_go.SetActive(false);
        view.Backpack_go.SetActive(false);
        view.Panel_CloseTwo_pn.gameObject.SetActive(false);

        packInterFaceIsOpen = false;
        equipInterFaceIsOpen = false;

        // UpdataHeroItem selects the first slot's icon through OnHeroButtonClick, which sets the
        // current hero id that UpdateMainLook then reads.
        UpdataHeroItem();
        UpdateMainLook(null);
        UpdataRedPoint(null);
    }

    private void CreateArmsBookItem()
    {
        // The prefab loads asynchronously, so the pool and the wrap settings exist only once this
        // callback has run.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/ArmsCourtUI/ArmsBookItem.prefab", ao =>
        {
            // Clears any earlier pool first, so a second run of the callback does not add
            // duplicate keys to the dictionary.
            UI.ItemBase.ClearItemBase<ArmsBookItem>(armsBookItemDic);
            GameObject go = (GameObject)ao.GetAsset();

            // Set on the prefab before cloning, so every clone can drag the book list's scroll
            // view.
            go.GetComponent<UIDragScrollView>().scrollView = view.Panel_ArtsBooks_pn.GetComponent<UIScrollView>();

            // 初始化UI 相关
            for (int i = 0; i < 6; i++)
            {
                // Six clones are enough because the wrap grid reuses them for any number of books.
                GameObject t_box = NGUITools.AddChild(view.grid_armsBooks_warp.gameObject, go);
                ArmsBookItem sc = new ArmsBookItem();
                sc.OnAwake(t_box);
                armsBookItemDic.Add(t_box, sc);
                UIEventListener.Get(t_box).onClick = OnClickPackArms;
            }
            view.grid_armsBooks_warp.onInitializeItem = ArmsBookWrapUpdata;

            // The wrap counts indices downward from maxIndex 0, so minIndex is -(Count-1): ten
            // books give realIndex 0 to -9, and ArmsBookWrapUpdata turns those into list indices 0
            // to 9.
            view.grid_armsBooks_warp.minIndex = -packArmsBookList.Count + 1;
            view.grid_armsBooks_warp.LieShu = 1;
            view.grid_armsBooks_warp.maxIndex = 0;
            view.grid_armsBooks_warp.enabled = true;
            view.grid_armsBooks_warp.cullContent = false;
            view.grid_armsBooks_warp.ResetAllItem(false);
            view.panel_armsBooks_sv.ResetPosition();
        });
    }

    private TeamUIHeroIcon CreatHeroTag(PlayerData.FightingPos heroFightPos)
    {
        // The icon is parented by its slot location, and it is named after the hero id.
        GameObject t_box = GameObject_Instantiate.Instantiate(resHerogo);
        SetHeroParent(t_box, heroFightPos);
       
        t_box.name = EString.EFormat("ID_{0}", heroFightPos.heroID);
        UIEventListener.Get(t_box).onClick = OnHeroButtonClick;
        TeamUIHeroIcon sc = new TeamUIHeroIcon();
        sc.OnAwake(t_box);
        sc.Init((int)heroFightPos.location, 1);
        heroItemDic.Add(t_box, sc);
        heroItemList.Add(sc);

        return sc;
    }

    private void CreateHeroTagList()
    {
        // Creates icons only; the lock state and hero contents are filled in later by
        // UpdataHeroItem.
        List<PlayerData.FightingPos> posList = data.ReturnHeroList();
        for (int i = 0; i < posList.Count; i++)
        {
            CreatHeroTag(posList[i]);
        }
    }

    #endregion

    #region 更新大界面
    /// <summary>
    /// 秘境界面 刷新
    /// </summary>
    private void UpdateMainLook(ZEvent e)
    {
        // UpdataMainData must run before the slot loop, because it sets heroUnit, which the loop
        // reads.
        UpdataSortType();
        UpdataMainData();
        SetSelectedSize();

        for (int i = 0; i < view.armsBookEquipPosItems.Length; i++)
        {
            // Moves the selection frame onto whichever slot button matches the current slot.
            if (view.armsBookEquipPosItems[i].equipPos == data.nowEquipPos)
            {
                Vector3 t_posi = view.armsBookEquipPosItems[i].mTransform.localPosition;
                view.Sprite_Selected_go.transform.localPosition = new Vector3(t_posi.x, t_posi.y, t_posi.z);
            }

            // Slot button i shows armsBookList[i], so the order of armsBookEquipPosItems must
            // match the hero's book array.
            view.armsBookEquipPosItems[i].UpdataArmsBookEquip(heroUnit.armsBookList[i], heroUnit);
        }

        // The list length can change after equipping or removing a book, so the wrap range is
        // recomputed from the fresh list before the items are redrawn.
        view.grid_armsBooks_warp.minIndex = -packArmsBookList.Count + 1;
        view.grid_armsBooks_warp.ResetAllItem(true);
        view.panel_armsBooks_sv.ResetPosition();
    }

    /// <summary>
    /// 更新背包内的秘籍数据
    /// </summary>
    private void UpdataMainData()
    {
        // Rebuilds the backpack list for the selected hero, then sorts it in place by
        // data.sortType and data.sortRule.
        packArmsBookList = data.ReturnPackArmsBook(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        data.SortRuleUpdata(packArmsBookList);
        heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
    }

    /// <summary>
    /// 背包内的秘籍 刷新背
    /// </summary>
    private void ArmsBookWrapUpdata(GameObject go, int wrapIndex, int realIndex)
    {
        // Called by the wrap grid for each pooled item; realIndex is zero or negative because of
        // the minIndex/maxIndex setup in CreateArmsBookItem.
        ArmsBookItem sc = armsBookItemDic[go];
        // Example: realIndex -3 shows packArmsBookList[3].
        int t_index = Mathf.Abs(realIndex);
        // Pooled items beyond the list end are hidden, so a list shorter than the pool leaves no
        // stale books visible.
        if (t_index >= packArmsBookList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            sc.RefreshArmsBookItem(packArmsBookList[t_index], false);
        }
    }
    /// <summary>
    /// 刷新装备的秘籍
    /// </summary>
    private void UpdataEquipArmsBook()
    {
        // Reads data.nowEquipArmsBookUnit with no null check; both callers set it from the slot
        // and call this only when it is non-null.
        ArmsBookUnit unit = data.nowEquipArmsBookUnit;
        ArmsCourtData.SetArmsBooksName(this.view.Label_EquipName_txt, unit);
        view.Label_EquipInt_txt.text = JSUtil.FormatUIString(500235, unit.ArmsBookDes);

        // Falls back to UI string 33 when the book has no special-effect description.
        view.Label_EquipSpeAtt_txt.text = string.IsNullOrEmpty(unit.buffDesNow) ? JSUtil.FormatUIString(33) : unit.buffDesNow;

        view.Label_EquipLv_txt.text = JSUtil.FormatUIString(500280, unit.ArmsBooklv);
        equipArmsBookIcon.mTransform.gameObject.SetActive(true);
        // The icon setup runs in a callback that SetIconType receives, so the item id is applied
        // through that callback.
        equipArmsBookIcon.SetIconType(() =>
        {
            equipArmsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
            equipArmsBookIcon.GoodsIcon.SetTipsFace(false);
        });
        SetStarNum(view.equipStar, unit.ArmsBookStar);

        // The equipped window's own close button is hidden while the backpack window is open.
        view.EquipCloseBtn_sp.gameObject.SetActive(!packInterFaceIsOpen);

        if (unit.ArmsBookAtiList.Count > 0)
        {
            view.EquipComAtt_go.SetActive(true);
            string t_leftStr = "";
            string t_rightStr = "";
            // Attributes alternate between columns by their list index, not by how many are shown:
            // indices 0 and 2 go left and 1 goes right, even if index 1 has an empty type and is
            // skipped.
            for (int index = 0; index < unit.ArmsBookAtiList.Count; index++)
            {
                ArmsBookAttUnit t_attUnit = unit.ArmsBookAtiList[index];
                if (!string.IsNullOrEmpty(t_attUnit.armsBookAttType))
                {
                    if (index % 2 == 0)
                    {
                        t_leftStr += JSUtil.FormatUIString(500236, JSUtil.GetAttributeName(t_attUnit.armsBookAttType), t_attUnit.armsBookAttNum) + '\n';
                    }
                    else
                    {
                        t_rightStr += JSUtil.FormatUIString(500236, JSUtil.GetAttributeName(t_attUnit.armsBookAttType), t_attUnit.armsBookAttNum) + '\n';
                    }
                }
            }
            // Drops the final newline so the label has no trailing blank line.
            view.EquipComAtt_left_txt.text = t_leftStr.Length > 0 ? t_leftStr.Remove(t_leftStr.Length - 1) : "";
            view.EquipComAtt_right_txt.text = t_rightStr.Length > 0 ? t_rightStr.Remove(t_rightStr.Length - 1) : "";
        }

        view.table_EquipPack.repositionNow = true;
        view.panel_equipAtt_sv.ResetPosition();

        // Training and removal are offered on the equipped window unless both windows are open,
        // which is the compare-before-swap view.
        view.Sprite_EquipTrain_sp.gameObject.SetActive(!packInterFaceIsOpen || !equipInterFaceIsOpen);
        view.Sprite_EquipUninstall_sp.gameObject.SetActive(!packInterFaceIsOpen || !equipInterFaceIsOpen);
    }

    /// <summary>
    /// 刷新秘籍面板
    /// </summary>
    private void UpdataPackArmsBook()
    {
        // Mirrors UpdataEquipArmsBook for data.nowPackArmsBookUnit, which OnClickPackArms sets
        // from the clicked list item.
        ArmsBookUnit unit = data.nowPackArmsBookUnit;
        ArmsCourtData.SetArmsBooksName(this.view.Label_BackpackName_txt, unit);
        view.Label_BackpackInt_txt.text = JSUtil.FormatUIString(500235, unit.ArmsBookDes);

        view.Label_BackSpeAtt_txt.text = string.IsNullOrEmpty(unit.buffDesNow) ? JSUtil.FormatUIString(33) : unit.buffDesNow;

        view.Label_BackpackLv_txt.text = JSUtil.FormatUIString(500280, unit.ArmsBooklv);
        packArmsBookIcon.mTransform.gameObject.SetActive(true);
        packArmsBookIcon.SetIconType(() =>
        {
            packArmsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
            packArmsBookIcon.GoodsIcon.SetTipsFace(false);
        });
        SetStarNum(view.backStar, unit.ArmsBookStar);

        if (unit.ArmsBookAtiList.Count > 0)
        {
            view.BackComAtt_go.SetActive(true);
            string t_leftStr = "";
            string t_rightStr = "";
            for (int index = 0; index < unit.ArmsBookAtiList.Count; index++)
            {
                ArmsBookAttUnit t_attUnit = unit.ArmsBookAtiList[index];
                if (!string.IsNullOrEmpty(t_attUnit.armsBookAttType))
                {
                    if (index % 2 == 0)
                    {
                        t_leftStr += JSUtil.FormatUIString(500236, JSUtil.GetAttributeName(t_attUnit.armsBookAttType), t_attUnit.armsBookAttNum) + '\n';
                    }
                    else
                    {
                        t_rightStr += JSUtil.FormatUIString(500236, JSUtil.GetAttributeName(t_attUnit.armsBookAttType), t_attUnit.armsBookAttNum) + '\n';
                    }
                }
            }
            view.BackComAtt_left_txt.text = t_leftStr.Length > 0 ? t_leftStr.Remove(t_leftStr.Length - 1) : "";
            view.BackComAtt_right_txt.text = t_rightStr.Length > 0 ? t_rightStr.Remove(t_rightStr.Length - 1) : "";
        }

        view.table_BackPack.repositionNow = true;
        view.panel_backAtt_sv.ResetPosition();

        // The backpack action button is bound to OnClickEquipArmsBook; when both windows are open
        // it shows string 5311 instead of 2002, matching the case where that handler sends a
        // replace request rather than a plain equip.
        view.Label_BackUninstall_txt.text = packInterFaceIsOpen && equipInterFaceIsOpen ? JSUtil.FormatUIString(5311) : JSUtil.FormatUIString(2002);
    }
    /// <summary>
    /// 刷新左边排序按钮
    /// </summary>
    private void UpdataSortType()
    {
        // Colours are written as 0–255 channel values and divided by 255 into Unity's 0–1 range;
        // NO* colours mark the unselected label gradient and ON* colours the selected one.
        Color NOcor = new Color(253.0f / 255.0f, 250.0f / 255.0f, 245.0f / 255.0f);
        Color NOcorTwo = new Color(211.0f / 255.0f, 92.0f / 255.0f, 16.0f / 255.0f);

        Color ONcor = new Color(251.0f / 255.0f, 228.0f / 255.0f, 82.0f / 255.0f);
        Color ONcorTwo = new Color(252.0f / 255.0f, 132.0f / 255.0f, 16.0f / 255.0f);

        // 排序类型
        view.Sprite_level_sp.spriteName = data.sortType == SortType.level ? "anniu2" : "anniu1";
        view.Label_level_txt.gradientTop = data.sortType == SortType.level ? ONcor : NOcor;
        view.Label_level_txt.gradientBottom = data.sortType == SortType.level ? ONcorTwo : NOcorTwo;

        view.Sprite_advance_sp.spriteName = data.sortType == SortType.advance ? "anniu2" : "anniu1";
        view.Label_advance_txt.gradientTop = data.sortType == SortType.advance ? ONcor : NOcor;
        view.Label_advance_txt.gradientBottom = data.sortType == SortType.advance ? ONcorTwo : NOcorTwo;

        view.Sprite_quality_sp.spriteName = data.sortType == SortType.quality ? "anniu2" : "anniu1";
        view.Label_quality_txt.gradientTop = data.sortType == SortType.quality ? ONcor : NOcor;
        view.Label_quality_txt.gradientBottom = data.sortType == SortType.quality ? ONcorTwo : NOcorTwo;


        // The arrow sprite and the label text both follow the current sort direction.
        view.Sprite_sortRuleJi_sp.spriteName = data.sortRule == SortRule.descending ? "jt1" : "jt2";

        view.Label_sortRule_txt.text = data.sortRule == SortRule.descending ? JSUtil.FormatUIString(500260) : JSUtil.FormatUIString(500261);
    }

    /// <summary>
    /// 初始化左边英雄列表
    /// </summary>
    private void UpdataHeroItem()
    {
        // Remembers the first slot's icon, so the panel selects it at the end.
        GameObject defaultGot = null;
        List<PlayerData.FightingPos> posList = data.ReturnHeroList();

        // 处理多余的图标
        for (int i = heroItemList.Count - 1; i >= posList.Count; i--)
        {
            // Trims from the end, so surplus icons are removed when the formation shrinks, and the
            // map entry is removed before the icon is destroyed.
            heroItemDic.Remove(heroItemList[i].mTransform.gameObject);
            heroItemList[i].OnDestroy();
            heroItemList.RemoveAt(i);
        }

        for (int i = 0; i < posList.Count; i++)
        {
            PlayerData.FightingPos fight = posList[i];

            TeamUIHeroIcon icon = null;

            // 第一次填充列表
            if (i >= heroItemList.Count)
            {
                // Icons are created only for indices past the existing ones; the rest are reused.
                icon = CreatHeroTag(posList[i]);
            }
            else
            {
                icon = heroItemList[i];
            }

            // Reparents each reused icon, because the slot's location may have moved it between
            // the battle, assistance and reserve grids.
            SetHeroParent(icon.mTransform.gameObject, fight);

            // A positive heroID is a real hero; zero is an open slot; -1, -2 and -3 are the lock
            // kinds handled below.
            if (fight.heroID > 0)
            {
                icon.UnLockSlot();
                icon.UpdateView(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fight.heroID), true);
            }
            else
            {
                icon.ClearIcon();
                // Other negative ids leave the icon cleared, with its lock state unchanged.
                switch (fight.heroID)
                {
                    case 0:
                        icon.UnLockSlot();
                        break;
                    case -1:
                        // 等级锁定
                        icon.LockSlot_lv();
                        break;
                    case -2:
                        // 金币锁定
                        icon.LockSlot_gold();
                        break;
                    case -3:
                        // 版本锁定
                        icon.LockSlot_version();
                        break;
                    default:
                        break;
                }
            }

            if (i == 0)
            {
                defaultGot = icon.mTransform.gameObject;
            }
        }

        // repositionNow rearranges the grids later, but childCount is already current, so the
        // backdrop height can be computed now.
        view.Grid_IntoBattle_grd.repositionNow = true;
        view.Grid_assistance_grd.repositionNow = true;
        view.Grid_NotInBattle_grd.repositionNow = true;
        
        // Example: three reserve icons with cellHeight 100 give 3 × 100 + 20 = 320 pixels.
        var heightpadding = view.Grid_NotInBattle_grd.transform.childCount * view.Grid_NotInBattle_grd.cellHeight + 20;
        view.Sprite_NotInBattle_sp.SetDimensions(214, (int)heightpadding);

        // Simulates a click on the first slot; if that slot is locked or empty, OnHeroButtonClick
        // returns early and the current hero id stays as it was.
        OnHeroButtonClick(defaultGot);
        view.Panel_heroList_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    private void UpdataRedPoint(ZEvent e)
    {
        for (int i = 0; i < heroItemList.Count; i++)
        {
            // Only slots holding a hero ask the data for a red point; empty or locked slots are
            // always cleared.
            if (heroItemList[i].CurHero != null)
            {
                bool t_v = data.isPlayerRedPoint(heroItemList[i].ID);
                heroItemList[i].RedPointArmsBook(t_v);
            }
            else
            {
                heroItemList[i].RedPointArmsBook(false);
            }
        }
    }

    /// <summary>
    /// 刷新排序列表
    /// </summary>
    private void UpdataBackList(SortType sort)
    {
        // Stores the chosen sort key; the actual sorting happens in UpdataMainData, which runs
        // inside UpdateMainLook.
        data.sortType = sort;
        view.grid_armsBooks_warp.minIndex = -packArmsBookList.Count + 1;
        view.grid_armsBooks_warp.ResetAllItem(false);
        view.panel_armsBooks_sv.ResetPosition();
        UpdateMainLook(null);
    }
    #endregion

    #region 界面操作区
    // 设置星级
    private void SetStarNum(GameObject[] stars, uint starLv)
    {
        // Ratings above 5 restart the row with a second sprite: a rating of 7 marks the first two
        // stars "hongdian" and leaves the rest "WJPZ_z".
        if (starLv > 5)
        {
            for (int i = 0; i < stars.Length; i++)
            {
                // The int index is compared with the uint difference; this branch runs only when
                // starLv is above 5, so the subtraction stays positive.
                stars[i].GetComponent<UISprite>().spriteName = i < starLv - 5 ? "hongdian" : "WJPZ_z";
            }
        }
        else
        {
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].GetComponent<UISprite>().spriteName = i < starLv ? "wjpz_cheng" : "WJPZ_z";
            }
        }
        // Repositions the equipped window's star grid, even when the backpack window's stars were
        // the ones changed.
        view.Grid_EquipStar_grd.Reposition();
    }
    // 设置大小
    private void SetSelectedSize()
    {
        UISprite t_box = view.Sprite_Selected_go.GetComponent<UISprite>();
        // The special slot button is drawn larger, so the selection frame is resized to fit it.
        if (data.nowEquipPos == EquipPosEnum.special01)
        {
            t_box.width = 200;
            t_box.height = 210;
        }
        else
        {
            t_box.width = 170;
            t_box.height = 176;
        }
    }

    // 刷新英雄位置
    private void SetHeroParent(GameObject go, PlayerData.FightingPos heroFightPos)
    {
        // Location 0 goes to the reserve grid, 1 to 4 to the battle grid, and anything higher to
        // the assistance grid.
        if (heroFightPos.location == 0)
        {
            GameObject_Hierarchy.ChangeParent(go, view.Grid_NotInBattle_grd.gameObject, true);
        }
        else if (heroFightPos.location <= 4)
        {
            GameObject_Hierarchy.ChangeParent(go, view.Grid_IntoBattle_grd.gameObject, true);
        }
        else
        {
            GameObject_Hierarchy.ChangeParent(go, view.Grid_assistance_grd.gameObject, true);
        }
    }

    /// <summary>
    /// Event handler that closes both book windows and the shared close layer, and clears both
    /// flags.
    /// </summary>
    private void CloseTwoLv(ZEvent z)
    {
        view.EquipPack_go.SetActive(false);
        view.Backpack_go.SetActive(false);
        packInterFaceIsOpen = false;
        equipInterFaceIsOpen = false;
        view.Panel_CloseTwo_pn.gameObject.SetActive(false);
    }
    #endregion

    #region OnClick

    private void OnHeroButtonClick(GameObject go)
    {
        // Throws if go is not a hero icon in heroItemDic, so callers must pass an icon from the
        // hero list.
        TeamUIHeroIcon icon = heroItemDic[go];
        // A negative slot state marks a locked slot, which ignores clicks.
        if (icon.SlotState < 0)
        {
            return;//锁定了的
        }
        uint heroId = icon.ID;
        // An empty slot opens the team selection for that slot's page, without changing the
        // current hero.
        if (heroId == 0)
        {
            //打开动态上阵界面
            ALDAREX.FaceCenter.OpenTeamSelectFace(icon.GetSlotPage());
            return;
        }


        // Changing hero also resets the slot to the first ordinary one, because the new hero may
        // not have the special slot unlocked.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = heroId;
        data.nowEquipPos = EquipPosEnum.ordinary01;

        // Turning the highlight off and on again makes Unity run its components' disable and
        // enable callbacks, so any enable-driven effect replays at the new position.
        view.iconBGPit_go.transform.position = go.transform.position;
        view.iconBGPit_go.SetActive(false);
        view.iconBGPit_go.SetActive(true);
        UpdateMainLook(null);      
    }

    /// <summary>
    ///  秘籍位置按钮 箭头指向功能
    /// </summary>
    private void OnClickEquipPos(GameObject go)
    {
        for (int i = 0; i < view.armsBookEquipPosItems.Length; i++)
        {
            if (view.armsBookEquipPosItems[i].mTransform.gameObject == go)
            {
                // The special slot is refused while heroUnit.IntelligenceTip is below 6; a float
                // message is shown and the current slot stays unchanged.
                if (view.armsBookEquipPosItems[i].equipPos == EquipPosEnum.special01 && heroUnit.IntelligenceTip < 6)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTF, 0, JSUtil.FormatUIString(348));
                    return;
                }

                data.nowEquipPos = view.armsBookEquipPosItems[i].equipPos;
            }
        }
        // Slot enum value n maps to array index n-1; an empty slot leaves the equipped window
        // closed, but the slot still becomes selected.
        data.nowEquipArmsBookUnit = heroUnit.armsBookList[(int)(data.nowEquipPos - 1)];
        if (data.nowEquipArmsBookUnit != null)
        {
            view.Panel_CloseTwo_pn.gameObject.SetActive(true);
            view.EquipPack_go.SetActive(true);
            equipInterFaceIsOpen = true;
            UpdataEquipArmsBook();
        }
        UpdateMainLook(null);

        // When the special slot is selected, the book list is also reset without the repositioning
        // that UpdateMainLook does.
        if (data.nowEquipPos == EquipPosEnum.special01)
        {
            view.grid_armsBooks_warp.ResetAllItem(false);
            view.panel_armsBooks_sv.ResetPosition();
        }
    }

    //  秘籍icon 点击功能
	private void OnClickPackArms (GameObject go)
	{
		// The pooled item's unit is the book it currently shows, as set by ArmsBookWrapUpdata.
		data.nowPackArmsBookUnit = armsBookItemDic[go].unit;

		view.Backpack_go.SetActive(true);
		packInterFaceIsOpen = true;

		// When the current slot already holds a book, its window opens beside the backpack window,
		// so the two can be compared before replacing.
		data.nowEquipArmsBookUnit = heroUnit.armsBookList [(int)(data.nowEquipPos - 1)];
		if (data.nowEquipArmsBookUnit != null)
		{
			view.EquipPack_go.SetActive(true);
			equipInterFaceIsOpen = true;
			UpdataEquipArmsBook ();
		}
		UpdataPackArmsBook ();

		// Redraws the pooled items so their state matches the new selection.
		view.grid_armsBooks_warp.ResetAllItem(true);

		view.Panel_CloseTwo_pn.gameObject.SetActive (true);
	}

    /// <summary>
    ///  关闭窗口
    /// </summary>
	private void OnClickEquipClose(GameObject go)
    {
        // Closing the equipped window alone leaves the backpack window and the close layer open if
        // the backpack window is still shown.
        view.EquipPack_go.SetActive(false);
        equipInterFaceIsOpen = false;

        if (!equipInterFaceIsOpen && !packInterFaceIsOpen)
        {
            view.Panel_CloseTwo_pn.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Closing the backpack window also closes the equipped window, because that window was opened
    /// only for comparison.
    /// </summary>
    private void OnClickBackClose(GameObject go)
    {
        view.Backpack_go.SetActive(false);
        packInterFaceIsOpen = false;

        view.EquipPack_go.SetActive(false);
        equipInterFaceIsOpen = false;

        if (!equipInterFaceIsOpen && !packInterFaceIsOpen)
        {
            view.Panel_CloseTwo_pn.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 关闭最上层界面
    /// </summary>
    private void OnClickTwoClose(GameObject go)
    {
        // CloseTwoLv already clears both flags and hides the layer, so the check that follows
        // always finds both windows closed.
        CloseTwoLv(null);

        if (!equipInterFaceIsOpen && !packInterFaceIsOpen)
        {
            view.Panel_CloseTwo_pn.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 卸下秘籍
    /// </summary>
    private void OnClickUninstallArmsBook(GameObject go)
    {
        // Each change request is refused while the hero is in peak-trial battle, with a float
        // message.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)heroUnit.id))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTF, 0, JSUtil.FormatUIString(500262));
            return;//是否处于出战状态
        }
        // Sends a single-book removal (mode 0) with the book id in the current slot.
        if (heroUnit.armsBookList[(int)(data.nowEquipPos - 1)] != null)
        {
            // 卸下秘籍
            MsgArmsCourt.Instance.ReqArmsBookUninstall(heroUnit.armsBookList[(int)(data.nowEquipPos - 1)].ID, heroUnit.id, 0);
        }
        else
        {
            // Logs a warning when asked to remove from an empty slot; no request is sent.
            EDebug.LogWarning(EString.EFormat("检测到英雄{0}的{1}槽位，未安装秘籍，数据异常*****", heroUnit.id, (int)data.nowEquipPos));
        }
    }
    /// <summary>
    /// 装备秘籍
    /// </summary>
    private void OnClickEquipArmsBook(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)heroUnit.id))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTF, 0, JSUtil.FormatUIString(500262));
            return;//是否处于出战状态
        }
        // An empty slot gets a direct equip with the slot value; an occupied slot gets a replace
        // request that pairs the old book id with the new one.
        if (heroUnit.armsBookList[(int)(data.nowEquipPos - 1)] == null)
        {
            // 直接装备
            MsgArmsCourt.Instance.ReqArmsBookEquip(data.nowPackArmsBookUnit.ID, heroUnit.id, (uint)data.nowEquipPos);
        }
        else
        {
            MsgArmsCourt.Instance.ReqReplaceArmsBook(heroUnit.armsBookList[(int)(data.nowEquipPos - 1)].ID, data.nowPackArmsBookUnit.ID);
        }
    }
    /// <summary>
    /// 一键卸下
    /// </summary>
    private void OnClickOneKeyUninstall(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)heroUnit.id))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTF, 0, JSUtil.FormatUIString(500262));
            return;//是否处于出战状态
        }

        int i_count = 0;

        // Counts empty slots; if every slot is empty, there is nothing to remove.
        for (int i = 0; i < heroUnit.armsBookList.Length; i++)
        {
            if (heroUnit.armsBookList[i] == null)
            {
                i_count++;
            }
        }

        if (i_count >= heroUnit.armsBookList.Length)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTF, 0, JSUtil.FormatUIString(500237));
            return;
        }

        // Removes all books in one request: a null book id with mode 1.
        MsgArmsCourt.Instance.ReqArmsBookUninstall(null, heroUnit.id, 1);
    }


    private void OnClickSortLevel(GameObject go)
    {
        UpdataBackList(SortType.level);
    }
    private void OnClickSortAdvance(GameObject go)
    {
        UpdataBackList(SortType.advance);
    }
    private void OnClickSortQuality(GameObject go)
    {
        UpdataBackList(SortType.quality);
    }

    private void OnClickSortRule(GameObject go)
    {
        // Toggles the direction; any other value is left as it is.
        switch (data.sortRule)
        {
            case SortRule.descending:
                data.sortRule = SortRule.ascending;
                break;
            case SortRule.ascending:
                data.sortRule = SortRule.descending;
                break;
        }
        // The new direction is applied when UpdateMainLook re-sorts the list in UpdataMainData.
        view.grid_armsBooks_warp.ResetAllItem(false);
        view.panel_armsBooks_sv.ResetPosition();
        UpdateMainLook(null);
    }


    private void OnClickTrainEquip(GameObject go)
    {
        // The training panel reads data.nowTrainArmsBookUnit, so it must be set before the panel
        // opens.
        data.nowTrainArmsBookUnit = data.nowEquipArmsBookUnit;
        ALDAREX.FaceCenter.OpenArmsCourtTrainFace();
    }
    private void OnClickTrainBack(GameObject go)
    {
        data.nowTrainArmsBookUnit = data.nowPackArmsBookUnit;
        ALDAREX.FaceCenter.OpenArmsCourtTrainFace();
    }


	#endregion
    #region 退出归零
	/// <summary>
	/// Removes the three listeners that OnOpen adds, using the same handlers.
	/// </summary>
	public override void OnClose ()
	{
		ZEventCenter.RemoveEventListener ("ARMSCOURT_UPDATAMAIN", UpdateMainLook);
		ZEventCenter.RemoveEventListener ("ARMSCOURT_CLOSEEVERONE_TOWLV", CloseTwoLv);
		ZEventCenter.RemoveEventListener ("ARMSCOURT_REDPOINT", UpdataRedPoint);
	}

	public override void OnDestroy ()
	{
		// Drops references and clears both pools; after this, OnInit must run again before the
		// panel is usable.
		base.OnDestroy();
		data = null;
        resHerogo = null;
        heroUnit = null;
       
        equipArmsBookIcon.Clear();
        equipArmsBookIcon = null;
        packArmsBookIcon.Clear();
        packArmsBookIcon = null;

        equipPos = EquipPosEnum.init;
        packArmsBookList.Clear();
        heroItemList.Clear();
       
        // Clears the hero icons through the dictionary, which holds every icon that heroItemList
        // held.
        UI.ItemBase.ClearItemBase<TeamUIHeroIcon>(heroItemDic);
        UI.ItemBase.ClearItemBase<ArmsBookItem>(armsBookItemDic);
	}
    #endregion
}
