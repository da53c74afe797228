/*
 * Shows, per country tab, the heroes that the shared fly-up data lists as candidates, laid out two
 * per row in a recycled wrap grid. OnInit wires the grid callback and loads an item prefab
 * asynchronously to build a fixed pool of item objects. When that load finishes it selects the
 * all-countries tab and sets IsLoadOk, and only after that does OnOpen refresh on reopen. Each tab
 * click stores the country and calls RefreshView, which fetches candidates, builds currentHeroList
 * in GetTrueCanFlyUpHeroList and resets the grid. The grid then calls HeroFlyItemRefreshEquip for
 * each visible item, which reads its entry from currentHeroList by row and column.
 */
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
public class HeroFlyUpFaceMdt : MediatorBase<HeroFlyUpFaceView>
{
    /// <summary>
    /// Country filter of the selected tab; the qunxiong tab stores HERO_COUNTRY_NONE here.
    /// </summary>
    private HERO_COUNTRY curTogType;
    /// <summary>
    /// The grid callback only receives the GameObject, so this map is how it finds the wrapper that
    /// fills that object.
    /// </summary>
    private Dictionary<GameObject, HeroFlyUpItem> heroFlyItemDic = new Dictionary<GameObject, HeroFlyUpItem>();
    /// <summary>
    /// Index in currentHeroList where the second section begins, equal to the padded length of the
    /// first section; it is only updated when a non-empty candidate list is processed.
    /// </summary>
    private int firstHeroChipIndex;
    public HeroFlyUpItem currentItem;
    /// <summary>
    /// Grid source: the first section, then the second, each padded with a trailing null to an even
    /// length; null when there are no candidates.
    /// </summary>
    private List<HeroUnit> currentHeroList = new List<HeroUnit>();
    /// <summary>
    /// Candidate list from heroFlyUpData for the current tab, used as the match set when filtering
    /// heroes.
    /// </summary>
    private List<HeroUnit> canFlyHero = new List<HeroUnit>();
    private HeroFlyUpData heroFlyUpData;
    /// <summary>
    /// Set only at the end of the prefab load callback, so OnOpen does not refresh before the item
    /// pool exists.
    /// </summary>
    private bool IsLoadOk = false;
    /// <summary>
    /// Size of the item pool; the wrap grid reuses these objects for every row, so the pool does
    /// not grow with the list.
    /// </summary>
    private int HeroFlyItemNum = 8;

    public override PanelVO uiData
    {
        get
        {
            PanelVO panelVO = PanelData.GetPanelVO(PanelID.HeroFlyUpFace);
            return panelVO;
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    /// <summary>
    /// Resets the tab and empties the lists but keeps the item pool, which later opens reuse.
    /// </summary>
    public override void OnClose()
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_ALL;
        this.currentItem = null;
        if (this.currentHeroList != null)
        {
            this.currentHeroList.Clear();
        }
        if (this.canFlyHero != null)
        {
            this.canFlyHero.Clear();
        }
    }

    public override void OnOpen()
    {
        // On the first open the prefab may still be loading; the load callback does that first
        // refresh itself.
        if (this.IsLoadOk)
        {
            this.OnClickQunbuToggle(null);
        }
        // Keeps the list panel drawn one depth above the view's own panel.
        this.view.Panel_HeroList_pn.depth = this.view.depth + 1;
    }

    public override void OnInit()
    {
        ALDAREX.GameDataMgr.heroFlyUpData.InitData();
        this.heroFlyUpData = ALDAREX.GameDataMgr.heroFlyUpData;
        // Rows are indexed from maxIndex 0 down to the negative minIndex set in RefreshView, and
        // HeroFlyItemRefreshEquip relies on that sign.
        this.view.HeroListWarp.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.HeroFlyItemRefreshEquip);
        this.view.HeroListWarp.LieShu = 2f;
        this.view.HeroListWarp.maxIndex = 0;
        // RefreshView is not called here because the pool does not exist until the load completes.
        this.CreateItemList();
        this.RegisterOnClickEvent();
        this.RegisterNotifyEvent();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.currentItem = null;
        this.heroFlyUpData = null;
        this.IsLoadOk = false;
        // The wrappers are released before the dictionary is cleared, since the dictionary holds
        // the only references to them.
        ItemBase.ClearItemBase<HeroFlyUpItem>(this.heroFlyItemDic);
        if (this.heroFlyItemDic != null)
        {
            this.heroFlyItemDic.Clear();
        }
        if (this.currentHeroList != null)
        {
            this.currentHeroList.Clear();
        }
        if (this.canFlyHero != null)
        {
            this.canFlyHero.Clear();
        }
        this.ClearRedPointEvent();
    }

