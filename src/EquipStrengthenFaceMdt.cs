/*
 * Runs a four-tab upgrade panel (strengthen, refine, star-up, gem socketing) for the item selected
 * in the shared equipData, with separate layouts for PT_EQUIP and PT_BAOWU items. OnInit binds the
 * data, red-hint wrappers, gem grid and button handlers, and OnOpen registers event listeners and
 * starts on the strengthen tab. UpdatePanel re-reads the selected unit and redraws the panel from
 * it. Each action button checks its preconditions locally, stores the current levels in equipData,
 * sends a MsgEquip request and locks the buttons for a cooldown that ZUpdate counts down. Result
 * events then reload the unit, redraw, and compare the stored levels with the new ones to choose
 * effects and floating text, and OnClose removes every listener OnOpen added.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using System.Linq;
using CEvent;
using ZMG;

/// <summary>
/// Implements IZUpdate so AllUpdate can call ZUpdate every frame; registration happens in OnOpen
/// and removal in OnClose, so the button cooldown only advances while the panel is open.
/// </summary>
public class EquipStrengthenFaceMdt : UI.MediatorBase<EquipStrengthernFaceView>, IZUpdate
{

    /// <summary>
    /// Each red-hint wrapper is built in OnInit around a view transform, switched on or off by
    /// SetRedHint on every UpdatePanel, and cleared then nulled in OnDestroy.
    /// </summary>
    NotifyItem Streng_redHint_ny;           //强化按钮红点
    NotifyItem Refine_redHint_ny;           //精炼按钮红点
    NotifyItem Upstars_redHint_ny;          //升星界面
    NotifyItem AutoAdd_redHint_ny;          //强化一键添加
    NotifyItem Gemstone_redHint_ny;         //宝石按钮红点

    /// <summary>
    /// Shared equipment data: holds the selected equipment id, the list of items chosen as
    /// strengthen material, the level values stored before each request, and the pending level-gain
    /// and crit values read by the result handlers.
    /// </summary>
    private EquipData data;

    /// <summary>
    /// Static, so the current tab is shared by every instance and is still set after the panel
    /// closes; OnClose reads it to pick the master panel toggle, and OnOpen always resets it to
    /// ST_streng through ToggleStrengthenPanel.
    /// </summary>
    public static ShowType openType;
    private bool _isPlayRefine = false;             //精炼特效标志
    private bool isButtonCD = false;                //按钮不断转圈5X的问题
    /// <summary>
    /// Seconds elapsed in the current cooldown, summed in ZUpdate and reset only by
    /// SetButtonNormal.
    /// </summary>
    private float CDtime = 0f;                      //按钮冷却时间
    /// <summary>
    /// Cooldown length in seconds; the buttons re-enable on the first frame where CDtime reaches
    /// this value.
    /// </summary>
    private float buttonCD = 1.2f;
    /// <summary>
    /// Unit being shown; replaced from data.CurSeleteEquipId on every UpdatePanel and re-read by id
    /// in each result handler.
    /// </summary>
    private EquipUnit _curEquipUnit;
    MUIWrapContent gemstoneWarp;
    /// <summary>
    /// Maps each pooled gem-grid GameObject to its GemstoneItem so RefreshGemstone can find the
    /// item for the cell the wrap content hands it.
    /// </summary>
    private Dictionary<GameObject, GemstoneItem> gemstoneItemDic = new Dictionary<GameObject, GemstoneItem>();
    /// <summary>
    /// Five scratch strings for master-level float text: level number, coloured attributes of the
    /// new level, coloured attributes of the level below, added-attribute text, and the formatted
    /// description; reset to empty in OnClose.
    /// </summary>
    private string[] floatMasterArr = new string[5];
    public enum ShowType
    {
        ST_streng,
        ST_refine,
        ST_upstars,
        ST_gemstone
    }
    /// <summary>
    /// Count of the treasure refine cost item, cached by UpdateBaowuRefinePanel and later read by
    /// isCanRefineOnTreasure and OnClickBaowuIcon01, so those checks use the value from the last
    /// redraw.
    /// </summary>
    uint PropNum = 0;
    /// <summary>
    /// Four refine material item ids; the starting values are replaced by the current equipment's
    /// refineCfg cost items whenever the equipment refine tab is drawn, and isCanRefine scans them
    /// for any owned item.
    /// </summary>
    uint[] _refine_icon_id = { 1110001u, 1110002u, 1110003u, 1110004u };
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.EquipStrengthenFace);
        }
    }

    override public int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    /// <summary>
    /// Drops references and clears the red-hint wrappers, the material list and the pooled gem
    /// items; it assumes OnInit ran, since every wrapper is dereferenced without a null check.
    /// </summary>
    public override void OnDestroy()
    {
        _curEquipUnit = null;
        Streng_redHint_ny.Clear();
        Streng_redHint_ny = null;
        Refine_redHint_ny.Clear();
        Refine_redHint_ny = null;
        AutoAdd_redHint_ny.Clear();
        AutoAdd_redHint_ny = null;
        Upstars_redHint_ny.Clear();
        Upstars_redHint_ny = null;
        Gemstone_redHint_ny.Clear();
        Gemstone_redHint_ny = null;
        // Emptied before data is nulled so material chosen in this panel does not carry over to
        // the next use of equipData.
        data.CurEatableTreasure.Clear();
        data = null;
        gemstoneWarp = null;
        UI.ItemBase.ClearItemBase(gemstoneItemDic);
    }

    /// <summary>
    /// Stops the per-frame update, broadcasts EQUIPNEXTCLOSE, sets the strengthen-master panel's
    /// toggle from the tab and item type, and removes the same listeners OnOpen added.
    /// </summary>
    public override void OnClose()
    {
        // Once removed, ZUpdate stops, so a cooldown in progress freezes; OnOpen's SetButtonNormal
        // clears it on the next open.
        AllUpdate.RemoveUpdate(this);
        // The material list is cleared only for the close CloseType; any other close type keeps
        // the chosen materials.
        if (closeType == UI.IMediator.CloseType.close)
        {
            data.CurEatableTreasure.Clear();
        }
        // Clears master float-text strings so a later open cannot show stale entries.
        for (int i = 0; i < floatMasterArr.Length; i++)
        {
            floatMasterArr[i] = "";
        }
        ZEvent ev = new ZEvent("EQUIPNEXTCLOSE");
        ZEventCenter.DispatchEvent(ev);
        // Only ST_streng maps to the strengthen toggles; refine, star-up and gem tabs all fall to
        // the refine toggles, chosen by equipment or non-equipment type.
        if (_curEquipUnit != null)
        {
            if (openType == ShowType.ST_streng)
            {
                if (_curEquipUnit.Type == PROP_TYPE.PT_EQUIP)
                    EquipStrengMasterMdt._curTog = EquipStrengMasterMdt.StrengMasterToggle.equip_streng;
                else
                    EquipStrengMasterMdt._curTog = EquipStrengMasterMdt.StrengMasterToggle.baowu_streng;
            }
            else
            {
                if (_curEquipUnit.Type == PROP_TYPE.PT_EQUIP)
                    EquipStrengMasterMdt._curTog = EquipStrengMasterMdt.StrengMasterToggle.equip_refine;
                else
                    EquipStrengMasterMdt._curTog = EquipStrengMasterMdt.StrengMasterToggle.baowu_refine;
            }
        }
        // Each removal must match an AddEventListener in OnOpen with the same name and handler; a
        // listener left registered would keep calling handlers that read view and data after
        // close.
        ZEventCenter.RemoveEventListener("EQUIP_STRENGTHEN", EquipStrengthen);
        ZEventCenter.RemoveEventListener("EQUIP_REFINE", EquipRefine);
        ZEventCenter.RemoveEventListener("BAOWU_STRENGTHEN", BaoWuStrengthen);
        ZEventCenter.RemoveEventListener("BAOWU_REFINE", BaoWuRefine);
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", SetFaceInfo);
        ZEventCenter.RemoveEventListener("EQUIP_UPSTARS", EquipUpstars);
        ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_PUT", EquipGemstone);
        ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_TACK", EquipGemstone);
        ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_ONEKEY_PUT", EquipGemstone);
        ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_COMPOSE", EquipGemstone);
        ZEventCenter.RemoveEventListener("EQUIP_GEMSTONE_BUTTON_UPDATE", SetButtonDisabledInZevent);
        ZEventCenter.RemoveEventListener("USING_PROP", SetFaceInfo);
        ZEventCenter.RemoveEventListener("UPDATE_EQUIP", SetFaceInfo);
        ZEventCenter.RemoveEventListener("EQUIP_UNINSTALL_ONECLICK_PUT", EquipGemstone);
    }

    /// <summary>
    /// Raises the gem bag panel above the main panel, starts the per-frame update, clears any
    /// cooldown, shows the strengthen tab (which runs a full UpdatePanel), then subscribes to
    /// result and refresh events.
    /// </summary>
    public override void OnOpen()
    {
        // One above the view's depth so the gem bag list draws over the main panel.
        view.GemstoneBag_pn.depth = view.depth + 1;
        AllUpdate.AddUpdate(this);
        // Resets isButtonCD and CDtime and re-enables all buttons, since a cooldown frozen at the
        // last close would otherwise keep them locked.
        SetButtonNormal();
        // The GameObject argument is not used, so null is passed; this redraw reads data and
        // _curEquipUnit, which OnInit sets.
        ToggleStrengthenPanel(null);
        ZEventCenter.AddEventListener("EQUIP_STRENGTHEN", EquipStrengthen);
        ZEventCenter.AddEventListener("EQUIP_REFINE", EquipRefine);
        ZEventCenter.AddEventListener("BAOWU_STRENGTHEN", BaoWuStrengthen);
        ZEventCenter.AddEventListener("BAOWU_REFINE", BaoWuRefine);
        ZEventCenter.AddEventListener("EV_PLAYER_INFO", SetFaceInfo);
        ZEventCenter.AddEventListener("EQUIP_UPSTARS", EquipUpstars);
        // All gem-related results and the one-click uninstall result share EquipGemstone, which
        // only redraws the panel.
        ZEventCenter.AddEventListener("EQUIP_GEMSTONE_PUT", EquipGemstone);
        ZEventCenter.AddEventListener("EQUIP_GEMSTONE_TACK", EquipGemstone);
        ZEventCenter.AddEventListener("EQUIP_GEMSTONE_ONEKEY_PUT", EquipGemstone);
        ZEventCenter.AddEventListener("EQUIP_GEMSTONE_COMPOSE", EquipGemstone);
        ZEventCenter.AddEventListener("EQUIP_GEMSTONE_BUTTON_UPDATE", SetButtonDisabledInZevent);
        // Prop use, equipment updates and player info changes all route to SetFaceInfo, which
        // redraws only the active tab's content and not the arrows, toggles or red hints.
        ZEventCenter.AddEventListener("USING_PROP", SetFaceInfo);
        ZEventCenter.AddEventListener("UPDATE_EQUIP", SetFaceInfo);
        ZEventCenter.AddEventListener("EQUIP_UNINSTALL_ONECLICK_PUT", EquipGemstone);
    }

    /// <summary>
    /// Binds shared data and the selected unit before any redraw, wraps each red-hint object,
    /// starts the asynchronous gem grid build and hooks every click handler.
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.equipData;
        _curEquipUnit = data.GetEquipUnit(data.CurSeleteEquipId);
        gemstoneWarp = view.Wrap_Gemstone_go.GetComponent<MUIWrapContent>();
        Streng_redHint_ny = new NotifyItem(view.Streng_redHint_ny.transform);
        Refine_redHint_ny = new NotifyItem(view.Refine_redHint_ny.transform);
        Upstars_redHint_ny = new NotifyItem(view.Upstars_redHint_ny.transform);
        AutoAdd_redHint_ny = new NotifyItem(view.AutoAdd_redHint_ny.transform);
        Gemstone_redHint_ny = new NotifyItem(view.Gemstone_redHint_ny.transform);
        // The prefab loads asynchronously, so the grid is empty and the dictionary has no entries
        // until the load callback runs.
        InitGemstoneItem();
        RegisterBtnEvent();
    }
    /// <summary>
    /// Counts the cooldown only while isButtonCD is set; for example, at about 0.0167 s per frame,
    /// CDtime reaches 1.2 after roughly 72 frames and SetButtonNormal unlocks the buttons and
    /// zeroes CDtime.
    /// </summary>
    public void ZUpdate()
    {
        if (isButtonCD)
        {
            CDtime += Time.deltaTime;
            if (CDtime >= buttonCD)
            {
                SetButtonNormal();
            }
        }
    }
    /// <summary>
    /// Loads the gem cell prefab, creates a fixed pool of twelve cells under the wrap content and
    /// configures it with three cells per row before starting it.
    /// </summary>
    void InitGemstoneItem()
    {
        AssetMgr.LoadAssetAsync("UI/EquipUI/GemstoneItem.prefab", ao =>
        {
            var go = (GameObject)ao.GetAsset();
            // Twelve pooled cells, four rows of three, are recycled by the wrap content however
            // many gems there are.
            for (int i = 0; i < 12; i++)
            {
                GameObject item = NGUITools.AddChild(view.Wrap_Gemstone_go, go);
                GemstoneItem gemItem = new GemstoneItem();
                gemItem.OnAwake(item);
                gemItem.SetGemstoneType(EQUIP_GEMSTONE_TYPE.BAG);
                gemstoneItemDic.Add(item, gemItem);

            }
            // Set to 3, matching the three cells per row that RefreshGemstone assumes in its index
            // math.
            gemstoneWarp.LieShu = 3;
            gemstoneWarp.onInitializeItem = RefreshGemstone;
            // maxIndex 0 with a negative minIndex set in UpdateEquipGemstonePanel means row
            // indices run from minIndex up to 0.
            gemstoneWarp.maxIndex = 0;
            gemstoneWarp.enabled = true;
            // With culling off, the wrap content does not hide cells on its own; RefreshGemstone
            // decides which cells are active.
            gemstoneWarp.cullContent = false;
            gemstoneWarp.OnStart();
        });
    }
    /// <summary>
    /// Wrap-content callback that maps a pooled cell to a slot in the gem list filtered by the
    /// current unit's gemstoneLimitType, filling it with a gem id, an empty cell (id 0) or hiding
    /// it.
    /// </summary>
    void RefreshGemstone(GameObject go, int wrapIndex, int realIndex)
    {
        // The list is fetched fresh on every cell refresh, so it reflects the bag at the time of
        // scrolling.
        List<PropUnit> gemstones = ALDAREX.GameDataMgr.propData.GetGemstoneList(_curEquipUnit.gemstoneLimitType);
        GemstoneItem item = gemstoneItemDic[go];
        // Rows come in as zero or negative indices, so Abs turns them into a row number. For
        // example, realIndex -2 and wrapIndex 4 give 6 + 1 = 7, the second cell of the third row.
        int cellIndex = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
        // Rounds up to whole rows plus one, with at least three rows. For example, 7 gems gives
        // (2+1)*3 = 9, 9 gems gives 12, and 0 gems still gives 9 empty cells.
        int count = Mathf.Max((gemstones.Count / 3 + 1) * 3, 9);
        if (cellIndex >= count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        // Cells past the last gem but inside the row count are shown as empty slots with id 0.
        if (cellIndex < gemstones.Count)
            item.Init((int)gemstones[cellIndex].id);
        else
            item.Init(0);

    }
	
	#region Panel
	/// <summary>
	/// Redraws everything for the selected equipment in a fixed order; SetFaceInfo runs last so the
	/// active tab's texts replace the shared labels SetPublicIcon fills.
	/// </summary>
	public void UpdatePanel()
    {
        // Re-fetched from the selected id because the arrow handlers change CurSeleteEquipId
        // before calling this.
        _curEquipUnit = data.GetEquipUnit(data.CurSeleteEquipId);
        SetToggleState();
        SetArrowActive();
        SetPublicIcon();
        SetRedHint();
        SetObjActive();
        SetFaceInfo(null);
    }
    /// <summary>
    /// Dispatches on item type and tab; the event argument is ignored, so it serves both as a
    /// listener and as a direct call with null.
    /// </summary>
    void SetFaceInfo(ZEvent e)
    {
        if (_curEquipUnit.Type == PROP_TYPE.PT_EQUIP)
        {
            if (openType == ShowType.ST_streng)
            {
                UpdateEquipStrengPanel();
            }
            else if (openType == ShowType.ST_refine)
            {
                UpdateEquipRefinePanel();
            }
            else if (openType == ShowType.ST_upstars)
            {
                UpdateEquipUpstarsPanel();
            }
            else if (openType == ShowType.ST_gemstone)
            {
                UpdateEquipGemstonePanel();
            }
        }
        else
        {
            if (openType == ShowType.ST_streng)
            {
                UpdateBaowuStrengPanel();
            }
            else if (openType == ShowType.ST_refine)
            {
                UpdateBaowuRefinePanel();
            }
        }
    }
    /// <summary>
    /// Fills the equipment strengthen tab: level against a cap of twice the player level, copper
    /// cost, the current and gained attributes per line, and the next awaken attribute.
    /// </summary>
    void UpdateEquipStrengPanel()
    {
        // For example, strengthen level 45 with player level 30 shows "45/60".
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.strengthenLv, ALDAREX.GameDataMgr.playerData.Level * 2);
        // The cost turns red only when it exceeds the player's copper; equal copper shows it
        // normally.
        if (_curEquipUnit.strengNeenGold > ALDAREX.GameDataMgr.playerData.Copper)
            view.Label_Strengcost_txt.text = string.Format("[ff0000]{0}[-]", _curEquipUnit.strengNeenGold);
        else
            view.Label_Strengcost_txt.text = string.Format("{0}", _curEquipUnit.strengNeenGold);
        view.Label_streng_txt.text = string.Format("{0}", JSUtil.FormatUIString(2015));
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);
        string attr = "";
        string value = "";
        string addValue = "";
        // Builds three parallel columns with one line per attribute, so the name, current value
        // and gain stay aligned row by row.
        for (int i = 0; i < _curEquipUnit.attStrengList.Count; i++)
        {
            attr += string.Format("{0}\n", _curEquipUnit.attStrengList[i].key);
            value += string.Format("{0}\n", _curEquipUnit.attStrengList[i].value);
            addValue += string.Format("+{0}\n", _curEquipUnit.attStrengList[i].addValue);
        }
        view.Label_streng01_txt.text = attr;
        view.Label_streng02_txt.text = value;
        view.Label_streng03_txt.text = addValue;
        view.Label_strengfront_txt.text = JSUtil.FormatUIString(2079, _curEquipUnit.strengthenLv);
        view.Label_strengback_txt.text = JSUtil.FormatUIString(2079, _curEquipUnit.strengthenLv + 1);
        
        // An empty string from GetNextAwakenAtt hides the awaken line altogether.
        string awkenAtt = data.GetNextAwakenAtt(_curEquipUnit);
        if (string.IsNullOrEmpty(awkenAtt))
        {
            view.Label_EquipAwaken_go.SetActive(false);
        }
        else
        {
            view.Label_EquipAwaken_go.SetActive(true);
            view.Label_EquipAwaken_txt.text = awkenAtt;
        }
        if (_curEquipUnit.strengthenLv >= ALDAREX.GameDataMgr.playerData.Level * 2)
        {
            view.Label_strengback_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.strengthenLv + 1));
        }
        else
        {
            view.Label_strengback_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.strengthenLv + 1));
        }
        // At the global strengthen max, the next-level label becomes MAX, the gain column is
        // emptied and the awaken text is replaced, overriding what was written above.
        if (_curEquipUnit.strengthenLv >= EquipData.equipStrengMaxLv)
        {
            view.Label_strengback_txt.text = "MAX";
            view.Label_streng03_txt.text = "";
            view.Label_EquipAwaken_txt.text = JSUtil.FormatUIString(40903);
        }
    }
    /// <summary>
    /// Fills the equipment refine tab: material slots from refineCfg, attribute columns, an exp
    /// bar, and level against the refine max.
    /// </summary>
    void UpdateEquipRefinePanel()
    {
        // Only equipment carries refineCfg cost items, so the four material ids are replaced only
        // for PT_EQUIP.
        if (_curEquipUnit.Type == PROP_TYPE.PT_EQUIP)
        {
            _refine_icon_id[0] = (uint)_curEquipUnit.refineCfg.costitem_1;
            _refine_icon_id[1] = (uint)_curEquipUnit.refineCfg.costitem_2;
            _refine_icon_id[2] = (uint)_curEquipUnit.refineCfg.costitem_3;
            _refine_icon_id[3] = (uint)_curEquipUnit.refineCfg.costitem_4;
            for (int i = 0; i < view.equipRefineItems.Length; i++)
            {
                view.equipRefineItems[i].Init(_refine_icon_id[i], i);
            }
        }
        // Re-initialises the same four material slots from _refine_icon_id, which now holds this
        // unit's cost items.
        UpdateRefineBtn();
        string attr = "";
        string value = "";
        string addValue = "";
        for (int i = 0; i < _curEquipUnit.attRefineList.Count; i++)
        {
            attr += string.Format("{0}\n", _curEquipUnit.attRefineList[i].key);
            value += string.Format("{0}\n", _curEquipUnit.attRefineList[i].value);
            addValue += string.Format("+{0}\n", _curEquipUnit.attRefineList[i].addValue);
        }
        view.Label_refine01_txt.text = attr;
        view.Label_refine02_txt.text = value;
        view.Label_refine03_txt.text = addValue;

        // For example, 30 of 120 exp shows "30/120" and fills the bar to 0.25; the thumb marker is
        // hidden when exp is 0.
        view.Label_refineExp_txt.text = string.Format("{0}/{1}", _curEquipUnit.refineCurExp, _curEquipUnit.refineUpExp);
        view.foreGround_sp.fillAmount = _curEquipUnit.refineCurExp / ((float)_curEquipUnit.refineUpExp);
        view.Obj_thumb_go.SetActive(_curEquipUnit.refineCurExp != 0);
        view.Label_streng_txt.text = string.Format("{0}", JSUtil.FormatUIString(2016));
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.refineLv, EquipData.equipRefineMaxLv);
        view.Label_refinelevel01_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.refineLv));
        view.Label_refinelevel02_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.refineLv + 1));
        // At refine max, the next level, the gain column and the exp text all show MAX or blank,
        // and the bar is emptied.
        if (_curEquipUnit.refineLv >= EquipData.equipRefineMaxLv)
        {
            view.Label_refinelevel02_txt.text = "[48FF00FF]MAX[-]";
            view.Label_refine03_txt.text = "";
            view.Label_refineExp_txt.text = "[48FF00FF]MAX[-]";
            view.foreGround_sp.fillAmount = 0;
        }
    }


    /// <summary>
    /// Fills the star-up tab: current and next star level, attribute columns, and the two costs
    /// (copies of this equipment and a cost item), each red when short.
    /// </summary>
    void UpdateEquipUpstarsPanel()
    {
        view.Label_upstars_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.starsLv));
        // data.maxEquipStarsMax is both the MAX threshold and the denominator in the level label
        // below.
        if (_curEquipUnit.starsLv >= data.maxEquipStarsMax)
        {
            view.Label_upstarsnext_txt.text = "[48FF00FF]MAX[-]";
        }
        else
        {
            view.Label_upstarsnext_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.starsLv + 1));
        }
        view.Label_streng_txt.text = string.Format("{0}", JSUtil.FormatUIString(40822));
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.starsLv, data.maxEquipStarsMax);

        string attr = "";
        string value = "";
        string addValue = "";
        for (int i = 0; i < _curEquipUnit.attUpstarsList.Count; i++)
        {
            attr += string.Format("{0}\n", _curEquipUnit.attUpstarsList[i].key);
            value += string.Format("{0}\n", _curEquipUnit.attUpstarsList[i].value);
            addValue += string.Format("+{0}\n", _curEquipUnit.attUpstarsList[i].addValue);
        }
        view.Label_upstarskey_txt.text = attr;
        view.Label_upstarsvalue_txt.text = value;
        // At max stars the gain column stays empty, since there is no next level to preview.
        if (_curEquipUnit.starsLv >= data.maxEquipStarsMax)
        {
            view.Label_upstarsvaluenext_txt.text = "";
        }
        else
        {
            view.Label_upstarsvaluenext_txt.text = addValue;
        }
        // The equipment cost is met only when GetEquipUpstarsCost returns exactly costthis
        // entries; any other count shows it in red.
        if (data.GetEquipUpstarsCost(_curEquipUnit).Length == _curEquipUnit.equipStarsCfg.costthis)
            view.Label_upstarsequipcost_txt.text = string.Format("X{0}", _curEquipUnit.equipStarsCfg.costthis);
        else
            view.Label_upstarsequipcost_txt.text = string.Format("[ff0000]X{0}[-]", _curEquipUnit.equipStarsCfg.costthis);
        var item = CfgMgr.Instance.GetItemCfg(_curEquipUnit.equipStarsCfg.costitem_1);
        // When the cost item's config type is 99 its count comes from the player's data, otherwise
        // from the prop bag; both show red when short of cost_1.
        if(item.type == 99)
        {
		 if (ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)_curEquipUnit.equipStarsCfg.costitem_1) >= _curEquipUnit.equipStarsCfg.cost_1)
            view.Label_upstarscost_txt.text = string.Format("X{0}", _curEquipUnit.equipStarsCfg.cost_1);
        else
            view.Label_upstarscost_txt.text = string.Format("[ff0000]X{0}[-]", _curEquipUnit.equipStarsCfg.cost_1);
        }
        else
        {
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)_curEquipUnit.equipStarsCfg.costitem_1,_curEquipUnit.equipStarsCfg.cost_1) )
            view.Label_upstarscost_txt.text = string.Format("X{0}", _curEquipUnit.equipStarsCfg.cost_1);
        else
            view.Label_upstarscost_txt.text = string.Format("[ff0000]X{0}[-]", _curEquipUnit.equipStarsCfg.cost_1);
        }
        
        // The right-hand icons show this equipment and the large icon of the star-up cost item.
        view.Sprite_upstarsequip_sp.spriteName = _curEquipUnit.Icon;
        view.Sprite_copper_sp.spriteName = CfgMgr.Instance.GetItemCfg(_curEquipUnit.equipStarsCfg.costitem_1).largeIcon;
    }

    /// <summary>
    /// Resizes the gem bag scroll to the filtered gem count, resets it, redraws the socket slots
    /// and shows gem master info when the equipment qualifies.
    /// </summary>
    public void UpdateEquipGemstonePanel()
    {
        // Sets the lowest row index from the gem count divided by three. For example, 7 gems gives
        // ceil(2.31) = 3 rows, so minIndex is -2 and rows 0, -1 and -2 are used.
        gemstoneWarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGemstoneList(_curEquipUnit.gemstoneLimitType).Count * 0.33f) - 1);
        // Resets the scroll position before refreshing cells, so the refreshed list starts from
        // its top.
        view.GemstoneBag_sv.ResetPosition();
        gemstoneWarp.ResetAllItem(false);
        for (int i = 0; i < view.gemstoneIconItems.Length; i++)
        {
            view.gemstoneIconItems[i].Init(_curEquipUnit);
        }
        // Without gem master status the level shows 0 and the info line shows a fixed UI string.
        if (data.isHaveGemMaster((int)_curEquipUnit.id, false))
        {
            view.GemMasterLv_txt.text = JSUtil.FormatUIString(40876, _curEquipUnit.curGemMasterLv);
            view.GemMasterInfo_txt.text = data.GetGemMasterAtt(_curEquipUnit, _curEquipUnit.maxlv2DuanWei(_curEquipUnit));
        }
        else
        {
            view.GemMasterLv_txt.text = JSUtil.FormatUIString(40876, 0);
            view.GemMasterInfo_txt.text = JSUtil.FormatUIString(33);
        }
    }

    /// <summary>
    /// Fills the treasure strengthen tab: level against the treasure cap, exp cost from the chosen
    /// materials, the current and preview exp bars, attribute columns and the four material slots.
    /// </summary>
    void UpdateBaowuStrengPanel()
    {
        view.Label_bwStreng_txt.text = string.Format("Lv{0}", _curEquipUnit.strengthenLv);
        view.Label_streng_txt.text = string.Format("{0}", JSUtil.FormatUIString(2015));
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.strengthenLv, EquipData.baowuStrengMaxLv);
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);

        // GetTreasureAddEXP serves both as the copper cost and as the exp gain label below.
        view.Label_bwStrengcost_txt.text = string.Format("{0}", data.GetTreasureAddEXP());
        if (ALDAREX.GameDataMgr.playerData.Copper < data.GetTreasureAddEXP())
        {
            view.Label_bwStrengcost_txt.text = string.Format("[ff0000]{0}[-]", view.Label_bwStrengcost_txt.text);
        }
        // These labels are emptied first because the loop below appends to them.
        view.Label_bwStreng01_txt.text = "";
        view.Label_bwStreng02_txt.text = "";
        view.Label_bwStreng03_txt.text = "";
        view.Label_bwStrengAddLv_txt.text = "";

        string awkenAtt = data.GetNextAwakenAtt(_curEquipUnit);
        if (string.IsNullOrEmpty(awkenAtt))
        {
            view.Label_baowuAwaken_go.SetActive(false);
        }
        else
        {
            view.Label_baowuAwaken_go.SetActive(true);
            view.Label_baowuAwaken_txt.text = awkenAtt;
        }
        // The current exp bar is strengthenCurExp divided by strengNeenGold. For example, 150 over
        // 600 fills it to 0.25.
        view.Sprite_bw_level_sp.fillAmount = (float)_curEquipUnit.strengthenCurExp / _curEquipUnit.strengNeenGold;
        if (data.GetTreasureAddEXP() != 0)
            view.Label_bwAddStrengExp_txt.text = string.Format("+{0}", data.GetTreasureAddEXP());
        else
            view.Label_bwAddStrengExp_txt.text = "";
        for (int i = 0; i < _curEquipUnit.attStrengList.Count; i++)
        {
            view.Label_bwStreng01_txt.text += string.Format("{0}\n", _curEquipUnit.attStrengList[i].key);
            view.Label_bwStreng02_txt.text += string.Format("{0}\n", _curEquipUnit.attStrengList[i].value);
            view.Label_bwStreng03_txt.text += string.Format("+{0}\n", _curEquipUnit.attStrengList[i].addValue);
        }
        // At the treasure max level the exp bars are hidden and emptied and no gain column is
        // shown.
        if (_curEquipUnit.strengthenLv >= EquipData.baowuStrengMaxLv)
        {
            view.Label_bwStreng03_txt.text = "";
            view.Sprite_bw_level_go.SetActive(false);
            view.Sprite_bw_level_sp.fillAmount = 0;
            view.Sprite_bw_addlevel_sp.fillAmount = 0;
        }
        else
        {
            view.Sprite_bw_level_go.SetActive(true);
            // When the chosen materials would raise the level, the preview shows the gained levels
            // and replaces the gain column with the attributes at the new level.
            int addLv = data.GetStrengAddLv(_curEquipUnit.equipId);
            if (addLv > 0)
            {
                view.Label_bwStrengAddLv_txt.text = string.Format("+{0}", addLv);
                view.Label_bwStreng03_txt.text = data.TreasureStrengAddAtt;
            }
            else
            {
                view.Label_bwStreng03_txt.text = "";
                view.Label_bwStrengAddLv_txt.text = "";
            }
            view.Sprite_bw_addlevel_sp.fillAmount = data.TreasureStrengAddBar;
        }
        // A slot shows a chosen entry only when isHaveEnable accepts it; otherwise it is
        // initialised empty with null.
        for (int i = 0; i < view.treasureCostItems.Length; i++)
        {
            if (isHaveEnable(i))
            {
                view.treasureCostItems[i].Init(data.CurEatableTreasure[i]);
            }
            else
            {
                view.treasureCostItems[i].Init(null);
            }
        }
    }

    /// <summary>
    /// Fills the treasure refine tab: levels, attribute columns, copper cost, and the counts of the
    /// cost item and of same-kind copies, then sets both cost icons.
    /// </summary>
    void UpdateBaowuRefinePanel()
    {
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.refineLv, EquipData.baowuRefineMaxLv);
        view.Label_streng_txt.text = string.Format("{0}", JSUtil.FormatUIString(2016));
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);
        view.Label_bwRefinelevel01_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.refineLv));
        view.Label_bwRefinelevel02_txt.text = string.Format("{0}", JSUtil.FormatUIString(2079, _curEquipUnit.refineLv + 1));
        view.Label_bwRefine01_txt.text = "";
        view.Label_bwRefine02_txt.text = "";
        view.Label_bwRefine03_txt.text = "";
        // The copper cost turns red when it is at least the player's copper.
        if (_curEquipUnit.treasureRefineCfg.costgold >= ALDAREX.GameDataMgr.playerData.Copper)
        {
            view.Label_bw_refine_cost_txt.text = string.Format("[ff0000]{0}[-]", _curEquipUnit.treasureRefineCfg.costgold);
        }
        else
        {
            view.Label_bw_refine_cost_txt.text = string.Format("{0}", _curEquipUnit.treasureRefineCfg.costgold);
        }
        // Appends to the labels cleared just above, one line per refine attribute.
        for (int i = 0; i < _curEquipUnit.attRefineList.Count; i++)
        {
            view.Label_bwRefine01_txt.text += string.Format("{0}\n", _curEquipUnit.attRefineList[i].key);
            view.Label_bwRefine02_txt.text += string.Format("{0}\n", _curEquipUnit.attRefineList[i].value);
            view.Label_bwRefine03_txt.text += string.Format("+{0}\n", _curEquipUnit.attRefineList[i].addValue);
        }
        // At the refine max the next-level label shows MAX and the gain column is cleared.
        if (_curEquipUnit.refineLv >= EquipData.baowuRefineMaxLv)
        {
            view.Label_bwRefine03_txt.text = "";
            view.Label_bwRefinelevel02_txt.text = "MAX";
        }
        // Caches the owned count of cost item 1 in PropNum for the click checks, which do not
        // query it again.
        PropNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)_curEquipUnit.treasureRefineCfg.costitem_1, 0).num;
        if (PropNum >= _curEquipUnit.treasureRefineCfg.cost_1)
        {
            view.Label_bw_refine01_txt.text = string.Format("[30ff00]{0}/{1}[-]", PropNum, _curEquipUnit.treasureRefineCfg.cost_1);
        }
        else
        {
            view.Label_bw_refine01_txt.text = string.Format("[ff0000]{0}/{1}[-]", PropNum, _curEquipUnit.treasureRefineCfg.cost_1);
        }
        JSUtil.SetNameStr(view.Label_bwRefineName02_txt, _curEquipUnit);
        // Copies available for refining are counted the same way here and in isCanRefineOnTreasure
        // and OnClickBaowuIcon02, so the red or green state matches those checks.
        if (data.GetEquipNumOnRefine(_curEquipUnit.equipId) >= _curEquipUnit.treasureRefineCfg.cost_2)
        {
            view.Label_bw_refine02_txt.text = string.Format("[30ff00]{0}/{1}[-]", data.GetEquipNumOnRefine(_curEquipUnit.equipId), _curEquipUnit.treasureRefineCfg.cost_2);
        }
        else
        {
            view.Label_bw_refine02_txt.text = string.Format("[ff0000]{0}/{1}[-]", data.GetEquipNumOnRefine(_curEquipUnit.equipId), _curEquipUnit.treasureRefineCfg.cost_2);
        }

        // SetIconType takes a callback that fills the icon with the cost item.
        view.Ins_bwRefine_icon01_inicon.SetIconType(() =>
        {
            view.Ins_bwRefine_icon01_inicon.GoodsIcon.Initialize((uint)_curEquipUnit.treasureRefineCfg.costitem_1);
        });
        // A cost_2 of zero hides the second cost icon entirely.
        if (_curEquipUnit.treasureRefineCfg.cost_2 > 0)
        {
            view.Ins_bwRefine_icon02_inicon.mTransform.gameObject.SetActive(true);
            view.Ins_bwRefine_icon02_inicon.SetIconType(() =>
            {
                view.Ins_bwRefine_icon02_inicon.GoodsIcon.Initialize((uint)_curEquipUnit.treasureRefineCfg.costitem_2);
            });
        }
        else
        {
            view.Ins_bwRefine_icon02_inicon.mTransform.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Binds each refine material slot to the id at the same index; this assumes the view has no
    /// more than four slots, the length of _refine_icon_id.
    /// </summary>
    void UpdateRefineBtn()
    {
        for (int i = 0; i < view.equipRefineItems.Length; i++)
        {
            view.equipRefineItems[i].Init(_refine_icon_id[i], i);
        }
    }
    #endregion

    #region zEvent
    /// <summary>
    /// Handles the equipment strengthen result: reloads and redraws, then, if levels were gained,
    /// restarts the effect and floats text, with a master variant when the wearer's strengthen
    /// master level rose.
    /// </summary>
    void EquipStrengthen(ZEvent ev)     //装备强化
    {
        // Reloaded by id so the unit reflects the server's new levels before the redraw.
        _curEquipUnit = data.GetEquipUnit(_curEquipUnit.equipId);
        UpdatePanel();
        // No gained levels means no effect or float text, though the panel is still redrawn.
        if (data.addstrengthenLv == 0)
        {
            return;
        }
        string strengStr = data.getStrengStr(_curEquipUnit.equipId, data.addstrengthenLv);
        // Turning the effect object off then on restarts it even while it is still playing.
        view.ui_qianghua_ps.gameObject.SetActive(false);
        view.ui_qianghua_ps.gameObject.SetActive(true);
        string awkenStr = "";
        // Awaken text is shown only when the awaken level now exceeds the value stored by the
        // click handler before the request.
        if (data.CurEquipAwakenLv < _curEquipUnit.GetAwakenLevel())
        {
            awkenStr = data.GetCurAwakenAtt(_curEquipUnit);
        }
        // A master change is detected only for equipment worn by a hero, by comparing with the
        // master level stored before the request.
        if (_curEquipUnit.heroId != 0 && data.CurEquipStrengMasterLv < data.getEquipStrengMaster(_curEquipUnit.heroId))
        {
            uint strengMasterLv = data.getEquipStrengMaster(_curEquipUnit.heroId);
            // Strengthen master skill ids are 1000 plus the level. For example, master level 3
            // gives 1003, and the previous level's attributes come from 1002.
            uint skillId = 1000 + strengMasterLv;
            floatMasterArr[0] = strengMasterLv.ToString();
            floatMasterArr[1] = data.getMasterAttStringOnColor(skillId);
            // At level 1 there is no lower level, so its text is empty.
            if (strengMasterLv > 1)
                floatMasterArr[2] = data.getMasterAttStringOnColor(skillId - 1);
            else
                floatMasterArr[2] = "";
            floatMasterArr[3] = data.GetMasterAddAttString(skillId);
            // The description scales the master level by 10. For example, level 3 passes 30.
            floatMasterArr[4] = JSUtil.FormatUIString(2040, strengMasterLv * 10);
            string attr = data.getMasterAttString(skillId);
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_STRENGTHEN, 0, 1,
                (int)data.addCrit, data.addstrengthenLv, strengStr, awkenStr, floatMasterArr[4], attr, (int)strengMasterLv
                , floatMasterArr[1], floatMasterArr[2], floatMasterArr[3], 2091);
        }
        else
        {
            // Only this branch zeroes addstrengthenLv and addCrit; the master branch leaves them
            // as the result set them.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_STRENGTHEN, 0, 0, (int)data.addCrit, data.addstrengthenLv, strengStr, awkenStr);
            data.addstrengthenLv = 0;
            data.addCrit = 0;
        }
    }

    /// <summary>
    /// Handles the equipment refine result: reloads and redraws, then plays the level-up effect and
    /// float text if levels were gained, otherwise the smaller effect.
    /// </summary>
    void EquipRefine(ZEvent ev)     //装备精炼
    {
        _curEquipUnit = data.GetEquipUnit(_curEquipUnit.equipId);
        UpdatePanel();
        _isPlayRefine = true;
        // addstrengthenLv also carries the refine level gain; zero selects the smaller effect and
        // sound in the else branch.
        if (data.addstrengthenLv > 0)
        {
            SoundMgr.PlaySound(232);
            string attr = "";
            view.ui_jinglian_ps.gameObject.SetActive(false);
            view.ui_jinglian_ps.gameObject.SetActive(true);
            for (int i = 0; i < _curEquipUnit.attRefineList.Count; i++)
            {
                // Lists each refine attribute in green with the value it gained.
                attr += string.Format("[00ff00]{0}  +{1}[-]\n", _curEquipUnit.attRefineList[i].key, _curEquipUnit.attRefineList[i].beforAddValue);
            }
            if (_curEquipUnit.heroId != 0 && data.CurEquipRefineMasterLv < data.getEquipRefineMaster(_curEquipUnit.heroId))
            {
                uint refineMasterLv = data.getEquipRefineMaster(_curEquipUnit.heroId);
                // Refine master skill ids are 2000 plus the level; the suit config for that id
                // supplies activate_star for the description.
                uint skillId = 2000 + refineMasterLv;
                JSCSuitCfg cfg = CfgMgr.Instance.GetSuitCfg((int)skillId);
                string masterAttr = data.getMasterAttString(skillId);
                floatMasterArr[0] = refineMasterLv.ToString();
                floatMasterArr[1] = data.getMasterAttStringOnColor(skillId);
                if (refineMasterLv > 1)
                    floatMasterArr[2] = data.getMasterAttStringOnColor(skillId - 1);
                else
                    floatMasterArr[2] = "";
                floatMasterArr[3] = data.GetMasterAddAttString(skillId);
                floatMasterArr[4] = JSUtil.FormatUIString(2041, cfg.activate_star);
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_REFINE, 0, 1,
                _curEquipUnit.refineLv, attr, floatMasterArr[4], masterAttr, (int)refineMasterLv
                , floatMasterArr[1], floatMasterArr[2], floatMasterArr[3], 2092);
            }
            else
            {
                // The zero arguments fill the master slots of the float text when no master level
                // changed; only this branch clears addstrengthenLv.
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_REFINE, 0, 0, _curEquipUnit.refineLv, attr, 0, 0);
                data.addstrengthenLv = 0;
            }
        }
        else
        {
            SoundMgr.PlaySound(231);
            view.ui_jinglian_xiao_ps.gameObject.SetActive(false);
            view.ui_jinglian_xiao_ps.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Restarts the star-up effect and redraws; it does not compare star levels.
    /// </summary>
    void EquipUpstars(ZEvent ev)
    {
        view.ui_zhuangbeishengxing_ps.gameObject.SetActive(false);
        view.ui_zhuangbeishengxing_ps.gameObject.SetActive(true);
        UpdatePanel();
    }
    void EquipGemstone(ZEvent ev)
    {
        UpdatePanel();
    }
    /// <summary>
    /// Handles the treasure strengthen result; unlike the equipment handler it restarts the effect
    /// before the zero-gain check, so the effect plays even without a level gain.
    /// </summary>
    void BaoWuStrengthen(ZEvent ev)     //宝物强化
    {
        _curEquipUnit = data.GetEquipUnit(_curEquipUnit.equipId);
        UpdatePanel();
        view.ui_qianghua_ps.gameObject.SetActive(false);
        view.ui_qianghua_ps.gameObject.SetActive(true);
        if (data.addstrengthenLv == 0)
        {
            return;
        }
        string strengStr = data.getStrengStr(_curEquipUnit.equipId, data.addstrengthenLv);
        string awkenStr = "";
        if (data.CurEquipAwakenLv < _curEquipUnit.GetAwakenLevel())
        {
            awkenStr = data.GetCurAwakenAtt(_curEquipUnit);
        }
        // Compares with the treasure strengthen master level stored in OnClickBaowuStreng before
        // the request.
        if (_curEquipUnit.heroId != 0 && data.CurTreasureStrengMasterLv < data.getTreasureStrengMaster(_curEquipUnit.heroId))
        {
            uint strengMasterLv = data.getTreasureStrengMaster(_curEquipUnit.heroId);
            // Treasure strengthen master skill ids are 3000 plus the level, and the description
            // scales the level by 5. For example, level 2 gives skill 3002 and passes 10.
            uint skillId = 3000 + strengMasterLv;
            string attr = data.getMasterAttString(skillId);
            floatMasterArr[0] = strengMasterLv.ToString();
            floatMasterArr[1] = data.getMasterAttStringOnColor(skillId);
            if (strengMasterLv > 1)
                floatMasterArr[2] = data.getMasterAttStringOnColor(skillId - 1);
            else
                floatMasterArr[2] = "";
            floatMasterArr[3] = data.GetMasterAddAttString(skillId);
            floatMasterArr[4] = JSUtil.FormatUIString(2042, strengMasterLv * 5);
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_STRENGTHEN, 0, 1,
                (int)data.addCrit, data.addstrengthenLv, strengStr, awkenStr, floatMasterArr[4], attr, (int)strengMasterLv
                , floatMasterArr[1], floatMasterArr[2], floatMasterArr[3], 2093);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_STRENGTHEN, 0, 0, (int)data.addCrit, data.addstrengthenLv, strengStr, awkenStr);
            data.addstrengthenLv = 0;
            data.addCrit = 0;
        }
    }
    /// <summary>
    /// Handles the treasure refine result; with no gained levels it only redraws, since it has no
    /// smaller effect.
    /// </summary>
    void BaoWuRefine(ZEvent ev)     //宝物精炼
    {
        _curEquipUnit = data.GetEquipUnit(_curEquipUnit.equipId);
        UpdatePanel();
        _isPlayRefine = true;
        if (data.addstrengthenLv > 0)
        {
            view.ui_jinglian_ps.gameObject.SetActive(false);
            view.ui_jinglian_ps.gameObject.SetActive(true);
            string attr = "";
            for (int i = 0; i < _curEquipUnit.attRefineList.Count; i++)
            {
                attr += string.Format("[00ff00]{0}  +{1}[-]\n", _curEquipUnit.attRefineList[i].key, _curEquipUnit.attRefineList[i].beforAddValue);
            }
            if (_curEquipUnit.heroId != 0 && data.CurTreasureRefineMasterLv < data.getTreasureRefineMaster(_curEquipUnit.heroId))
            {
                uint refineMasterLv = data.getTreasureRefineMaster(_curEquipUnit.heroId);
                // Treasure refine master skill ids are 4000 plus the level, and the description
                // receives the level itself.
                uint skillId = 4000 + refineMasterLv;
                string masterAttr = data.getMasterAttString(skillId);
                floatMasterArr[0] = refineMasterLv.ToString();
                floatMasterArr[1] = data.getMasterAttStringOnColor(skillId);
                if (refineMasterLv > 1)
                    floatMasterArr[2] = data.getMasterAttStringOnColor(skillId - 1);
                else
                    floatMasterArr[2] = "";
                floatMasterArr[3] = data.GetMasterAddAttString(skillId);
                floatMasterArr[4] = JSUtil.FormatUIString(2043, refineMasterLv);
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_REFINE, 0, 1,
                    _curEquipUnit.refineLv, attr, floatMasterArr[4], masterAttr, (int)refineMasterLv
                    , floatMasterArr[1], floatMasterArr[2], floatMasterArr[3], 2094);
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUIP_REFINE, 0, 0, _curEquipUnit.refineLv, attr, 0, 0);
                data.addstrengthenLv = 0;
            }
        }
    }
    /// <summary>
    /// Event wrapper that starts the same cooldown lock as a button press.
    /// </summary>
    void SetButtonDisabledInZevent(ZEvent ev)
    {
        SetButtonDisabled();
    }
    #endregion

    #region StrengAndRefine
    /// <summary>
    /// Refuses with a message once the strengthen level reaches twice the player level; otherwise
    /// the result depends only on the copper check for strengNeenGold.
    /// </summary>
    bool isCanStreng()
    {
        if (_curEquipUnit.strengthenLv >= ALDAREX.GameDataMgr.playerData.Level * 2)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40007));
        }
        else if (ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)_curEquipUnit.strengNeenGold))
            return true;
        return false;
    }
    /// <summary>
    /// Checks in order: treasure max level, then empty material list, then copper for the exp cost;
    /// the first two show a message and return false.
    /// </summary>
    bool isCanStrengOnTreasure()
    {
        if (_curEquipUnit.strengthenLv >= EquipData.baowuStrengMaxLv)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40004));
        }
        else if (data.CurEatableTreasure.Count == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40001));
        }
        else if (ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)data.GetTreasureAddEXP()))
            return true;
        return false;
    }
    /// <summary>
    /// Checks in order: refine max, copies available against cost_2, cached PropNum against cost_1,
    /// then copper; each of the first three shows its own message.
    /// </summary>
    bool isCanRefineOnTreasure()
    {
        if (_curEquipUnit.refineLv >= EquipData.baowuRefineMaxLv)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40003));
        }
        else if (data.GetEquipNumOnRefine(_curEquipUnit.equipId) < _curEquipUnit.treasureRefineCfg.cost_2)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40005));
        }
        else if (PropNum < _curEquipUnit.treasureRefineCfg.cost_1)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40002));
        }
        else if (ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)_curEquipUnit.treasureRefineCfg.costgold))
            return true;
        return false;
    }

    /// <summary>
    /// Requires function 17 to be open and the equipment to be refinable, then succeeds if any of
    /// the four material ids is owned with a positive count.
    /// </summary>
    bool isCanRefine()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(17, true))
        {
            return false;
        }
        else if (!_curEquipUnit.isEquipCanRefine(true))
            return false;
        for (int i = 0; i < _refine_icon_id.Length; i++)
        {
            if (isHavePropUnit(_refine_icon_id[i]))
            {
                return true;
            }
        }
        // When no material is owned, opens the acquisition panel for the first material with a
        // count of 1.
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, _refine_icon_id[0], 1);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
        return false;
    }
    /// <summary>
    /// True only when the prop exists and its num is above zero; an entry with zero count counts as
    /// not owned.
    /// </summary>
    bool isHavePropUnit(uint id)
    {
        if (ALDAREX.GameDataMgr.propData.IsHavePropUnit(id))
        {
            PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnit(id);
            if (prop.num > 0)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Accepts slot i when it is within the list, non-empty, and either names equipment that data
    /// still has or contains "@".
    /// </summary>
    bool isHaveEnable(int i)
    {
        if (i < data.CurEatableTreasure.Count)
        {
            if (!string.IsNullOrEmpty(data.CurEatableTreasure[i]))
            {
                if (data.IsHaveEquip(data.CurEatableTreasure[i]))
                {
                    return true;
                }
                else if (data.CurEatableTreasure[i].Contains("@"))
                {
                    return true;
                }
            }
        }
        return false;
    }

    #region RegisterButtonEvent
    /// <summary>
    /// Binds every click handler through UIEventListener; each assignment replaces any earlier
    /// onClick on that object.
    /// </summary>
    void RegisterBtnEvent()
    {
        UIEventListener.Get(view.Button_one_btn.gameObject).onClick = OnClickOne;
        UIEventListener.Get(view.Button_max_btn.gameObject).onClick = OnClickMax;
        UIEventListener.Get(view.Button_refineone_btn.gameObject).onClick = OnClickEquipRefineOne;
        UIEventListener.Get(view.Button_refinemax_btn.gameObject).onClick = OnClickEquipRefineFive;
        UIEventListener.Get(view.Button_upstars_btn.gameObject).onClick = OnClickEquipUpStars;
        UIEventListener.Get(view.OnekeyGemstone_btn.gameObject).onClick = OnClickEquipOneKeyGemstone;
        UIEventListener.Get(view.ComposeGemstone_btn.gameObject).onClick = OnClickEquipGemstoneCompose;
        UIEventListener.Get(view.GemstoneInfoFace_go.gameObject).onClick = OnClickGemstoneInfoFaceCompose;
        UIEventListener.Get(view.Gemstone_go).onClick = OnClickGemstoneInfo;
        UIEventListener.Get(view.MasterBG_sp.gameObject).onClick = OnClickGemMasterInfo;
        UIEventListener.Get(view.OneClickUninstall_btn.gameObject).onClick = OnClickOneUninstall;
        UIEventListener.Get(view.Button_bw_add_btn.gameObject).onClick = OnClickAutoAdd;
        UIEventListener.Get(view.Button_bw_streng_btn.gameObject).onClick = OnClickBaowuStreng;
        UIEventListener.Get(view.Button_bw_refine_btn.gameObject).onClick = OnclickBaowuRefine;
        UIEventListener.Get(view.Ins_bwRefine_icon01_go).onClick = OnClickBaowuIcon01;
        UIEventListener.Get(view.Ins_bwRefine_icon02_go).onClick = OnClickBaowuIcon02;

        UIEventListener.Get(view.Button_Close_btn.gameObject).onClick = OnClickClose;
        UIEventListener.Get(view.Button_Right_btn.gameObject, 225).onClick = OnClickEquipRight;
        UIEventListener.Get(view.Button_Left_btn.gameObject, 225).onClick = OnClickEquipLeft;
        UIEventListener.Get(view.Toggle_strengthen_tog.gameObject).onClick = ToggleStrengthenPanel;
        UIEventListener.Get(view.Toggle_refine_tog.gameObject).onClick = ToggleRefinePanel;
        UIEventListener.Get(view.Toggle_upstars_tog.gameObject).onClick = ToggleUpstarsPanel;
        UIEventListener.Get(view.Toggle_gemstone_tog.gameObject).onClick = ToggleGemstonePanel;
    }
    /// <summary>
    /// Stores the master, strengthen and awaken levels before the request so EquipStrengthen can
    /// detect increases, then locks the buttons.
    /// </summary>
    void OnClickOne(GameObject go)      //强化一次
    {
        if (!isButtonCD)
        {
            if (isCanStreng())
            {
                // The master level is stored only for equipment worn by a hero, matching the
                // heroId check in the result handler.
                if (_curEquipUnit.heroId != 0)
                    data.CurEquipStrengMasterLv = data.getEquipStrengMaster(_curEquipUnit.heroId);
                data.CurEquipStrengLv = _curEquipUnit.strengthenLv;
                data.CurEquipAwakenLv = _curEquipUnit.GetAwakenLevel();
                // The second argument is 0 here and 1 in OnClickMax; it is the only difference
                // between the two requests.
                MsgEquip.Instance.ReqEquipStrengthen(_curEquipUnit.equipId, 0);
                SetButtonDisabled();
            }
        }
    }
    void OnClickMax(GameObject go)      //强化满
    {
        if (!isButtonCD)
        {
            if (isCanStreng())
            {
                if (_curEquipUnit.heroId != 0)
                    data.CurEquipStrengMasterLv = data.getEquipStrengMaster(_curEquipUnit.heroId);
                data.CurEquipStrengLv = _curEquipUnit.strengthenLv;
                data.CurEquipAwakenLv = _curEquipUnit.GetAwakenLevel();
                MsgEquip.Instance.ReqEquipStrengthen(_curEquipUnit.equipId, 1);
                SetButtonDisabled();
            }
        }
    }

    /// <summary>
    /// Has no isButtonCD check, but SetButtonDisabled also turns off the button's collider, so
    /// clicks do not arrive during the cooldown.
    /// </summary>
    void OnClickEquipRefineOne(GameObject go)   //精炼一次
    {
        if (isCanRefine())
        {
            if (_curEquipUnit.heroId != 0)
                data.CurEquipRefineMasterLv = data.getEquipRefineMaster(_curEquipUnit.heroId);
            data.CurEquipRefineLv = _curEquipUnit.refineLv;
            // The count is 1 here and 5 in OnClickEquipRefineFive.
            MsgEquip.Instance.ReqEquipRefine(_curEquipUnit.equipId, 1);
            SetButtonDisabled();
        }
    }
    void OnClickEquipRefineFive(GameObject go)  //精炼完
    {
        if (isCanRefine())
        {
            if (_curEquipUnit.heroId != 0)
                data.CurEquipRefineMasterLv = data.getEquipRefineMaster(_curEquipUnit.heroId);
            data.CurEquipRefineLv = _curEquipUnit.refineLv;
            MsgEquip.Instance.ReqEquipRefine(_curEquipUnit.equipId, 5);
            SetButtonDisabled();
        }
    }

    /// <summary>
    /// isEquipUpstarsRedHint with true doubles as the precondition check; the stored star level is
    /// set before the request.
    /// </summary>
    void OnClickEquipUpStars(GameObject go)     //装备升星
    {
        if (!isButtonCD && data.isEquipUpstarsRedHint(_curEquipUnit, true))
        {
            data.CurEquipStarsLv = _curEquipUnit.starsLv;
            // The cost list computed here is the same one whose length UpdateEquipUpstarsPanel
            // compares with costthis.
            MsgEquip.Instance.ReqEquipStarsUp(_curEquipUnit.equipId, data.GetEquipUpstarsCost(_curEquipUnit));
            SetButtonDisabled();
        }
    }

    /// <summary>
    /// Sends the one-key socket request only when a gem of the allowed type exists; otherwise it
    /// floats a message and leaves the buttons enabled.
    /// </summary>
    void OnClickEquipOneKeyGemstone(GameObject go)  //宝石一键镶嵌
    {
        if (ALDAREX.GameDataMgr.propData.GetGemstoneList(_curEquipUnit.gemstoneLimitType).Count > 0)
        {
            SetButtonDisabled();
            MsgEquip.Instance.ReqEquipGemstoneOneKeyPut(_curEquipUnit.equipId);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40840));
        }
    }
    /// <summary>
    /// Does nothing when the equipment has no gems socketed.
    /// </summary>
    void OnClickOneUninstall(GameObject go)
    {
        if (_curEquipUnit.isHaveGem())
        {
            SetButtonDisabled();
            MsgEquip.Instance.ReqOneClickUninstall(_curEquipUnit.equipId);
        }
    }
    /// <summary>
    /// Resets the selected gem id to 0 before opening the compose panel.
    /// </summary>
    void OnClickEquipGemstoneCompose(GameObject go)
    {
        ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = 0;
        ALDAREX.FaceCenter.OpenGemstoneComposeFace();
    }

    /// <summary>
    /// Converts the equipment's gem attributes into RuneAddAttribute entries for the attribute
    /// summary panel.
    /// </summary>
    void OnClickGemstoneInfoFaceCompose(GameObject go)
    {
        var gemstoneAtts = _curEquipUnit.attGemstoneList;
        var shownAtts = new List<RuneAddAttribute>();
        for (int i = 0; i < gemstoneAtts.Count; i++)
        {
            RuneAddAttribute shownAtt = new RuneAddAttribute();
            shownAtt.key = gemstoneAtts[i].en_key;
            // The cast to int drops any fractional part of fValue. For example, 12.7 becomes 12.
            shownAtt.value = (int)gemstoneAtts[i].fValue;
            shownAtt.isPer = gemstoneAtts[i].isPer;
            shownAtts.Add(shownAtt);
        }

        ALDAREX.FaceCenter.OpenShuXingJiaCheng(shownAtts);
    }
    void OnClickGemstoneInfo(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGemMapFace();
    }
    /// <summary>
    /// Opens the gem master panel only when isHaveGemMaster passes with true.
    /// </summary>
    void OnClickGemMasterInfo(GameObject go)
    {
        if (data.isHaveGemMaster((int)_curEquipUnit.id, true))
        {
            ALDAREX.FaceCenter.OpenEquipGemMasterFace();
        }
    }
    /// <summary>
    /// Stores the treasure strengthen, awaken and master levels for BaoWuStrengthen, sends the
    /// chosen materials, then empties the list.
    /// </summary>
    void OnClickBaowuStreng(GameObject go)      //宝物强化
    {
        if (!isButtonCD)
        {
            if (isCanStrengOnTreasure())
            {
                data.CurTreasureStrengLv = _curEquipUnit.strengthenLv;
                data.CurEquipAwakenLv = _curEquipUnit.GetAwakenLevel();
                if (_curEquipUnit.heroId != 0)
                    data.CurTreasureStrengMasterLv = data.getTreasureStrengMaster(_curEquipUnit.heroId);
                // The request receives the material list before it is cleared on the next line.
                MsgEquip.Instance.ReqBaowuStrengthen(_curEquipUnit.equipId, data.CurEatableTreasure);
                data.CurEatableTreasure.Clear();
                SetButtonDisabled();
            }
        }
    }
    /// <summary>
    /// Replaces the material list with prop materials followed by auto-chosen treasures, up to four
    /// entries; this button is not locked by SetButtonDisabled, so it checks isButtonCD itself.
    /// </summary>
    void OnClickAutoAdd(GameObject go)
    {
        if (!isButtonCD)
        {
            if (_curEquipUnit.strengthenLv >= EquipData.baowuStrengMaxLv)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40003));
            }
            else
            {
                List<EquipUnit> autoUnits = data.GetAutoList(_curEquipUnit.equipId);
                // Only when there are no treasures to add and no treasure props does it refuse
                // with a message.
                if (autoUnits.Count == 0)
                {
                    if (!data.isHaveTreProp())
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_PROP, 0, JSUtil.FormatUIString(40009));
                        return;
                    }
                }
                // Props are added first, so auto treasures only fill the remaining slots. For
                // example, one prop entry and five candidates gives min(3, 5) = 3 treasures, four
                // entries in total.
                data.CurEatableTreasure.Clear();
                data.AddProp2AutoList(data.CurEatableTreasure);
                // If prop entries already take four or more slots, addCount is zero or negative and no
                // treasure is added.
                int addCount = Mathf.Min(4 - data.CurEatableTreasure.Count, autoUnits.Count);
                for (int i = 0; i < addCount; i++)
                {
                    data.CurEatableTreasure.Add(autoUnits[i].equipId);
                }
                // Redraws so the material slots, the cost and the exp preview reflect the new
                // list.
                UpdatePanel();
            }
        }
    }
    /// <summary>
    /// Stores the master and refine levels for BaoWuRefine and sends the ids GetIDListOnRefine
    /// returns.
    /// </summary>
    void OnclickBaowuRefine(GameObject go)      //宝物精炼
    {
        if (!isButtonCD)
        {
            if (isCanRefineOnTreasure())
            {
                if (_curEquipUnit.heroId != 0)
                    data.CurTreasureRefineMasterLv = data.getTreasureRefineMaster(_curEquipUnit.heroId);
                // Clears any strengthen material selection so it does not carry over after the
                // refine.
                data.CurEatableTreasure.Clear();
                data.CurTreasureRefineLv = _curEquipUnit.refineLv;
                MsgEquip.Instance.ReqBaowuRefine(_curEquipUnit.equipId, data.GetIDListOnRefine(_curEquipUnit.equipId));
                SetButtonDisabled();
            }
        }
    }
    /// <summary>
    /// Opens the acquisition panel for the shortfall only. For example, cost_1 of 5 with PropNum 2
    /// requests 3.
    /// </summary>
    void OnClickBaowuIcon01(GameObject go)
    {
        if (PropNum < _curEquipUnit.treasureRefineCfg.cost_1)
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)_curEquipUnit.treasureRefineCfg.costitem_1, (uint)(_curEquipUnit.treasureRefineCfg.cost_1 - PropNum));
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }
    /// <summary>
    /// Same shortfall logic for the second cost using copies available for refining. For example,
    /// cost_2 of 2 with 1 available requests 1.
    /// </summary>
    void OnClickBaowuIcon02(GameObject go)
    {
        if (data.GetEquipNumOnRefine(_curEquipUnit.equipId) < _curEquipUnit.treasureRefineCfg.cost_2)
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)_curEquipUnit.treasureRefineCfg.costitem_2, (uint)(_curEquipUnit.treasureRefineCfg.cost_2 - data.GetEquipNumOnRefine(_curEquipUnit.equipId)));
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }

    void OnClickClose(GameObject go)                            //关闭界面
    {
        ALDAREX.FaceCenter.CloseEquipStrengFace();
    }

    /// <summary>
    /// Blocked during the cooldown so the selection cannot change while a result for the previous
    /// item is pending.
    /// </summary>
    void OnClickEquipLeft(GameObject go)                        //装备强化,精炼，升星切换装备
    {
        if (isButtonCD)
            return;
        // Materials belong to the previous selection, so the list is emptied before moving.
        data.CurEatableTreasure.Clear();
        // The flag limits stepping on the star-up tab; the new id is stored in data and picked up
        // by UpdatePanel.
        data.CurSeleteEquipId = data.GetLastIndex(data.CurSeleteEquipId, openType == ShowType.ST_upstars);
        UpdatePanel();
    }
    void OnClickEquipRight(GameObject go)                       //装备强化,精炼，升星切换装备
    {
        if (isButtonCD)
            return;
        data.CurEatableTreasure.Clear();
        data.CurSeleteEquipId = data.GetNextIndex(data.CurSeleteEquipId, openType == ShowType.ST_upstars);
        UpdatePanel();
    }
    /// <summary>
    /// Marks the toggle, sets the static tab, stops any running effects so they do not carry to the
    /// new tab, then redraws.
    /// </summary>
    void ToggleStrengthenPanel(GameObject go)
    {
        view.Toggle_strengthen_tog.value = true;
        openType = ShowType.ST_streng;

        SetEffectStop();
        UpdatePanel();
    }
    void ToggleRefinePanel(GameObject go)
    {
        view.Toggle_refine_tog.value = true;
        openType = ShowType.ST_refine;

        SetEffectStop();
        UpdatePanel();
    }
    /// <summary>
    /// isHaveUpstars(true) gates the switch; on failure the tab, toggle and effects stay as they
    /// were.
    /// </summary>
    void ToggleUpstarsPanel(GameObject go)
    {
        if (!_curEquipUnit.isHaveUpstars(true))
            return;
        view.Toggle_upstars_tog.value = true;
        openType = ShowType.ST_upstars;

        SetEffectStop();
        UpdatePanel();
    }
    /// <summary>
    /// Same gating as the star-up tab, using isHaveGemstone(true).
    /// </summary>
    void ToggleGemstonePanel(GameObject go)
    {
        if (!_curEquipUnit.isHaveGemstone(true))
            return;
        view.Toggle_gemstone_tog.value = true;
        openType = ShowType.ST_gemstone;

        SetEffectStop();
        UpdatePanel();
    }
    /// <summary>
    /// Turns on the script and its collider and forces the Normal state, reversing
    /// SetButtonDisabled(UIButton).
    /// </summary>
    public void SetButtonNormal(UIButton button)
    {
        button.enabled = true;
        button.GetComponent<BoxCollider>().enabled = true;
        button.state = UIButtonColor.State.Normal;
    }
    /// <summary>
    /// Ends the cooldown, zeroes the timer and re-enables all listed buttons, the auto-add button
    /// included.
    /// </summary>
    void SetButtonNormal()
    {
        isButtonCD = false;
        CDtime = 0f;
        SetButtonNormal(view.Button_one_btn);
        SetButtonNormal(view.Button_max_btn);
        SetButtonNormal(view.Button_bw_streng_btn);
        SetButtonNormal(view.Button_bw_refine_btn);
        SetButtonNormal(view.Button_bw_add_btn);
        SetButtonNormal(view.Button_upstars_btn);
        SetButtonNormal(view.Button_refinemax_btn);
        SetButtonNormal(view.Button_refineone_btn);
        SetButtonNormal(view.OnekeyGemstone_btn);
        SetButtonNormal(view.ComposeGemstone_btn);
        SetButtonNormal(view.OneClickUninstall_btn);
    }
    void SetButtonDisabled(UIButton button)
    {
        button.enabled = false;
        button.GetComponent<BoxCollider>().enabled = false;
        button.state = UIButtonColor.State.Disabled;
    }
    /// <summary>
    /// Starts the cooldown without zeroing CDtime; while a cooldown runs, a repeat call leaves the
    /// timer as it is, so the 1.2 seconds are still counted from the first lock.
    /// </summary>
    void SetButtonDisabled()
    {
        isButtonCD = true;
        // The auto-add button is not in this list, so it stays clickable and relies on its own
        // isButtonCD check.
        SetButtonDisabled(view.Button_one_btn);
        SetButtonDisabled(view.Button_max_btn);
        SetButtonDisabled(view.Button_bw_streng_btn);
        SetButtonDisabled(view.Button_bw_refine_btn);
        SetButtonDisabled(view.Button_upstars_btn);
        SetButtonDisabled(view.Button_refineone_btn);
        SetButtonDisabled(view.Button_refinemax_btn);
        SetButtonDisabled(view.OnekeyGemstone_btn);
        SetButtonDisabled(view.ComposeGemstone_btn);
        SetButtonDisabled(view.OneClickUninstall_btn);
    }
    #endregion
    #region Functions
    /// <summary>
    /// Sets the name and icon shared by every tab and by the gem tab's header.
    /// </summary>
    void SetPublicIcon()
    {
        JSUtil.SetNameStr(view.Label_name_txt, _curEquipUnit);
        view.Ins_icon_inicon.SetIconType(() =>
        {
            view.Ins_icon_inicon.EquipIcon.Initialize(_curEquipUnit.equipId);
        });
        // This label and Label_refine_txt are rewritten by the tab update that SetFaceInfo runs
        // afterwards for equipment on the strengthen, refine and star-up tabs and for treasure
        // strengthen and refine; on the gem tab this text remains.
        view.Label_strengLevel_txt.text = string.Format("{0}/{1}", _curEquipUnit.strengthenLv, ALDAREX.GameDataMgr.playerData.Level);
        view.Label_refine_txt.text = string.Format("{0}", _curEquipUnit.config.quality);

        view.Ins_Gemstoneicon_inicon.SetIconType(() =>
        {
            view.Ins_Gemstoneicon_inicon.EquipIcon.Initialize(_curEquipUnit.equipId);
        });
        JSUtil.SetNameStr(view.Gemstone_equipname_txt, _curEquipUnit);
    }

    /// <summary>
    /// Shows both arrows unless NextType is All, then hides whichever side has no neighbour; when
    /// NextType is All nothing here turns them on, so they keep their earlier state.
    /// </summary>
    void SetArrowActive()
    {
        if (data.NextType != NextEquipType.All)
        {
            view.Button_Right_btn.gameObject.SetActive(true);
            view.Button_Left_btn.gameObject.SetActive(true);
        }
        // The star-up and gem tabs ask data whether a next or previous item exists for that tab,
        // since only some items qualify.
        if (openType == ShowType.ST_upstars || openType == ShowType.ST_gemstone)
        {
            if (!data.isCanNext(_curEquipUnit.equipId, openType))
            {
                view.Button_Right_btn.gameObject.SetActive(false);
            }
            if (!data.isCanLast(_curEquipUnit.equipId, openType))
            {
                view.Button_Left_btn.gameObject.SetActive(false);
            }
        }
        else
        {
            // Other tabs use the position in NextList. For example, with three items, index 2
            // hides the right arrow and index 0 hides the left; a single item hides both.
            if (data.GetCurNextIndex(_curEquipUnit.equipId) == data.NextList.Count - 1)
            {
                view.Button_Right_btn.gameObject.SetActive(false);
            }
            if (data.GetCurNextIndex(_curEquipUnit.equipId) == 0)
            {
                view.Button_Left_btn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Greys out and disables the star-up and gem toggles when the unit lacks them, unchecking them
    /// first so a disabled toggle is never left selected.
    /// </summary>
    void SetToggleState()
    {
        if (_curEquipUnit.isHaveUpstars(false))
        {
            view.Toggle_upstars_tog.enabled = true;
            view.Toggle_upstars_tog.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            view.Toggle_upstars_tog.GetComponent<UISprite>().color = Color.black;
            view.Toggle_upstars_tog.Set(false);
            view.Toggle_upstars_tog.enabled = false;
        }
        if (_curEquipUnit.isHaveGemstone(false))
        {
            view.Toggle_gemstone_tog.enabled = true;
            view.Toggle_gemstone_tog.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            view.Toggle_gemstone_tog.GetComponent<UISprite>().color = Color.black;
            view.Toggle_gemstone_tog.Set(false);
            view.Toggle_gemstone_tog.enabled = false;
        }
    }

    /// <summary>
    /// Deactivates all four effect objects so a tab switch does not leave one playing.
    /// </summary>
    void SetEffectStop()
    {
        view.ui_jinglian_ps.gameObject.SetActive(false);
        view.ui_jinglian_xiao_ps.gameObject.SetActive(false);
        view.ui_zhuangbeishengxing_ps.gameObject.SetActive(false);
        view.ui_qianghua_ps.gameObject.SetActive(false);
    }

    /// <summary>
    /// Enlarges the active tab's label, swaps the gem and standard backgrounds, and shows the one
    /// content block that matches both the tab and the item type.
    /// </summary>
    void SetObjActive()
    {
        // 42 marks the active tab and 36 the others, so exactly one tab label is large.
        SetLabel(view.SpriteStrengFont_txt, openType == ShowType.ST_streng ? 42 : 36);
        SetLabel(view.SpriteRefineFont_txt, openType == ShowType.ST_refine ? 42 : 36);
        SetLabel(view.SpriteUpstarsFont_txt, openType == ShowType.ST_upstars ? 42 : 36);
        SetLabel(view.SpriteGemstoneFont_txt, openType == ShowType.ST_gemstone ? 42 : 36);

        // Background and left info swap as pairs, so exactly one of each pair is active.
        view.OthersBG_go.SetActive(openType != ShowType.ST_gemstone);
        view.GemstoneBG_go.SetActive(openType == ShowType.ST_gemstone);

        view.OthersLeftInfo_go.SetActive(openType != ShowType.ST_gemstone);
        view.GemstoneLeftInfo_go.SetActive(openType == ShowType.ST_gemstone);
        // Each block needs both conditions; a PT_BAOWU item on the star-up or gem tab activates
        // none of them.
        view.Obj_strengthen_go.SetActive(openType == ShowType.ST_streng && _curEquipUnit.Type == PROP_TYPE.PT_EQUIP);
        view.Obj_refine_go.SetActive(openType == ShowType.ST_refine && _curEquipUnit.Type == PROP_TYPE.PT_EQUIP);
        view.Obj_baowuStreng_go.SetActive(openType == ShowType.ST_streng && _curEquipUnit.Type == PROP_TYPE.PT_BAOWU);
        view.Obj_baowuRefine_go.SetActive(openType == ShowType.ST_refine && _curEquipUnit.Type == PROP_TYPE.PT_BAOWU);
        view.Obj_upstars_go.SetActive(openType == ShowType.ST_upstars && _curEquipUnit.Type == PROP_TYPE.PT_EQUIP);
        view.Obj_Gemstone_go.SetActive(openType == ShowType.ST_gemstone && _curEquipUnit.Type == PROP_TYPE.PT_EQUIP);
    }
    void SetLabel(UILabel label ,int size)
    {
        label.fontSize = size;
    }

    /// <summary>
    /// Sets red hints for the current item type; for treasure the star-up and gem hints are forced
    /// off, since those tabs have no content for it.
    /// </summary>
    void SetRedHint()
    {
        if (_curEquipUnit.Type == PROP_TYPE.PT_EQUIP)
        {
            Streng_redHint_ny.SetShowState(data.isEquipStrengthenRedHint(_curEquipUnit.equipId));
            Refine_redHint_ny.SetShowState(data.isEquipRefineRedHint(_curEquipUnit.equipId));
            Upstars_redHint_ny.SetShowState(data.isEquipUpstarsRedHint(_curEquipUnit, false));
            Gemstone_redHint_ny.SetShowState(data.isEquipGemstoneRedHint(_curEquipUnit, false));
        }
        else
        {
            // The auto-add hint is set only in this branch; for equipment it is not updated here.
            AutoAdd_redHint_ny.SetShowState(data.isTreasureStrengAutoAddRedHint(_curEquipUnit.equipId));
            Refine_redHint_ny.SetShowState(data.isTreasureRefineRedHint(_curEquipUnit.equipId));
            Streng_redHint_ny.SetShowState(data.isTreasureStrengRedHint(_curEquipUnit.equipId));
            Upstars_redHint_ny.SetShowState(false);
            Gemstone_redHint_ny.SetShowState(false);
        }
    }
    #endregion
}
