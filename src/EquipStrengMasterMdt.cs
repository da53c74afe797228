/*
 * Shows a hero's master level in four tabs (equip streng, equip refine, baowu streng, baowu
 * refine), with current and next-level attribute bonuses and a grid of per-item progress entries.
 * OnInit wires the click handlers and fetches the entry prefab. OnOpen greys every tab, then
 * enables the equip tabs only when wearEquip slots 0–3 are all filled and the baowu tabs only when
 * slots 4–5 are, and opens a tab. Each tab handler sets the static _curTog, restyles the four tab
 * labels, fills the shared attribute labels through UpdatePanel(lv, masterID, maxLv, stringID) and
 * rebuilds the grid. An UPDATE_EQUIP listener, added in OnOpen and removed in OnClose, refreshes
 * the text and the existing entries in place.
 */
using UnityEngine;
using System.Collections.Generic;
public class EquipStrengMasterMdt : UI.MediatorBase<EquipStrengMasterUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.EquipStrengMaterFace); } }

    public override int needPanelNum { get { return 2; } }

    /// <summary>
    /// Selects the active tab and is also passed to each grid entry's Init; the two equip values
    /// draw on wearEquip slots 0–3, the two baowu values on slots 4–5.
    /// </summary>
    public enum StrengMasterToggle
    {
        equip_streng = 0,
        equip_refine = 1,
        baowu_streng = 2,
        baowu_refine = 3,
    }

    /// <summary>
    /// Prefab fetched once in OnInit and cloned for every grid entry in CreatEquipItem; set to null
    /// on destroy.
    /// </summary>
    GameObject _strengEquipItem;
    /// <summary>
    /// Set in OnOpen from the currently selected hero id; every update and grid method reads
    /// hero.id or hero.wearEquip, so OnOpen must run before any tab handler.
    /// </summary>
    HeroUnit hero;
    /// <summary>
    /// Current-level and next-level attribute lists, reassigned inside UpdatePanel on every refresh
    /// and read only there.
    /// </summary>
    List<EquipAtt> MasterArr;
    List<EquipAtt> NextMasterArr;

    /// <summary>
    /// Static, so it survives between openings of the panel; OnOpen keeps it only on a reopen and
    /// otherwise resets it to equip_streng.
    /// </summary>
    public static StrengMasterToggle _curTog;

    /// <summary>
    /// Maps each spawned grid GameObject to its item; CreatEquipItem is the only place that
    /// inserts, always an EquipStrengJinduItem, which the event handler relies on when it casts.
    /// </summary>
    public Dictionary<GameObject, UI.ItemBase> equip_list = new Dictionary<GameObject, UI.ItemBase>();

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Releases every grid entry still held when the panel is destroyed.
        UI.ItemBase.ClearItemBase(equip_list);

        _strengEquipItem = null;
    }

    public override void OnClose()
    {
        // Pairs with the AddEventListener at the end of OnOpen so repeated open/close cycles do
        // not stack handlers.
        CEvent.ZEventCenter.RemoveEventListener(ZGame.EventMgr.UPDATE_EQUIP, UpdatePanel);
    }

    public override void OnOpen()
    {
        MasterArr = new List<EquipAtt>();
        NextMasterArr = new List<EquipAtt>();

        // All four tabs are greyed and made unclickable first; SetToggleButtonState later
        // re-enables only the allowed ones, so this call must come before SetToggleState.
        HidToggle();
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);

        // Every tab label starts grey; SetLiang restores the labels of the tabs that turn out to
        // be available.
        SetHui(view.equipStreng_txt);
        SetHui(view.equipRefine_txt);
        SetHui(view.baowuStreng_txt);
        SetHui(view.baowuRefine_txt);

        bool isEquip = false;
        bool isBaowu = false;
        // Baowu tabs need both slots 4 and 5 filled; equip tabs need all of slots 0–3. One empty
        // slot disables the whole pair.
        if ((!string.IsNullOrEmpty(hero.wearEquip[4])) && (!string.IsNullOrEmpty(hero.wearEquip[5])))
        {
            isBaowu = true;
        }
        if ((!string.IsNullOrEmpty(hero.wearEquip[0])) && (!string.IsNullOrEmpty(hero.wearEquip[1]))
            && (!string.IsNullOrEmpty(hero.wearEquip[2])) && (!string.IsNullOrEmpty(hero.wearEquip[3])))
        {
            isEquip = true;
        }
        // Example: a fresh open always lands on equip_streng, while a reopen returns to the tab
        // last shown, possibly adjusted below if it is no longer available.
        if (openType != UI.IMediator.OpenType.reopen)
        {
            _curTog = StrengMasterToggle.equip_streng;
        }
        SetToggleState(isEquip, isBaowu, _curTog);

        CEvent.ZEventCenter.AddEventListener(ZGame.EventMgr.UPDATE_EQUIP, UpdatePanel);
    }

    public void SetToggleState(bool isEquip, bool isBaowu, StrengMasterToggle curTog)
    {
        // If only one pair is available and the saved tab belongs to the other pair, fall back to
        // that pair's streng tab. When both or neither pairs are available the requested tab is
        // kept unchanged.
        if (isEquip && (!isBaowu))
        {
            if (curTog == StrengMasterToggle.baowu_refine || curTog == StrengMasterToggle.baowu_streng)
            {
                curTog = StrengMasterToggle.equip_streng;
            }
        }
        else if ((!isEquip) & (isBaowu))
        {
            if (curTog == StrengMasterToggle.equip_streng || curTog == StrengMasterToggle.equip_refine)
            {
                curTog = StrengMasterToggle.baowu_streng;
            }
        }
        SetToggleButtonState(isEquip, isBaowu);
        // Calls the handler with a null sender, which skips its "already selected" early return,
        // so the panel is always drawn on open even when _curTog already matches.
        SetToggleState(curTog);
    }

    private void SetToggleState(StrengMasterToggle curTog)
    {
        switch(curTog)
        {
            case StrengMasterToggle.equip_streng:
                ToggleEquipStreng(null);
                break;
            case StrengMasterToggle.equip_refine:
                ToggleEquipRefine(null);
                break;
            case StrengMasterToggle.baowu_streng:
                ToggleBaowuStreng(null);
                break;
            case StrengMasterToggle.baowu_refine:
                ToggleBaowuRefine(null);
                break;
        }
    }

    private void SetToggleButtonState(bool isEquip, bool isBaowu)
    {
        if (isEquip)
        {
            view.Toggle_equip_streng_tog.GetComponent<UISprite>().color = new Color(1, 1, 1);
            view.Toggle_equip_streng_tog.GetComponent<BoxCollider>().enabled = true;
            view.Toggle_equip_refine_tog.GetComponent<UISprite>().color = new Color(1, 1, 1);
            view.Toggle_equip_refine_tog.GetComponent<BoxCollider>().enabled = true;

            SetLiang(view.equipStreng_txt);
            SetLiang(view.equipRefine_txt);
        }
        
        if (isBaowu)
        {
            view.Toggle_baowu_streng_tog.GetComponent<UISprite>().color = new Color(1, 1, 1);
            view.Toggle_baowu_streng_tog.GetComponent<BoxCollider>().enabled = true;
            view.Toggle_baowu_refine_tog.GetComponent<UISprite>().color = new Color(1, 1, 1);
            view.Toggle_baowu_refine_tog.GetComponent<BoxCollider>().enabled = true;

            SetLiang(view.baowuStreng_txt); 
            SetLiang(view.baowuRefine_txt);          
        }    
    }

    public void SetHui(UILabel label)
    {
        label.applyGradient = false;
        // Grey tint is white scaled by 0.89 with the gradient off; SetLiang undoes it.
        label.color = new Color(1*0.89f, 1 * 0.89f, 1 * 0.89f, 1);
    }

    public void SetLiang(UILabel label)
    {
        label.applyGradient = true;
        label.color = Color.white;
    }

    /// <summary>
    /// Selected tab label: 40 px, gradient, white. Others: 36 px, no gradient, a muted brown.
    /// </summary>
    public void SetfontSize(UILabel label, bool isShow)
    {
        if (isShow)
        {
            label.fontSize = 40;
            label.applyGradient = true;
            label.color = Color.white;
        }
        else
        {
            label.fontSize = 36;
            label.applyGradient = false;
            label.color = new Color(0.49f, 0.427f, 0.396f);
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = ButtonClose;
        // Fetched by path as an already-loaded asset; CreatEquipItem clones it for each entry.
        _strengEquipItem = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/EquipUI/EquipStrengJinduItem.prefab");
        UIEventListener.Get(view.Toggle_equip_streng_tog.gameObject).onClick = ToggleEquipStreng;
        UIEventListener.Get(view.Toggle_equip_refine_tog.gameObject).onClick = ToggleEquipRefine;
        UIEventListener.Get(view.Toggle_baowu_streng_tog.gameObject).onClick = ToggleBaowuStreng;
        UIEventListener.Get(view.Toggle_baowu_refine_tog.gameObject).onClick = ToggleBaowuRefine;
    }

    public void ButtonClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseEquipStrengMasterFace();
    }

    public void ToggleEquipStreng(GameObject go)
    {
        // A non-null sender is a real click; clicking the tab that is already active does nothing,
        // while calls with null always redraw.
        if (go != null && _curTog == StrengMasterToggle.equip_streng)
        {
            return;
        }

        view.Toggle_equip_streng_tog.value = true;
        _curTog = StrengMasterToggle.equip_streng;

        SetfontSize(view.equipStreng_txt, true);
        SetfontSize(view.equipRefine_txt, false);
        SetfontSize(view.baowuStreng_txt, false);
        SetfontSize(view.baowuRefine_txt, false);
        
        // Text is refreshed before the grid is rebuilt; CreatEquipItem reads the _curTog just set
        // above.
        UpdateEquipStrengPanel();
        CreatEquipItem();
    }
    public void ToggleEquipRefine(GameObject go)
    {
        if (go != null && (_curTog == StrengMasterToggle.equip_refine))
        {
            return;
        }
        view.Toggle_equip_refine_tog.value = true;
        _curTog = StrengMasterToggle.equip_refine;

        SetfontSize(view.equipStreng_txt, false);
        SetfontSize(view.equipRefine_txt, true);
        SetfontSize(view.baowuStreng_txt, false);
        SetfontSize(view.baowuRefine_txt, false);
        
        UpdateEquipRefinePanel();
        CreatEquipItem();
    }
    public void ToggleBaowuStreng(GameObject go)
    {
        if (go != null && (_curTog == StrengMasterToggle.baowu_streng))
        {
            return;
        }
        view.Toggle_baowu_streng_tog.value = true;
        _curTog = StrengMasterToggle.baowu_streng;

        SetfontSize(view.equipStreng_txt, false);
        SetfontSize(view.equipRefine_txt, false);
        SetfontSize(view.baowuStreng_txt, true);
        SetfontSize(view.baowuRefine_txt, false);
        
        UpdateBaowuStrengPanel();
        CreatEquipItem();
    }
    public void ToggleBaowuRefine(GameObject go)
    {
        if (go != null && (_curTog == StrengMasterToggle.baowu_refine))
        {
            return;
        }
        view.Toggle_baowu_refine_tog.value = true;
        _curTog = StrengMasterToggle.baowu_refine;

        SetfontSize(view.equipStreng_txt, false);
        SetfontSize(view.equipRefine_txt, false);
        SetfontSize(view.baowuStreng_txt, false);
        SetfontSize(view.baowuRefine_txt, true);
        
        UpdateBaowuRefinePanel();
        CreatEquipItem();
    }

    private void CreatEquipItem()
    {
        List<string> equipList = new List<string>();
        // Streng tabs map to ST_streng, refine tabs to ST_refine; equip tabs list slots 0–3 and
        // baowu tabs slots 4–5, skipping empty slots. Example: baowu_refine with slot 4 filled and
        // slot 5 empty yields one ST_refine entry.
        EquipStrengthenFaceMdt.ShowType show = EquipStrengthenFaceMdt.ShowType.ST_streng;
        if (_curTog == StrengMasterToggle.equip_streng 
            || _curTog == StrengMasterToggle.baowu_streng)
        {
            show = EquipStrengthenFaceMdt.ShowType.ST_streng;
        }
        else
        {
            show = EquipStrengthenFaceMdt.ShowType.ST_refine;
        }
        if (_curTog == StrengMasterToggle.equip_streng 
            || _curTog == StrengMasterToggle.equip_refine)
        {
            if (!string.IsNullOrEmpty(hero.wearEquip[0]))
            {
                equipList.Add(hero.wearEquip[0]);
            }
            if (!string.IsNullOrEmpty(hero.wearEquip[1]))
            {
                equipList.Add(hero.wearEquip[1]);
            }
            if (!string.IsNullOrEmpty(hero.wearEquip[2]))
            {
                equipList.Add(hero.wearEquip[2]);
            }
            if (!string.IsNullOrEmpty(hero.wearEquip[3]))
            {
                equipList.Add(hero.wearEquip[3]);
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(hero.wearEquip[4]))
            {
                equipList.Add(hero.wearEquip[4]);
            }
            if (!string.IsNullOrEmpty(hero.wearEquip[5]))
            {
                equipList.Add(hero.wearEquip[5]);
            }
        }

        // Old entries are released before new ones are added, so switching tabs does not
        // accumulate grid children.
        UI.ItemBase.ClearItemBase(equip_list);

        for (int i = 0; i < equipList.Count; i++)
        {
            GameObject object_equip = NGUITools.AddChild(view.Grid_grd.gameObject, _strengEquipItem);
            EquipStrengJinduItem item_equip_icon = new EquipStrengJinduItem();
            item_equip_icon.OnAwake(object_equip);
            item_equip_icon.Init(equipList[i], show, _curTog);
            equip_list.Add(object_equip, item_equip_icon);
        }
        // Tells the NGUI grid to lay out the newly added children.
        view.Grid_grd.repositionNow = true;
    }

    /// <summary>
    /// Re-reads the master level for the current tab and refreshes the existing grid entries in
    /// place instead of rebuilding them.
    /// </summary>
    private void UpdatePanel(CEvent.ZEvent e)
    {
        switch (_curTog)
        {
            case StrengMasterToggle.equip_streng:
                UpdateEquipStrengPanel();
                break;
            case StrengMasterToggle.equip_refine:
                UpdateEquipRefinePanel();
                break;
            case StrengMasterToggle.baowu_streng:
                UpdateBaowuStrengPanel();
                break;
            case StrengMasterToggle.baowu_refine:
                UpdateBaowuRefinePanel();
                break;
        }

        foreach (var item in equip_list)
        {
            (item.Value as EquipStrengJinduItem).UpdatePane();
        }
    }
    private void UpdateEquipStrengPanel()
    {
        uint lv = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(hero.id);
        // masterID is the category base plus the level: 1000 equip streng, 2000 equip refine, 3000
        // baowu streng, 4000 baowu refine. Example: level 3 gives 1003, and UpdatePanel reads 1004
        // for the next level.
        int masterID = 1000 + (int)lv;
        UpdatePanel(lv, masterID, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipStreng, 2032);
        // UpdatePanel has already received the unclamped level; the clamp only affects the footer
        // text, so a level above the max still shows the max message.
        lv = (uint)Mathf.Min(lv, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipStreng);
        if (lv == ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipStreng)
        {
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2040, JSUtil.FormatUIString(2080)));
        }
        else
        {
            // The next requirement shown is (lv+1)*10, e.g. lv 2 gives 30; at max, string 2080 is
            // substituted instead.
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2040, (lv+1)*10));
        }
    }

    private void UpdateEquipRefinePanel()
    {
        uint lv = ALDAREX.GameDataMgr.equipData.getEquipRefineMaster(hero.id);
        int masterID = 2000 + (int)lv;
        UpdatePanel(lv, masterID, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipRefine, 2033);
        lv = (uint)Mathf.Min(lv, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipRefine);
        if (lv == ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipRefine)
        {
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2041, JSUtil.FormatUIString(2080)));
        }
        else
        {
            // The next requirement comes from the suit config one id above the current level, e.g.
            // lv 1 reads config 2002 and shows its activate_star.
            JSCSuitCfg suit = CfgMgr.Instance.GetSuitCfg(masterID+1);
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2041,
                suit.activate_star));
        }        
    }

    private void UpdateBaowuStrengPanel()
    {
        uint lv = ALDAREX.GameDataMgr.equipData.getTreasureStrengMaster(hero.id);
        int masterID = 3000 + (int)lv;
        UpdatePanel(lv, masterID, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuStreng, 2034);
        lv = (uint)Mathf.Min(lv, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuStreng);
        if (lv == ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuStreng)
        {
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2042, JSUtil.FormatUIString(2080)));
        }
        else
        {
            // Same lookup as equip refine, on the 3000 range: lv 1 reads config 3002.
            JSCSuitCfg suit = CfgMgr.Instance.GetSuitCfg(masterID + 1);
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2042,
                suit.activate_star));
        }
    }
    private void UpdateBaowuRefinePanel()
    {
        uint lv = ALDAREX.GameDataMgr.equipData.getTreasureRefineMaster(hero.id);
        int masterID = 4000 + (int)lv;
        UpdatePanel(lv, masterID, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuRefine, 2035);
        lv = (uint)Mathf.Min(lv, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuRefine);
        if (lv == ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuRefine)
        {
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2043, JSUtil.FormatUIString(2080)));
        }
        else
        {
            // The baowu refine requirement is simply the next level number, e.g. lv 4 shows 5.
            view.Label_tileDown_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2043,
                lv+1));
        }
    }

    private void UpdatePanel(uint lv, int masterID, int maxLv, int stringID)
    {
        // Attribute text is built with += below, so it must be cleared first or each refresh would
        // append to the previous one.
        view.Label_attribute_back_value_txt.text = "";
        view.Label_attribute_front_value_txt.text = "";
        view.Label_attribute_back_txt.text = "";
        view.Label_attribute_front_txt.text = "";

        view.Label_streng_front_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(stringID)); 
        // The front pair shows the current level, the back pair (next lines) shows lv+1; one of
        // the two pairs is blanked below at level 0 or at the top.
        view.Label_streng_front_value_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2079, lv)); 

        view.Label_streng_back_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(stringID)); 
        view.Label_streng_back_value_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2079, lv + 1));

        // The Max label shows only when lv equals maxLv exactly, and the Min label only at level
        // 0. The Min text uses stringID+43, e.g. 2032 gives 2075.
        view.Label_Max_txt.gameObject.SetActive(lv == maxLv);
        view.Label_Min_txt.gameObject.SetActive(lv == 0);
        view.Label_Max_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(stringID)); 
        view.Label_Min_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(stringID+ 43)) ; 
        // Three cases: at level 0 only the next level's bonuses are listed and the front labels
        // are blanked; between 0 and maxLv both levels are listed; otherwise only the current
        // level is listed and the back labels are blanked.
        if (lv == 0)
        {
            NextMasterArr = ALDAREX.GameDataMgr.equipData.getMasterAtt(masterID + 1);
            view.Label_streng_front_txt.text = "";
            view.Label_streng_front_value_txt.text = "";
            for (int i = 0; i < NextMasterArr.Count; i++)
            {
                // Each attribute adds one line to the name label and one "+value" line to the
                // value label, so the two columns stay aligned row by row.
                view.Label_attribute_back_txt.text += EString.EFormat("{0}\n", JSUtil.GetAttributeName(NextMasterArr[i].key));
                view.Label_attribute_back_value_txt.text += EString.EFormat("+{0}\n", NextMasterArr[i].value);
            }
        }
        else if (lv > 0 && lv < maxLv)
        {
            MasterArr = ALDAREX.GameDataMgr.equipData.getMasterAtt(masterID);
            for (int i = 0; i < MasterArr.Count; i++)
            {
                view.Label_attribute_front_txt.text += EString.EFormat("{0}\n", JSUtil.GetAttributeName(MasterArr[i].key));
                view.Label_attribute_front_value_txt.text += EString.EFormat("+{0}\n", MasterArr[i].value);
            }

            NextMasterArr = ALDAREX.GameDataMgr.equipData.getMasterAtt(masterID + 1);
            for (int i = 0; i < NextMasterArr.Count; i++)
            {
                view.Label_attribute_back_txt.text += EString.EFormat("{0}\n", JSUtil.GetAttributeName(NextMasterArr[i].key));
                view.Label_attribute_back_value_txt.text += EString.EFormat("+{0}\n", NextMasterArr[i].value);

            }

        }
        else
        {
            // This branch also covers any level above maxLv, since only levels below maxLv reach
            // the middle branch.
            MasterArr = ALDAREX.GameDataMgr.equipData.getMasterAtt(masterID);
            view.Label_streng_back_txt.text = "";
            view.Label_streng_back_value_txt.text = "";
            for (int i = 0; i < MasterArr.Count; i++)
            {
                view.Label_attribute_front_txt.text += EString.EFormat("{0}\n", JSUtil.GetAttributeName(MasterArr[i].key));
                view.Label_attribute_front_value_txt.text += EString.EFormat("+{0}\n", MasterArr[i].value);
            }
        }

    }

    /// <summary>
    /// The cyan tint marks a tab as unavailable, and disabling its BoxCollider stops clicks, so the
    /// handlers can only run from code.
    /// </summary>
    void HidToggle()
    {
        view.Toggle_equip_streng_tog.GetComponent<UISprite>().color = new Color(0, 1, 1);
        view.Toggle_equip_streng_tog.GetComponent<BoxCollider>().enabled = false;
        view.Toggle_equip_refine_tog.GetComponent<UISprite>().color = new Color(0, 1, 1);
        view.Toggle_equip_refine_tog.GetComponent<BoxCollider>().enabled = false;
        view.Toggle_baowu_streng_tog.GetComponent<UISprite>().color = new Color(0, 1, 1);
        view.Toggle_baowu_streng_tog.GetComponent<BoxCollider>().enabled = false;
        view.Toggle_baowu_refine_tog.GetComponent<UISprite>().color = new Color(0, 1, 1);
        view.Toggle_baowu_refine_tog.GetComponent<BoxCollider>().enabled = false;
    }
}