    private void RegisterNotifyEvent()
    {
    }

    private void ClearRedPointEvent()
    {
    }

    private void RefreshRedPointState(CEvent.ZEvent ev)
    {
    }

    private bool IsHaveRedPoint(HERO_COUNTRY guo)
    {
        bool result = ALDAREX.GameDataMgr.heroFlyUpData.CanHeroFly(guo);
        return result;
    }

    private void RefreshView()
    {
        this.RefreshRedPointState(null);
        // The candidates must be fetched first; GetTrueCanFlyUpHeroList treats a null or empty
        // list as no heroes.
        this.canFlyHero = this.heroFlyUpData.GetCurrentHeroListByCountry(this.curTogType);
        this.GetTrueCanFlyUpHeroList(this.curTogType, true);
        if (this.currentHeroList == null || this.currentHeroList.Count == 0)
        {
            this.SetNilHeroList(true);
        }
        else
        {
            this.SetNilHeroList(false);
            // Count is even after padding, so 10 entries give 5 rows: CeilToInt(5) - 1 = 4,
            // minIndex -4, rows 0 to -4.
            this.view.HeroListWarp.minIndex = -(Mathf.CeilToInt(this.currentHeroList.Count * 0.5f) - 1);
            this.view.HeroListWarp.enabled = true;
            this.view.HeroListWarp.cullContent = false;
            // Resetting items and scroll position makes the grid request every visible item again
            // from the new list.
            this.view.HeroListWarp.ResetAllItemAndResetPositions();
            this.view.HeroListScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Builds currentHeroList in two sections from the hero data's list for the country, filtering
    /// each against canFlyHero and config rules. With isSort, each section is sorted by its own
    /// comparer before the quality filter.
    /// </summary>
    private void GetTrueCanFlyUpHeroList(HERO_COUNTRY country, bool isSort = true)
    {
        List<HeroUnit> heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(country, true, true);
        List<HeroUnit> chipHeroList = new List<HeroUnit>();
        List<HeroUnit> heroAndFullChipList = new List<HeroUnit>();
        if (this.canFlyHero == null || this.canFlyHero.Count == 0)
        {
            // RefreshView then shows the empty-state object.
            this.currentHeroList = null;
        }
        else
        {
            for (int i = 0; i < heroList.Count; i++)
            {
                // States below HERO_STATE_FULL go to the section shown second; HERO_STATE_FULL and
                // every higher state go to the section shown first.
                if (heroList[i].state < HERO_STATE.HERO_STATE_FULL)
                {
                    chipHeroList.Add(heroList[i]);
                }
                else
                {
                    heroAndFullChipList.Add(heroList[i]);
                }
            }
            // A hero stays only if its id matches a candidate or equals the new_hero of a
            // candidate's god-hero config; looping backward keeps RemoveAt from skipping entries.
            for (int j = chipHeroList.Count - 1; j >= 0; j--)
            {
                bool canFly = false;
                int k = 0;
                while (k < this.canFlyHero.Count)
                {
                    if (chipHeroList[j].id == this.canFlyHero[k].id || CfgMgr.Instance.GetGodHeroCfg((int)this.canFlyHero[k].id).new_hero == (long)((ulong)chipHeroList[j].id))
                    {
                        canFly = true;
                        break;
                    }
                    else
                    {
                        k++;
                    }
                }
                if (!canFly)
                {
                    chipHeroList.RemoveAt(j);
                }
            }
            for (int l = heroAndFullChipList.Count - 1; l >= 0; l--)
            {
                bool canFly = false;
                int m = 0;
                while (m < this.canFlyHero.Count)
                {
                    if (heroAndFullChipList[l].id == this.canFlyHero[m].id || CfgMgr.Instance.GetGodHeroCfg((int)this.canFlyHero[m].id).new_hero == (long)((ulong)heroAndFullChipList[l].id))
                    {
                        canFly = true;
                        break;
                    }
                    else
                    {
                        m++;
                    }
                }
                if (!canFly)
                {
                    heroAndFullChipList.RemoveAt(l);
                }
            }
            // Drops a non-god hero when the hero its god-hero config names as new_hero is in the
            // same section at HERO_STATE_MAX or higher. Find runs immediately, so the lambda sees
            // the current i.
            for (int i = heroAndFullChipList.Count - 1; i >= 0; i--)
            {
                if (CfgMgr.Instance.GetHerosCfg((int)heroAndFullChipList[i].id).is_god != 1)
                {
                    HeroUnit heroUnit = null;
                    heroUnit = heroAndFullChipList.Find((HeroUnit value) => { return (long)((ulong)value.id) == CfgMgr.Instance.GetGodHeroCfg((int)heroAndFullChipList[i].id).new_hero; });
                    if (heroUnit != null && heroUnit.state >= HERO_STATE.HERO_STATE_MAX)
                    {
                        heroAndFullChipList.RemoveAt(i);
                    }
                }
            }
            // God heroes are removed from the second section entirely.
            for (int n = chipHeroList.Count - 1; n >= 0; n--)
            {
                if (CfgMgr.Instance.GetHerosCfg((int)chipHeroList[n].id).is_god == 1)
                {
                    chipHeroList.RemoveAt(n);
                }
            }
            // In the first section, god heroes are dropped only at exactly HERO_STATE_ADVANCED.
            for (int godIndex = heroAndFullChipList.Count - 1; godIndex >= 0; godIndex--)
            {
                if (CfgMgr.Instance.GetHerosCfg((int)heroAndFullChipList[godIndex].id).is_god == 1 && heroAndFullChipList[godIndex].state == HERO_STATE.HERO_STATE_ADVANCED)
                {
                    heroAndFullChipList.RemoveAt(godIndex);
                }
            }
            if (isSort)
            {
                heroAndFullChipList.Sort(new Comparison<HeroUnit>(HeroData.HeroSort));
                chipHeroList.Sort(new Comparison<HeroUnit>(HeroData.HeroSortChipNum));
            }
            // Entries with quatilyforshow 6 or more stay. An entry below 6 is dropped when its
            // new_hero's config has quatilyforshow 6 or more and the prop that config names as
            // next_ship has count 0. For example, quality 5 with a new_hero of quality 6 and 0
            // props is removed. The index only advances when nothing is removed.
            int fullIndex = 0;
            while (fullIndex < heroAndFullChipList.Count)
            {
                if (heroAndFullChipList[fullIndex].config.quatilyforshow >= 6)
                {
                    fullIndex++;
                }
                else
                {
                    int new_hero = CfgMgr.Instance.GetGodHeroCfg((int)heroAndFullChipList[fullIndex].id).new_hero;
                    if (CfgMgr.Instance.GetHerosCfg(new_hero).quatilyforshow >= 6 && ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)CfgMgr.Instance.GetHerosCfg(new_hero).next_ship, 0U).num <= 0U)
                    {
                        heroAndFullChipList.RemoveAt(fullIndex);
                    }
                    else
                    {
                        fullIndex++;
                    }
                }
            }
            // Same rule applied to the second section.
            int chipIndex = 0;
            while (chipIndex < chipHeroList.Count)
            {
                if (chipHeroList[chipIndex].config.quatilyforshow >= 6)
                {
                    chipIndex++;
                }
                else
                {
                    int new_hero = CfgMgr.Instance.GetGodHeroCfg((int)chipHeroList[chipIndex].id).new_hero;
                    if (CfgMgr.Instance.GetHerosCfg(new_hero).quatilyforshow >= 6 && ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)CfgMgr.Instance.GetHerosCfg(new_hero).next_ship, 0U).num <= 0U)
                    {
                        chipHeroList.RemoveAt(chipIndex);
                    }
                    else
                    {
                        chipIndex++;
                    }
                }
            }
            // Padding each section to an even count starts the second section at column 0 of a new
            // row. For example, 3 first-section heroes become 4 entries, so the second section
            // starts at index 4, the first slot of the third row.
            if (chipHeroList.Count % 2 != 0)
            {
                chipHeroList.Add(null);
            }
            if (heroAndFullChipList.Count % 2 != 0)
            {
                heroAndFullChipList.Add(null);
            }
            // Recorded after padding, so it points at the first slot of the second section.
            this.firstHeroChipIndex = heroAndFullChipList.Count;
            if (this.currentHeroList == null)
            {
                this.currentHeroList = new List<HeroUnit>();
            }
            this.currentHeroList.Clear();
            this.currentHeroList.AddRange(heroAndFullChipList);
            this.currentHeroList.AddRange(chipHeroList);
        }
    }

    /// <summary>
    /// realIndex is 0 or negative, so the row is |realIndex| and the column is wrapIndex % 2. For
    /// realIndex -3 and wrapIndex 5, listIndex = 6 + 1 = 7.
    /// </summary>
    private void HeroFlyItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        int listIndex = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        HeroFlyUpItem heroFlyUpItem = this.heroFlyItemDic[go];
        // Slots past the end of the list are hidden instead of filled.
        if (listIndex >= this.currentHeroList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            // Null padding entries still go to UpdateItemShowInfo; only the type tip is skipped
            // for them.
            heroFlyUpItem.UpdateItemShowInfo(this.currentHeroList[listIndex]);
            if (this.currentHeroList[listIndex] != null)
            {
                // The second flag is true only for the first entry of the second section.
                heroFlyUpItem.SetHeroTypeTipState(this.currentHeroList[listIndex].state == HERO_STATE.HERO_STATE_FULL, this.firstHeroChipIndex == listIndex);
            }
        }
    }

    /// <summary>
    /// Clears any old pool, then loads the prefab asynchronously; item creation and the first
    /// refresh both happen in the callback.
    /// </summary>
    private void CreateItemList()
    {
        ItemBase.ClearItemBase<HeroFlyUpItem>(this.heroFlyItemDic);
        this.heroFlyItemDic.Clear();
        AssetMgr.LoadAssetAsync("UI/HeroFlyUpUI/HeroFlyUpItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < this.HeroFlyItemNum; i++)
            {
                GameObject itemGO = NGUITools.AddChild(this.view.Grid_heroList_grd.gameObject, itemPrefab);
                // Lets dragging an item scroll the list.
                itemGO.GetComponent<UIDragScrollView>().scrollView = this.view.HeroListScrollView;
                HeroFlyUpItem heroFlyUpItem = new HeroFlyUpItem();
                heroFlyUpItem.OnAwake(itemGO);
                this.heroFlyItemDic.Add(itemGO, heroFlyUpItem);
            }
            // The first refresh runs here, and IsLoadOk then lets later OnOpen calls refresh.
            this.OnClickQunbuToggle(null);
            this.IsLoadOk = true;
        });
    }

    /// <summary>
    /// Shows either the grid or the empty-state object, never both.
    /// </summary>
    private void SetNilHeroList(bool isEmpty)
    {
        this.view.Grid_heroList_grd.gameObject.SetActive(!isEmpty);
        this.view.NilHero_go.SetActive(isEmpty);
    }

    private void RegisterOnClickEvent()
    {
        // Each tab handler sets curTogType, checks its own toggle and refreshes the list.
        UIEventListener.Get(this.view.Button_quanbu_tog.gameObject, 225).onClick = new Action<GameObject>(this.OnClickQunbuToggle);
        UIEventListener.Get(this.view.Button_wei_tog.gameObject, 225).onClick = new Action<GameObject>(this.OnClickWeiToggle);
        UIEventListener.Get(this.view.Button_shu_tog.gameObject, 225).onClick = new Action<GameObject>(this.OnClickShuToggle);
        UIEventListener.Get(this.view.Button_wu_tog.gameObject, 225).onClick = new Action<GameObject>(this.OnClickWuToggle);
        UIEventListener.Get(this.view.Button_qunxiong_tog.gameObject, 225).onClick = new Action<GameObject>(this.OnClickQunToggle);
    }

    private void OnClickQunbuToggle(GameObject go)
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_ALL;
        this.view.Button_quanbu_tog.value = true;
        this.OnClickToggle();
    }

    private void OnClickWeiToggle(GameObject go)
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_WEI;
        this.view.Button_wei_tog.value = true;
        this.OnClickToggle();
    }

    private void OnClickShuToggle(GameObject go)
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_SHU;
        this.view.Button_shu_tog.value = true;
        this.OnClickToggle();
    }

    private void OnClickWuToggle(GameObject go)
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_WU;
        this.view.Button_wu_tog.value = true;
        this.OnClickToggle();
    }

    private void OnClickQunToggle(GameObject go)
    {
        this.curTogType = HERO_COUNTRY.HERO_COUNTRY_NONE;
        this.view.Button_qunxiong_tog.value = true;
        this.OnClickToggle();
    }

    /// <summary>
    /// All tab handlers reach RefreshView through here.
    /// </summary>
    private void OnClickToggle()
    {
        this.RefreshView();
    }
}
