/*
 * Hero list panel with country filter toggles, a two-column recycled list, per-country red-point
 * badges and lookups for the guide system. OnInit creates ten reusable HeroItem instances, the
 * toggle map, badge items and click handlers. OnOpen restores the filter saved in heroData,
 * listens for EV_HERO_INFO and calls UpdatePanel, which saves the filter, resets the wrap range
 * and refreshes the badges. GetHeroUnitList returns full heroes first and chip heroes after them,
 * pads each group to an even count and records where the chips begin. RefreshHeroList uses that
 * index to map wrap rows onto the list and to mark the first chip tile.
 */
using Ixlarel.Asset;
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

public class HeroFaceMdt : MediatorBase<HeroUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroFace); } }
    public override int needPanelNum { get { return 2; } }

    /// <summary>
    /// Keyed by toggle button, so OnClickToggleBtn can get the filter value from the clicked
    /// object.
    /// </summary>
    Dictionary<GameObject, MToggleItem> toggleDic = new Dictionary<GameObject, MToggleItem>();
    List<HeroItem> heroItemList = new List<HeroItem>();
    NotifyItem Notify_all_tag_ny;
    NotifyItem Notify_wei_tag_ny;
    NotifyItem Notify_shu_tag_ny;
    NotifyItem Notify_wu_tag_ny;
    NotifyItem Notify_qun_tag_ny;
    UIScrollView scrollView;
    MUIWrapContent wrap;
    HERO_COUNTRY curTogType;
    /// <summary>
    /// Index in the combined list where chip heroes start; GetHeroUnitList rewrites it on every
    /// call.
    /// </summary>
    int firstHeroChipIndex = 0;
    /// <summary>
    /// Set only on reopen and cleared by SetWrapParam right after use.
    /// </summary>
    bool isRestPosWrapItem = false;//角色排序改变需要调正WrapItem的位置  

    #region 生命周期
    public override void OnInit()
    {
        scrollView = view.Panel_HeroList_pn.transform.GetComponent<UIScrollView>();
        wrap = view.Grid_heroList_grd.transform.GetComponent<MUIWrapContent>();
        CreatHeroList();
        RegisterToggleBtn();
        RegisterNotifyEvent();
        RegisterOnClickEvent();
    }

    public override void OnOpen()
    {
        // Keeps the scrolling list one depth above the panel that holds it.
        view.Panel_HeroList_pn.depth = this.view.panel.depth + 1;
        ZEventCenter.AddEventListener("EV_HERO_INFO", UpdatePanel);
        curTogType = ALDAREX.GameDataMgr.heroData.curHeroPanelTog;
        SetToggleState((int)curTogType);
        if (openType == OpenType.reopen)
        {
            isRestPosWrapItem = true;
        }
        else 
        {
            isRestPosWrapItem = false;
        }
        UpdatePanel();
        // Only a fresh open scrolls to the top; a reopen keeps the old scroll position.
        if (openType==OpenType.open)
        {
            scrollView.ResetPosition();
        }     
    }

    /// <summary>
    /// Runs directly and as the EV_HERO_INFO handler; writing curHeroPanelTog back lets the next
    /// open restore this filter.
    /// </summary>
    public void UpdatePanel(ZEvent ev=null)
    {
        ALDAREX.GameDataMgr.heroData.curHeroPanelTog = curTogType;
        SetWrapParam();
        RefreshRedPointState(null);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_HERO_INFO", UpdatePanel);
    }

    public override void OnDestroy()
    {
        scrollView = null;
        wrap = null;
        ItemBase.ClearItemBase<HeroItem>(heroItemList);
        ItemBase.ClearItemBase<MToggleItem>(toggleDic);
        if (Notify_all_tag_ny != null) Notify_all_tag_ny.OnDestroy(); Notify_all_tag_ny = null;
        if (Notify_wei_tag_ny != null) Notify_wei_tag_ny.OnDestroy(); Notify_wei_tag_ny = null;
        if (Notify_shu_tag_ny != null) Notify_shu_tag_ny.OnDestroy(); Notify_shu_tag_ny = null;
        if (Notify_wu_tag_ny != null) Notify_wu_tag_ny.OnDestroy(); Notify_wu_tag_ny = null;
        if (Notify_qun_tag_ny != null) Notify_qun_tag_ny.OnDestroy(); Notify_qun_tag_ny = null;
        ClearRedPointEvent();
    }
    #endregion

    #region 功能方法
    void CreatHeroList()
    {
        // Exactly ten items are recycled by the wrap; RefreshHeroList indexes heroItemList by
        // itemIndex, so it must stay below this count.
        for (int i = 0; i < 10; i++)
        {
            GameObject danTiaoHao = NGUITools.AddChild(view.Grid_heroList_grd.gameObject, AssetMgr.GetLoadedAsset<GameObject>("UI/Hero/HeroUI/HeroItem.prefab"));
            HeroItem item = new HeroItem();
            item.OnAwake(danTiaoHao);
            heroItemList.Add(item);
        }
    }

    void SetWrapParam()
    {
        wrap.onInitializeItem = RefreshHeroList;
        // Rows run from 0 down to a negative minIndex. With 3 full heroes and 4 chips, padding
        // gives 8 entries, so ceil(8 × 0.5) − 1 = 3 and minIndex is −3. Sorting is skipped because
        // only the count is needed.
        wrap.minIndex = -(Mathf.CeilToInt(GetHeroUnitList(curTogType, false).Count * 0.5f) - 1);
        wrap.maxIndex = 0;
        // Set to 2, the same factor as in the index formula of RefreshHeroList.
        wrap.LieShu = 2;
        wrap.cullContent = false;
        wrap.ResetAllItem(isRestPosWrapItem);
        isRestPosWrapItem = false;
    }

    private void RefreshHeroList(GameObject go, int itemIndex, int realIndex)
    {
        List<HeroUnit> herolist = GetHeroUnitList(curTogType);
        // Row |realIndex| times two plus column itemIndex % 2; for example realIndex −3 with
        // itemIndex 5 gives 6 + 1 = 7.
        int index = Mathf.Abs(realIndex * 2) + itemIndex % 2;
        // Slots past the end of the list are hidden instead of filled.
        if (index >= herolist.Count)
        {
            go.SetActive(false);
            return;
        }
        go.SetActive(true);
        heroItemList[itemIndex].UpdateView(herolist[index]);
        // Padding entries are null, so the type tip is only set for real heroes.
        if (herolist[index] != null)
        {
            // The second flag marks the tile at firstHeroChipIndex, the first chip after the full
            // heroes.
            heroItemList[itemIndex].SetHeroTypeTipState(herolist[index].state == HERO_STATE.PIECE,firstHeroChipIndex==index);
        }       
    }

    void RegisterToggleBtn()
    {
        // Each toggle stores its HERO_COUNTRY as ToggleValue; NULL serves the quanbu button and
        // the all-tag badge.
        toggleDic.Add(view.Button_quanbu_go, new MToggleItem(view.Button_quanbu_go, null, (int)HERO_COUNTRY.NULL));
        toggleDic[view.Button_quanbu_go].SetFontPosition(new Vector3(-9, 0, 0), new Vector3(-9, 0, 0));

        toggleDic.Add(view.Button_wei_go, new MToggleItem(view.Button_wei_go, null, (int)HERO_COUNTRY.WEI));
        toggleDic[view.Button_wei_go].SetFontPosition(new Vector3(-9, 0, 0), new Vector3(-9, 0, 0));

        toggleDic.Add(view.Button_shu_go, new MToggleItem(view.Button_shu_go, null, (int)HERO_COUNTRY.SHU));
        toggleDic[view.Button_shu_go].SetFontPosition(new Vector3(-9, 0, 0), new Vector3(-9, 0, 0));

        toggleDic.Add(view.Button_wu_go, new MToggleItem(view.Button_wu_go, null, (int)HERO_COUNTRY.WU));
        toggleDic[view.Button_wu_go].SetFontPosition(new Vector3(-9, 0, 0), new Vector3(-9, 0, 0));

        toggleDic.Add(view.Button_qunxiong_go, new MToggleItem(view.Button_qunxiong_go, null, (int)HERO_COUNTRY.QZ));
        toggleDic[view.Button_qunxiong_go].SetFontPosition(new Vector3(-9, 0, 0), new Vector3(-9, 0, 0));
    }

    void RegisterOnClickEvent()
    {
        UIEventListener.Get(view.Button_buzhen_btn.gameObject).onClick = OnClickBuzhenBtn;
        UIEventListener.Get(view.Button_rest_btn.gameObject).onClick = OnClickRestBtn;
        UIEventListener.Get(view.Button_Open_help_go).onClick = OnClickQuanzhenyingBtn;
        UIEventListener.Get(view.Button_quanbu_go, 225).onClick = OnClickToggleBtn;
        UIEventListener.Get(view.Button_wei_go, 225).onClick = OnClickToggleBtn;
        UIEventListener.Get(view.Button_shu_go, 225).onClick = OnClickToggleBtn;
        UIEventListener.Get(view.Button_wu_go, 225).onClick = OnClickToggleBtn;
        UIEventListener.Get(view.Button_qunxiong_go, 225).onClick = OnClickToggleBtn;
    }

    void RegisterNotifyEvent()
    {
        List<NotifyType> NT0 = new List<NotifyType>();
        NT0.Add(NotifyType.NT_heroSetTeam);
        // Badges on the team button and the help button react to the listed notify types.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_buzhen_btn.gameObject, 40, NT0, new Vector3(70, 67, 0));
        //全阵营
        List<NotifyType> NT1 = new List<NotifyType>();
        NT1.Add(NotifyType.NT_heroStar_active);
        NT1.Add(NotifyType.NT_heroStar_artifice);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_Open_help_go, 40, NT1, new Vector3(70, 20, 0));

        // One badge item per country toggle, refreshed by RefreshRedPointState.
        Notify_all_tag_ny = new NotifyItem(view.Notify_all_tag_ny.transform);
        Notify_wei_tag_ny = new NotifyItem(view.Notify_wei_tag_ny.transform);
        Notify_shu_tag_ny = new NotifyItem(view.Notify_shu_tag_ny.transform);
        Notify_wu_tag_ny = new NotifyItem(view.Notify_wu_tag_ny.transform);
        Notify_qun_tag_ny = new NotifyItem(view.Notify_qun_tag_ny.transform);    
    }

    void ClearRedPointEvent()
    {
        if (Notify_all_tag_ny != null) Notify_all_tag_ny.Clear(); Notify_all_tag_ny = null;
        if (Notify_wei_tag_ny != null) Notify_wei_tag_ny.Clear(); Notify_wei_tag_ny = null;
        if (Notify_shu_tag_ny != null) Notify_shu_tag_ny.Clear(); Notify_shu_tag_ny = null;
        if (Notify_wu_tag_ny != null) Notify_wu_tag_ny.Clear(); Notify_wu_tag_ny = null;
        if (Notify_qun_tag_ny != null) Notify_qun_tag_ny.Clear(); Notify_qun_tag_ny = null;
    }

    /// <summary>
    /// Each badge is on when any hero of its country has an action available; the event argument is
    /// ignored.
    /// </summary>
    void RefreshRedPointState(ZEvent ev)
    {
        Notify_all_tag_ny.SetShowState(IsHaveRedPoint(HERO_COUNTRY.NULL));
        Notify_wei_tag_ny.SetShowState(IsHaveRedPoint(HERO_COUNTRY.WEI));
        Notify_shu_tag_ny.SetShowState(IsHaveRedPoint(HERO_COUNTRY.SHU));
        Notify_wu_tag_ny.SetShowState(IsHaveRedPoint(HERO_COUNTRY.WU));
        Notify_qun_tag_ny.SetShowState(IsHaveRedPoint(HERO_COUNTRY.QZ));
    }

    /// <summary>
    /// Scans heroes in GetHeroList order and skips those with is_god 1. The first LOCK hero ends
    /// the scan with false, so heroes after it are not checked. A piece state counts only if the
    /// hero can be composed; any other state counts if any upgrade check passes. An empty list
    /// gives false.
    /// </summary>
    bool IsHaveRedPoint(HERO_COUNTRY country)
    {
        List<HeroUnit> herolist = ALDAREX.GameDataMgr.heroData.GetHeroList(country);
        for (int i = 0; i < herolist.Count; i++)
        {
			if (CfgMgr.Instance.GetHerosCfg((int)herolist [i].id).is_god != 1)
			{
				if (herolist [i].state == HERO_STATE.LOCK)
					return false;
				if (herolist [i].state == HERO_STATE.PIECE || herolist [i].state == HERO_STATE.PIECE_UPDATE)
				{
					if (ALDAREX.GameDataMgr.heroData.CanComposeHero(herolist [i].id))//可招用
						return true;
				} else
				{
					if ((ALDAREX.GameDataMgr.heroData.CanJinhuaHero(herolist [i].id)) ||
					            (ALDAREX.GameDataMgr.heroData.CanShengxingHero(herolist [i].id)) ||
					            (ALDAREX.GameDataMgr.heroData.CanAwakenHeroAndProp(herolist [i].id)) ||
					            (ALDAREX.GameDataMgr.heroData.CanShengjiHero(herolist [i].id)) ||
					            (ALDAREX.GameDataMgr.heroData.CanSkillUpgradeHero(herolist [i].id)) || ALDAREX.GameDataMgr.heroData.CanPeiyangHero(herolist [i].id) || ALDAREX.GameDataMgr.heroData.CanZhanhunUpgrade(herolist [i].id))
						return true;
				}
			}
        }
        return false;
    }

    /// <summary>
    /// A toggle is shown as selected when its ToggleValue equals the given filter.
    /// </summary>
    void SetToggleState(int type)
    {
        foreach (var temp in toggleDic)
        {
            temp.Value.UpdateView(temp.Value.ToggleValue == type);
        }
    }

    /// <summary>
    /// States up to PIECE_UPDATE count as chips, which relies on the enum order of HERO_STATE.
    /// </summary>
    List<HeroUnit> GetHeroUnitList(HERO_COUNTRY country,bool isSort=true)
    {
        List<HeroUnit> herolist = ALDAREX.GameDataMgr.heroData.GetHeroList(country);
        List<HeroUnit> HeroList = new List<HeroUnit>();//完美英雄
        List<HeroUnit> heroChipList = new List<HeroUnit>();//碎片
        for (int i = 0; i < herolist.Count; i++)
        {
            if (herolist[i].state <= HERO_STATE.PIECE_UPDATE)
            {
                heroChipList.Add(herolist[i]);
            }
            else
            {
                HeroList.Add(herolist[i]);
            }  
        }
        // Backward loops let RemoveAt drop entries without skipping the next one.
        for (int i = heroChipList.Count - 1; i >= 0; i--)
        {
			if (CfgMgr.Instance.GetHerosCfg((int)heroChipList [i].id).is_god == 1) {
				heroChipList.RemoveAt (i);
			}
        }
        for (int i = heroChipList.Count - 1; i >= 0; i--)
        {
			// Chips with quatilyforshow 6 or higher stay only if the player holds at least one of
			// the NextPiece prop.
			if (CfgMgr.Instance.GetHerosCfg((int)heroChipList [i].id).quatilyforshow >= 6) {
				if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)heroChipList [i].NextPiece).num <= 0)
					heroChipList.RemoveAt (i);
			}
        }

        for (int i = HeroList.Count - 1; i >= 0; i--)
        {
			if (CfgMgr.Instance.GetHerosCfg((int)HeroList [i].id).is_god == 1 && HeroList [i].state == HERO_STATE.PIECE_UPDATE) {
				HeroList.RemoveAt (i);
			}
        }

        if (isSort)
        {
            HeroList.Sort(HeroData.HeroSort);//完美英雄
            heroChipList.Sort(HeroData.HeroSortChipNum);//碎片
        }
        
        // Padding keeps chips on a new row. With 3 full heroes, a null makes 4, so chips start at
        // index 4, row 2, left column.
        if (heroChipList.Count % 2 != 0)
            heroChipList.Add(null);
        if (HeroList.Count % 2 != 0)
            HeroList.Add(null);
        // Taken after padding, so it matches the index RefreshHeroList sees.
        firstHeroChipIndex = HeroList.Count;

        List<HeroUnit> lastUnitList = new List<HeroUnit>();
        lastUnitList.AddRange(HeroList);
        lastUnitList.AddRange(heroChipList);
        return lastUnitList;
    }
