/*
 * Lets the player pick a hero for the current office slot and confirm it, with the pick kept in
 * the shared officeSystemData.curSelectHeroID. OnInit configures two wrap lists and loads the item
 * prefab asynchronously. Only after the load callback builds eight pooled items per list and sets
 * IsLoadOK does RefreshUpView fill the lists, so opening before the load finishes renders from the
 * callback instead. GetHeroList splits the office's candidate heroes by state into two lists, and
 * only items of the first list respond to clicks. OnOpen seeds the pick from the slot, clicks
 * toggle it, the confirm button sends it if it differs from the slot, and OnClose resets it to 0.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// 官职选择英雄窗口
/// </summary>
public class OfficeHeroSelectFaceMdt : MediatorBase<OfficeHeroSelectView>
{
    #region init
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OfficeHeroSelectFace); } }
    public override int needPanelNum { get { return 3; } }
    public override void OnInit()
    {
        officeSystemData = ALDAREX.GameDataMgr.officeSystemData;
        selectHeroicon = new InstanceIconItem(view.OfficeHeroSelect_go, IconType.Icon_hero);
        // Both wraps get LieShu 1 and maxIndex 0 here; RefreshUpView later sets each minIndex from
        // its list length.
        view.HaveWrap_warp.onInitializeItem = HaveHeroItemRefreshEquip;
        view.HaveWrap_warp.LieShu = 1;
        view.HaveWrap_warp.maxIndex = 0;
        view.NoHaveWrap_warp.onInitializeItem = NoHaveHeroItemRefreshEquip;
        view.NoHaveWrap_warp.LieShu = 1;
        view.NoHaveWrap_warp.maxIndex = 0;
        CreateItem();
        RegisterOnClickEvent();
    }
	
	public override void OnDestroy()
	{
        base.OnDestroy();
        officeSystemData = null;
        ItemBase.ClearItemBase<OfficeHeroSelectItem>(haveHeroItemDic);
        ItemBase.ClearItemBase<OfficeHeroSelectItem>(noHaveHeroItemDic);
        ItemBase.ClearItemBase<OfficeHeroSelectItem>(haveHeroItemList);
        haveHeroList.Clear();
        noHaveHeroList.Clear();
        if (selectHeroicon != null)
        {
            selectHeroicon.Clear();
        }
        curSelectHero = null;
        IsLoadOK = false;
        curOfficeHeroSelectItem = null;
	}
    public override void OnOpen()
    {
        // Both list panels sit above the window, with the second list one depth above the first.
        view.Panel_HaveHeroList_pn.depth = view.depth + 1;
        view.Panel_NoHaveHeroList_pn.depth = view.depth + 2;
        // Seeds the shared pick with the hero currently placed in the slot.
        officeSystemData.curSelectHeroID = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(officeSystemData.curTogType, officeSystemData.curOfficeID).heroID;
        curSelectHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)officeSystemData.curSelectHeroID);
        // Does nothing until the prefab load has finished; the load callback calls it again.
        RefreshUpView();
    }

    public override void OnClose()
    {
        curSelectHero = null;
        curOfficeHeroSelectItem = null;
        // Resets the shared pick; OnOpen seeds it again from the slot on the next open.
        officeSystemData.curSelectHeroID = 0;
    }
    /// <summary>
    /// 按钮的点击响应事件
    /// </summary>
    private void RegisterOnClickEvent()
    {
        UIEventListener.Get(view.SureSelectHeroBtn_go, 225).onClick = OnClickSureSelectHero;
    }
    #endregion
    #region 事件绑定代理
    /// <summary>
    /// 初始化对象成员
    /// </summary>
    private void CreateItem()
    {
        // The callback runs when the asset load completes, possibly after OnOpen. It creates eight
        // objects under each wrap from the same prefab.
        AssetMgr.LoadAssetAsync(OfficeHeroSelectItem.NAME, delegate(ABLoadOperation.AssetOperation ao)
        {
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                GameObject go = NGUITools.AddChild(view.HaveWrap_warp.gameObject, prefab);
                go.transform.localEulerAngles = new Vector3(go.transform.localEulerAngles.x, go.transform.localEulerAngles.y, -90);
                OfficeHeroSelectItem item = new OfficeHeroSelectItem();
                item.OnAwake(go);
                haveHeroItemDic.Add(go, item);
                haveHeroItemList.Add(item);
                // Only items of the first list get a click handler, so heroes in the second list
                // cannot be picked.
                UIEventListener.Get(go).onClick = OnClickSeleteHeroBtn;
            }
            for (int i = 0; i < 8; i++)
            {
                GameObject go = NGUITools.AddChild(view.NoHaveWrap_warp.gameObject, prefab);
                go.transform.localEulerAngles = new Vector3(go.transform.localEulerAngles.x, go.transform.localEulerAngles.y, -90);
                OfficeHeroSelectItem item = new OfficeHeroSelectItem();
                item.OnAwake(go);
                noHaveHeroItemDic.Add(go, item);
            }
            // The flag is set before RefreshUpView so the refresh is not skipped.
            IsLoadOK = true;
            RefreshUpView();
        });
       
      
    }
    /// <summary>
    /// 英雄拥有容器
    /// </summary>
    private void HaveHeroItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        // Absolute realIndex indexes haveHeroList, and indices at or past its length hide the
        // object. With 5 heroes, RefreshUpView sets minIndex -4, so indices 0 to 4 are shown.
        int heroIndex = Mathf.Abs(realIndex);
        OfficeHeroSelectItem item = haveHeroItemDic[go];
        if (heroIndex >= haveHeroList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            haveHeroItemDic[go].UpdateView(haveHeroList[heroIndex]);
        }

        // After every bind, the pooled item now showing the picked hero is looked up and SetSelect
        // is called on it. This keeps the mark on the right hero as objects are reused.
        curOfficeHeroSelectItem = getHeroSelectItem(officeSystemData.curSelectHeroID);
        if(curOfficeHeroSelectItem!=null)
        {
            curOfficeHeroSelectItem.SetSelect();
        }
    }
    /// <summary>
    /// 英雄未拥有容器
    /// </summary>
    private void NoHaveHeroItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        int heroIndex = Mathf.Abs(realIndex);
        OfficeHeroSelectItem item = noHaveHeroItemDic[go];
        if (heroIndex >= noHaveHeroList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            noHaveHeroItemDic[go].UpdateView(noHaveHeroList[heroIndex]);
        }
    }
    private OfficeHeroSelectItem getHeroSelectItem(int heroID)
    {
        OfficeHeroSelectItem itemBack = null;
        // Items with no hero bound are skipped. It returns null when no pooled item in the first
        // list shows heroID, for example when heroID is 0.
        itemBack = haveHeroItemList.Find((value) => { return value.hero != null ? value.hero.id == heroID : false; });
        return itemBack;
    }
    #endregion
    #region 事件响应

    /// <summary>
    /// 选择列表的英雄的点击响应事件
    /// </summary>
    private void OnClickSeleteHeroBtn(GameObject go)
    {
        // Heroes flagged otherHeroSelect are refused with an error float text, and the pick stays
        // unchanged.
        if (haveHeroItemDic[go].otherHeroSelect)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, new object[] { JSUtil.FormatUIString(400195) });
            return;
        }
        // Clicking the already picked hero clears the pick to 0; any other hero replaces it.
        if (officeSystemData.curSelectHeroID == haveHeroItemDic[go].hero.id)
        {
            officeSystemData.curSelectHeroID = 0;
        }
        else
        {
            officeSystemData.curSelectHeroID = (int)haveHeroItemDic[go].hero.id;
        }
        // The previous item gets SetSelect before the clicked one becomes current. curSelectHero
        // then follows the clicked item's IsSelete state.
        if (curOfficeHeroSelectItem != null)
        {
            curOfficeHeroSelectItem.SetSelect();
        }
        curOfficeHeroSelectItem = haveHeroItemDic[go];
        haveHeroItemDic[go].SetSelect();
        curSelectHero = haveHeroItemDic[go].IsSelete == true ? haveHeroItemDic[go].hero : null;
        RefreshView();
    }
    /// <summary>
    /// 确认选择英雄的点击响应事件
    /// </summary>
    private void OnClickSureSelectHero(GameObject go)
    {
        // Compares the slot's current hero with the pick. A change, including a clear to 0, is
        // sent with ReqOfficeWearHero; an unchanged pick just closes the window.
        if (ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(officeSystemData.curTogType, officeSystemData.curOfficeID).heroID != officeSystemData.curSelectHeroID)
        {
            MsgOfficeSystem.Instance.ReqOfficeWearHero((uint)officeSystemData.curOfficeID, (uint)officeSystemData.curSelectHeroID);
        }
        else
        {
            ALDAREX.FaceCenter.CloseOfficeHeroSelectFace();
        }
    }
    #endregion
    /// <summary>
    /// 刷新底层控件数据
    /// </summary>
    private void RefreshView()
    {
        JSCGZCfg mGZCfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);
        //官职需求文本
        view.OfficeNeedCondition_txt.text = mGZCfg.demand_Des;
        //官职属性文本描述
        int bonus = 0;
        OfficeCellUnit unit = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(officeSystemData.curTogType, officeSystemData.curOfficeID);
        // Bonus with a hero seated is that hero's loyalty-level gz_add plus placed_hero_per; with
        // heroID 0 it is placed_hero_per alone. It uses the seated hero, not the pick.
        if (unit.heroID != 0)
        {
            HeroUnit thisHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)unit.heroID);
            bonus = CfgMgr.Instance.GetZCLoyalLevelCfg((int)thisHeroUnit.loyaltyLevel).gz_add + mGZCfg.placed_hero_per;
        }
        else
        {
            bonus = mGZCfg.placed_hero_per;
        }
        // Integer division: with bonus 250 the shown value is 2.
        view.OfficeAttributeShuoMing_txt.text = JSUtil.FormatUIString(400202,bonus/100);
        //英雄加成属性文本描述
        view.OfficeAttributeShuoMingTwo_txt.text = JSUtil.FormatUIString(400156);
        //允许放置名将文本描述
        view.OfficeAttributeShuoMingThree_txt.text = JSUtil.FormatUIString(400199, officeSystemData.GetAllowPutHeroNameList(officeSystemData.curOfficeID, 6));
        if (curSelectHero != null)
        {
            selectHeroicon.mTransform.gameObject.SetActive(true);
            // Icon contents are filled inside the callback given to SetIconType.
            selectHeroicon.SetIconType(delegate()
            {
                selectHeroicon.HeroIcon.Initialize(curSelectHero.id);
                selectHeroicon.HeroIcon.SetActiveStars((int)curSelectHero.starLevel, (int)curSelectHero.heroAwakeLv);
                // A hero with level 0 or below gets SetHui(true) and no level label; others show
                // their level.
                if (curSelectHero.lv <= 0)
                {
                    selectHeroicon.HeroIcon.SetHui(true);
                }
                else
                {
                    selectHeroicon.HeroIcon.SetHui(false);
                    selectHeroicon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", curSelectHero.lv));
                }
                selectHeroicon.HeroIcon.SetJinhuaLv(curSelectHero.quatily);
            });
        }
        else
        {
            selectHeroicon.mTransform.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新列表数据
    /// </summary>
    private void RefreshUpView()
    {
        //防止列表创建还没完成时打开
        if (IsLoadOK == false)
        {
            return;
        }
        GetHeroList();
        // minIndex is -(count - 1), so 5 heroes give -4. CeilToInt on an int count leaves it
        // unchanged.
        view.HaveWrap_warp.minIndex = -(Mathf.CeilToInt(haveHeroList.Count) - 1);
        view.HaveWrap_warp.enabled = true;
        view.HaveWrap_warp.cullContent = false;
        // Items are rebound with positions reset, then the scroll view returns to its start.
        view.HaveWrap_warp.ResetAllItemAndResetPositions();
        view.HaveHeroScrollView.ResetPosition();
        view.NoHaveWrap_warp.minIndex = -(Mathf.CeilToInt(noHaveHeroList.Count) - 1);
        view.NoHaveWrap_warp.enabled = true;
        view.NoHaveWrap_warp.cullContent = false;
        view.NoHaveWrap_warp.ResetAllItemAndResetPositions();
        view.NoHaveScrollView.ResetPosition();
        // RefreshView runs last so the texts and icon reflect the current curSelectHero.
        RefreshView();
    }
    private void GetHeroList()
    {
        List<HeroUnit> tempNoHaveHeroList = new List<HeroUnit>();
        List<HeroUnit> tempHaveHeroList = new List<HeroUnit>();
        List<HeroUnit> tempHeroList = new List<HeroUnit>();
        // Candidate IDs come from GetSelectHeroList for the current office, and each is resolved
        // to a HeroUnit.
        List<int> heroIDList = officeSystemData.GetSelectHeroList(officeSystemData.curOfficeID);
        for (int i = 0; i < heroIDList.Count; i++)
        {
            tempHeroList.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroIDList[i]));
        }
        for (int i = 0; i < tempHeroList.Count; i++)
        {
            //没有才能上阵
            if ((int)tempHeroList[i].state <= 3)
            {
                // Heroes with a state of 3 or lower go to noHaveHeroList; the rest go to
                // haveHeroList.
                tempNoHaveHeroList.Add(tempHeroList[i]);
            }
            else
            {
                tempHaveHeroList.Add(tempHeroList[i]);
            }
        }
        // Only the first list is sorted, by power with the highest first, through the negated
        // CompareTo; the other list keeps candidate order.
        tempHaveHeroList.Sort(delegate(HeroUnit a, HeroUnit b)
        {
            return -JSUtil.CompareTo(a.power, b.power);
        });
        // Both lists are replaced by new objects rather than filled in place.
        haveHeroList = tempHaveHeroList;
        noHaveHeroList = tempNoHaveHeroList;
    }

    #region 变量
    private OfficeSystemData officeSystemData;
    /// <summary>
    /// Hero shown in the pick icon; null hides the icon.
    /// </summary>
    private HeroUnit curSelectHero;
    /// <summary>
    /// 拥有武将数据映射
    /// </summary>
    private Dictionary<GameObject, OfficeHeroSelectItem> haveHeroItemDic = new Dictionary<GameObject, OfficeHeroSelectItem>();
    private List<OfficeHeroSelectItem> haveHeroItemList = new List<OfficeHeroSelectItem>();
    /// <summary>
    /// Item in the first list currently marked with SetSelect.
    /// </summary>
    private OfficeHeroSelectItem curOfficeHeroSelectItem;
    /// <summary>
    /// 未拥有武将数据映射
    /// </summary>
    private Dictionary<GameObject, OfficeHeroSelectItem> noHaveHeroItemDic = new Dictionary<GameObject, OfficeHeroSelectItem>();
    /// <summary>
    /// 选择武将的图标
    /// </summary>
    private InstanceIconItem selectHeroicon;
    /// <summary>
    /// Stays false until the prefab load callback has built both pools; RefreshUpView returns early
    /// while it is false.
    /// </summary>
    private bool IsLoadOK = false;
    private List<HeroUnit> haveHeroList = new List<HeroUnit>();
    private List<HeroUnit> noHaveHeroList = new List<HeroUnit>();
    #endregion
}