#endregion


	/// <summary>
	/// Type 8 looks for the visible item that shows itemID and swaps its position with item 0. If
	/// no item shows it, item 0 is filled with that hero. Type 15 picks the first non-chip item,
	/// falling back to item 0. A non-empty btnPath then selects a child transform, and a missing
	/// child is logged.
	/// </summary>
	public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath) 
	{
		Transform btnTr = null;
		if (type == 8)        //英雄按钮
		{
			for (int i = 0; i < heroItemList.Count; i++)
			{
				if (heroItemList [i].curHero.id == itemID) {
					btnTr = heroItemList [i].mTransform;
					Vector3 temp = heroItemList [i].mTransform.localPosition;
					heroItemList [i].mTransform.localPosition = heroItemList [0].mTransform.localPosition;
					heroItemList [0].mTransform.localPosition = temp;
					break;
				}
			}
			if (btnTr == null) {
				HeroUnit Etype = ALDAREX.GameDataMgr.heroData.GetHeroUnit (itemID);
				if (Etype != null) {
					heroItemList [0].UpdateView (Etype);
					heroItemList [0].SetHeroTypeTipState (Etype.state == HERO_STATE.PIECE, Etype.state == HERO_STATE.PIECE_UPDATE);
					btnTr = heroItemList [0].mTransform;
				}
			}
			if (btnTr != null && string.IsNullOrEmpty(btnPath) == false) {
				btnTr = btnTr.Find (btnPath);
				if (btnTr == null) {
					EDebug.Log ("新手引导--获取英雄的动态按钮路径---即param3错误",false);
				}
			}
		}
		if (type == 15) {
			btnTr = heroItemList [0].mTransform;
			for (int i = 0; i < heroItemList.Count; i++) {
				if (heroItemList [i].isChip == false) {
					btnTr = heroItemList [i].mTransform;
					break;
				}
			}
			if (btnTr != null && string.IsNullOrEmpty(btnPath) == false) {
				btnTr = btnTr.Find (btnPath);
				if (btnTr == null) {
					EDebug.Log ("新手引导--获取英雄的动态按钮路径---即param3错误",false);
				}
			}
		}

        return btnTr;
    }
    #region 事件监听

    /// <summary>
    /// 编队按钮点击方法
    /// </summary>
    private void OnClickBuzhenBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }

    /// <summary>
    /// 补血按钮点击方法
    /// </summary>
    private void OnClickRestBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenRecoveryFace();
    }
    /// <summary>
    /// 全阵营
    /// </summary>
    /// <param name="go"></param>
    private void OnClickQuanzhenyingBtn(GameObject go)
    {
       ALDAREX.FaceCenter.OpenHeroStarTrainFace(1);
    }

    /// <summary>
    /// Selects the toggle, switches the filter, rebuilds the list and scrolls back to the top.
    /// </summary>
    private void OnClickToggleBtn(GameObject go)
    {
        SetToggleState(toggleDic[go].ToggleValue);
        curTogType = (HERO_COUNTRY)toggleDic[go].ToggleValue;
        UpdatePanel();
        scrollView.ResetPosition();
    }
    #endregion

    
}
