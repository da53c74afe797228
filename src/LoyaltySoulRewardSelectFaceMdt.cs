/*
 * Runs a panel where the player picks a faction, chooses one loyalty gift from that faction's list
 * and sets how many to give to the currently selected hero, then sends the request to the server.
 * OnInit loads the item prefab asynchronously and builds a pool of ten rows. OnOpen preselects the
 * hero's own faction and registers this object for per-frame updates and two events. Faction
 * toggles, the count buttons and those events all feed into UpdataView, which rebuilds the wrap
 * list and the counters. The chosen gift ID is kept in DM.loyaltySoulData.curLoyaltyGiftID; the
 * chosen count is kept locally in willSelectNum.
 */
using CEvent;
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// Implements IZUpdate so that ZUpdate runs each frame while this object is registered with
/// AllUpdate, from OnOpen to OnClose; that loop drives the hold-to-repeat ten and hundred buttons.
/// </summary>
public class LoyaltySoulRewardSelectFaceMdt : MediatorBase<LoyaltySoulRewardSelectView>, IZUpdate
{
    static GameDataMgr DM { get { return ALDAREX.GameDataMgr; } }
    /// <summary>
    /// Maps each faction toggle's GameObject to its UIToggle and is filled in OnInit from
    /// view.selectCountryList. The click handlers index it with the clicked object, so every
    /// faction toggle must be in that list.
    /// </summary>
    private Dictionary<GameObject, UIToggle> togDic;
    private List<PropUnit> loyaltyGiftListTotal;
    /// <summary>
    /// After SetLoyaltyGiftList this and loyaltyGiftListTotal refer to the same list returned by
    /// GetLoyaltyRewardPropList.
    /// </summary>
    private List<PropUnit> loyaltyGiftList;
    /// <summary>
    /// Pool of the ten row instances, keyed by GameObject so that RefreshGift can find the row
    /// object the wrap content hands it.
    /// </summary>
    private Dictionary<GameObject, LoyaltyGiftSelectItem> LoyaltyGiftSelectItemDic;
    /// <summary>
    /// The faction toggle that is checked now, or null when no faction is chosen; UpdataView syncs
    /// every toggle's value to it.
    /// </summary>
    private GameObject curSelectGameobject;
    /// <summary>
    /// Stays false until the prefab callback has built the pool; UpdataView does nothing before
    /// then, because RefreshGift needs the pooled rows.
    /// </summary>
    private bool IsLoadOK;
    private HERO_COUNTRY selectCountry = HERO_COUNTRY.NONE;

    private bool isAddTenPress = false;
    private bool isCutTenPress = false;
    private bool isAddHundredPress = false;
    private bool isCutHundredPress = false;
    /// <summary>
    /// Repeat timer shared by the add-ten and cut-ten buttons. A press sets it to -0.2, so with
    /// ZUpdate firing at 0.1 the first repeat comes about 0.3 s after the press and later ones
    /// every 0.1 s.
    /// </summary>
    private float tenPress = 0;
    private float hundredPress = 0;
    /// <summary>
    /// Number of the chosen gift to give. Add caps it at what the hero can use and what the bag
    /// holds; Cut keeps it at 0 or more.
    /// </summary>
    private int willSelectNum = 0;

    /// <summary>
    /// 界面信息
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoyaltySoulRewardSelectFace);
        }
    }

    /// <summary>
    /// 通常为4，方便资源释放
    /// </summary>
    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    /// <summary>
    /// 打开界面 
    /// </summary>
    public override void OnInit()
    {
        togDic = new Dictionary<GameObject, UIToggle>();
        LoyaltyGiftSelectItemDic = new Dictionary<GameObject, LoyaltyGiftSelectItem>();
        loyaltyGiftListTotal = new List<PropUnit>();
        loyaltyGiftList = new List<PropUnit>();
        selectCountry = HERO_COUNTRY.NONE;
        IsLoadOK = false;
        RegisterBtnClick();

        // Registers each faction toggle under its own GameObject, which is the object
        // UIEventListener passes to the click handlers.
        for (int i = 0; i < view.selectCountryList.Count; i++)
        {
            togDic.Add(view.selectCountryList[i].gameObject, view.selectCountryList[i]);
        }

        // The load finishes later, so UpdataView calls made before then, including the one from
        // OnOpen, return early; the final UpdataView in this callback draws the first real state.
        AssetMgr.LoadAssetAsync("UI/LoyaltySoulUI/LoyaltyGiftSelectItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            // Clears any rows already in the pool before the ten new ones are added under the same
            // dictionary.
            ItemBase.ClearItemBase(LoyaltyGiftSelectItemDic);
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            // Ten rows are created and recycled by the wrap content via RefreshGift, whatever the
            // length of the gift list.
            for (int i = 0; i < 10; i++)
            {
                GameObject item = NGUITools.AddChild(view.MUI_LoyaltySoulItem_warp.gameObject, itemPrefab.gameObject);
                LoyaltyGiftSelectItem itemUI = new LoyaltyGiftSelectItem();
                itemUI.OnAwake(item);
                LoyaltyGiftSelectItemDic.Add(item, itemUI);
            }

            view.MUI_LoyaltySoulItem_warp.onInitializeItem = RefreshGift;
            view.MUI_LoyaltySoulItem_warp.maxIndex = 0;
            view.MUI_LoyaltySoulItem_warp.enabled = true;
            // LieShu is set to 2 to go with RefreshGift, which maps each wrap row to two
            // consecutive list entries.
            view.MUI_LoyaltySoulItem_warp.LieShu = 2;
            view.MUI_LoyaltySoulItem_warp.cullContent = false;

            IsLoadOK = true;

            UpdataView(null);
        });
    }

    /// <summary>
    /// 界面销毁
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // The null checks allow teardown when OnInit never ran or the lists were already dropped.
        if (togDic != null)
        {
            togDic.Clear();
        }
        ItemBase.ClearItemBase(LoyaltyGiftSelectItemDic);
        if (loyaltyGiftListTotal != null)
        {
            loyaltyGiftListTotal.Clear();
        }
        if (loyaltyGiftList != null)
        {
            loyaltyGiftList.Clear();
        }
        curSelectGameobject = null;
        IsLoadOK = false;
    }

    /// <summary>
    /// 界面打开
    /// </summary>
    public override void OnOpen()
    {
        // Keeps the gift list above the base panel, and the back button and empty-list tip above
        // the gift list.
        view.Panel_LoyaltyGift_pn.depth = view.panel.depth + 1;
        view.Back_pn.depth = view.panel.depth + 2;
        view.Panel_Tip_pn.depth = view.panel.depth + 2;


        AllUpdate.AddUpdate(this);
        isAddTenPress = false;
        isCutTenPress = false;
        isAddHundredPress = false;
        isCutHundredPress = false;

        // Starts every opening with no gift and a zero count, so nothing from an earlier session
        // can be submitted.
        DM.loyaltySoulData.curLoyaltyGiftID = 0;
        willSelectNum = 0;
        tenPress = 0;
        hundredPress = 0;

        // Reads the selected hero's faction so UpdataViewByCountry can check that faction's
        // toggle, which in turn reloads the list, picks the first gift and redraws.
        HeroUnit hu = DM.heroData.GetHeroUnit(DM.heroData.CurSeleteHeroId);
        loyaltyGiftListTotal = DM.loyaltySoulData.GetLoyaltyRewardPropList((int)hu.Country);
        // These listeners are removed in OnClose with the same handlers; the add and remove calls
        // must stay paired.
        ZEventCenter.AddEventListener("EV_LOYALTYGIFTSELECT_UPDATA", UpdataView);
        ZEventCenter.AddEventListener("EV_LOYALTYGIFTRESET_SELECTNUM", ResetSelectNum);
        UpdataViewByCountry(hu.Country);
    }


    /// <summary>
    /// 界面关闭
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_LOYALTYGIFTSELECT_UPDATA", UpdataView);
        ZEventCenter.RemoveEventListener("EV_LOYALTYGIFTRESET_SELECTNUM", ResetSelectNum);
        curSelectGameobject = null;
        selectCountry = HERO_COUNTRY.NONE;
        AllUpdate.RemoveUpdate(this);
        // Drops any pending gift selection held in the shared data object so it does not carry
        // over to the next opening.
        DM.loyaltySoulData.ClearGiftSelect();
    }

    /// <summary>
    /// 注册按钮事件
    /// </summary>
    private void RegisterBtnClick()
    {
        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnClickClose;
        UIEventListener.Get(view.Sprite_Wei_tog.gameObject).onClick = OnClickWeiTog;
        UIEventListener.Get(view.Sprite_Shu_tog.gameObject).onClick = OnClickShuTog;
        UIEventListener.Get(view.Sprite_Wu_tog.gameObject).onClick = OnClickWuTog;
        UIEventListener.Get(view.Sprite_Qun_tog.gameObject).onClick = OnClickQunTog;
        UIEventListener.Get(view.Button_sure_btn.gameObject).onClick = OnClickSure;
        // The one-step buttons use onClick, while the ten and hundred buttons use onPress so that
        // holding them repeats through ZUpdate.
        UIEventListener.Get(view.Button_Addone_go).onClick = AddOne;
        UIEventListener.Get(view.Button_Addten_go).onPress = AddTenPress;
        UIEventListener.Get(view.Button_AddHundred_go).onPress = AddHundredPress;
        UIEventListener.Get(view.Button_Cutone_go).onClick = CutOne;
        UIEventListener.Get(view.Button_Cutten_go).onPress = CutTenPress;
        UIEventListener.Get(view.Button_CutHundred_go).onPress = CutHundredPress;
        UIEventListener.Get(view.Button_GoToShop_go).onClick = OnClickGoToShop;
        UIEventListener.Get(view.Button_GoToExplore_go).onClick = OnClickGoToExplore;

    }

    /// <summary>
    /// 点击魏
    /// </summary>
    /// <param name="go"></param>
    private void OnClickWeiTog(GameObject go)
    {
        // Clicking a different toggle unchecks the old one and checks this one; clicking the
        // toggle that is already checked unchecks it and sets the faction to NONE, which then
        // reloads the list for NONE.
        if (curSelectGameobject != go)
        {
            if (curSelectGameobject != null)
            {
                togDic[curSelectGameobject].value = false;
            }

            if (go != null)
            {
                togDic[go].value = true;
            }
            curSelectGameobject = go;
            selectCountry = HERO_COUNTRY.WEI;
        }

        else
        {
            if (go != null)
            {
                togDic[go].value = false;
            }
            curSelectGameobject = null;
            selectCountry = HERO_COUNTRY.NONE;
        }
        // The count is reset because it was capped against the previous gift.
        willSelectNum = 0;
        // The list is rebuilt for the new faction first, so the gift ID is that faction's first
        // gift, or 0 if its list is empty.
        SetLoyaltyGiftList();
        DM.loyaltySoulData.curLoyaltyGiftID = loyaltyGiftList.Count > 0 ? (int)loyaltyGiftList[0].id : 0;
        UpdataView(null);
    }

    /// <summary>
    /// 点击蜀
    /// </summary>
    /// <param name="go"></param>
    private void OnClickShuTog(GameObject go)
    {
        // Same switch-or-uncheck logic as OnClickWeiTog, for SHU.
        if (curSelectGameobject != go)
        {
            if (curSelectGameobject != null)
            {
                togDic[curSelectGameobject].value = false;
            }

            togDic[go].value = true;
            curSelectGameobject = go;
            selectCountry = HERO_COUNTRY.SHU;
        }

        else
        {
            togDic[go].value = false;
            curSelectGameobject = null;
            selectCountry = HERO_COUNTRY.NONE;
        }
        willSelectNum = 0;
        SetLoyaltyGiftList();
        DM.loyaltySoulData.curLoyaltyGiftID = loyaltyGiftList.Count > 0 ? (int)loyaltyGiftList[0].id : 0;
        UpdataView(null);
    }
    /// <summary>
    /// 点击吴
    /// </summary>
    /// <param name="go"></param>
    private void OnClickWuTog(GameObject go)
    {
        // Same switch-or-uncheck logic as OnClickWeiTog, for WU.
        if (curSelectGameobject != go)
        {
            if (curSelectGameobject != null)
            {
                togDic[curSelectGameobject].value = false;
            }

            togDic[go].value = true;
            curSelectGameobject = go;
            selectCountry = HERO_COUNTRY.WU;
        }

        else
        {
            togDic[go].value = false;
            curSelectGameobject = null;
            selectCountry = HERO_COUNTRY.NONE;
        }
        willSelectNum = 0;
        SetLoyaltyGiftList();
        DM.loyaltySoulData.curLoyaltyGiftID = loyaltyGiftList.Count > 0 ? (int)loyaltyGiftList[0].id : 0;
        UpdataView(null);
    }

    /// <summary>
    /// 点击群
    /// </summary>
    /// <param name="go"></param>
    private void OnClickQunTog(GameObject go)
    {
        // Same switch-or-uncheck logic as OnClickWeiTog, for QUN.
        if (curSelectGameobject != go)
        {
            if (curSelectGameobject != null)
            {
                togDic[curSelectGameobject].value = false;
            }

            togDic[go].value = true;
            curSelectGameobject = go;
            selectCountry = HERO_COUNTRY.QUN;
        }

        else
        {
            togDic[go].value = false;
            curSelectGameobject = null;
            selectCountry = HERO_COUNTRY.NONE;
        }
        willSelectNum = 0;
        SetLoyaltyGiftList();
        DM.loyaltySoulData.curLoyaltyGiftID = loyaltyGiftList.Count > 0 ? (int)loyaltyGiftList[0].id : 0;
        UpdataView(null);
    }

    /// <summary>
    /// 点击赠送
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSure(GameObject go)
    {

        // Shows a floating hint and sends nothing when no gift is chosen or the count is zero.
        if (DM.loyaltySoulData.curLoyaltyGiftID == 0 || willSelectNum == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(400331));
            return;
        }

        // The selection list is cleared first, so the request carries only this one gift and
        // count.
        DM.loyaltySoulData.ClearGiftSelect();

        DM.loyaltySoulData.AddSelectLoyaltyGift((uint)DM.loyaltySoulData.curLoyaltyGiftID, (uint)willSelectNum);
        List<PropUnit> selectList = DM.loyaltySoulData.curSelectGiftList;

        // Sends the hero ID and the single selected entry; the panel then resets its state and
        // closes without waiting for a reply.
        MsgLoyaltySoul.Instance.ReqLoyaltySoulReward(DM.heroData.CurSeleteHeroId, selectList.ToArray(), false);

        DM.loyaltySoulData.ClearGiftSelect();
        DM.loyaltySoulData.curLoyaltyGiftID = 0;
        willSelectNum = 0;
        ALDAREX.FaceCenter.CloseLoyaltySoulRewardSelectFace();
    }

    /// <summary>
    /// 点击减背包拥有数10个
    /// </summary>
    /// <param name="go"></param>
    private void CutTenPress(GameObject go, bool ispress)
    {
        isCutTenPress = ispress;
        // A press does one step at once and sets the timer to -0.2 for the repeat delay; a release
        // stops repeating and zeroes the timer.
        tenPress = isCutTenPress ? -0.2f : 0;
        if (isCutTenPress)
        {
            CutTen(view.Button_Cutten_go);
        }
    }
    /// <summary>
    /// 点击减背包拥有数100个
    /// </summary>
    /// <param name="go"></param>
    private void CutHundredPress(GameObject go, bool ispress)
    {
        isCutHundredPress = ispress;
        hundredPress = isCutHundredPress ? -0.2f : 0;
        if (isCutHundredPress)
        {
            CutHundred(view.Button_CutHundred_go);
        }
    }

    /// <summary>
    /// 点击加背包拥有数10个
    /// </summary>
    /// <param name="go"></param>
    private void AddTenPress(GameObject go, bool ispress)
    {
        isAddTenPress = ispress;
        // Uses the same tenPress timer as CutTenPress, so only one of the two ten buttons should
        // be held at once.
        tenPress = isAddTenPress ? -0.2f : 0;
        if (isAddTenPress)
        {
            AddTen(view.Button_Addten_go);
        }

    }
    /// <summary>
    /// 点击加背包拥有数100个
    /// </summary>
    /// <param name="go"></param>
    private void AddHundredPress(GameObject go, bool ispress)
    {
        isAddHundredPress = ispress;
        hundredPress = isAddHundredPress ? -0.2f : 0;
        if (isAddHundredPress)
        {
            AddHundred(view.Button_AddHundred_go);
        }
    }

    /// <summary>
    /// 点击前往商店服饰界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickGoToShop(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(16);
    }
    /// <summary>
    /// 点击前往探索界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickGoToExplore(GameObject go)
    {
        DM.faceGotoData.FaceGoto(810, "");
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLoyaltySoulRewardSelectFace();
    }

    /// <summary>
    /// 根据武将国家判断选中图标
    /// </summary>
    /// <param name="country"></param>
    private void UpdataViewByCountry(HERO_COUNTRY country)
    {
        // Any other country value, NONE included, checks no toggle and leaves the list and gift ID
        // as they are.
        switch (country)
        {
            case HERO_COUNTRY.WEI:
                OnClickWeiTog(view.Sprite_Wei_tog.gameObject);
                break;
            case HERO_COUNTRY.SHU:
                OnClickShuTog(view.Sprite_Shu_tog.gameObject);
                break;
            case HERO_COUNTRY.WU:
                OnClickWuTog(view.Sprite_Wu_tog.gameObject);
                break;
            case HERO_COUNTRY.QUN:
                OnClickQunTog(view.Sprite_Qun_tog.gameObject);
                break;
        }
    }

    /// <summary>
    /// 界面刷新
    /// </summary>
    /// <param name="ev"></param>
    private void UpdataView(ZEvent ev)
    {
        // Nothing is drawn until the prefab pool exists.
        if (!IsLoadOK)
        {
            return;
        }
        for (int i = 0; i < view.selectCountryList.Count; i++)
        {
            // Makes the toggle states match curSelectGameobject, including when it is null, so no
            // toggle stays checked.
            view.selectCountryList[i].value = view.selectCountryList[i].gameObject == curSelectGameobject;
        }
        SetLoyaltyGiftList();
        // With two gifts per row, minIndex covers ceil(n/2) rows counted downward from 0. For
        // example, 5 gifts give ceil(2.5)=3 rows, so minIndex is -2 and the rows are 0, -1 and -2.
        view.MUI_LoyaltySoulItem_warp.minIndex = -(Mathf.CeilToInt(loyaltyGiftList.Count * 0.5f) - 1);
        view.MUI_LoyaltySoulItem_warp.ResetAllItem(true);
        view.Panel_LoyaltyGift_sc.ResetPosition();
        // The tip panel is shown only when the current faction has no gifts.
        view.Panel_Tip_pn.gameObject.SetActive(loyaltyGiftList.Count <= 0);
        view.Label_center_txt.text = willSelectNum.ToString();
        UpdataDownView(null);
    }

    /// <summary>
    /// 界面底部刷新
    /// </summary>
    /// <param name="ev"></param>
    private void UpdataDownView(ZEvent ev)
    {
        HeroUnit hu = DM.heroData.GetHeroUnit(DM.heroData.CurSeleteHeroId);

        // Shows the experience the chosen gift gives at the current count for the hero's faction.
        view.Label_curSelectExp_txt.text = JSUtil.FormatUIString(400237, DM.loyaltySoulData.GetGiftEXP(hu.Country, (uint)DM.loyaltySoulData.curLoyaltyGiftID, (uint)willSelectNum).ToString());
        // Shows the experience still needed: the next level's loyal_need minus the hero's current
        // loyaltyValue. At loyaltyLevelMax the current level's entry is used instead. For example,
        // at level 3 of 10 the level 4 entry is read.
        view.Obj_needExp_txt.text = JSUtil.FormatUIString(400237, CfgMgr.Instance.GetZCLoyalLevelCfg((int)(hu.loyaltyLevel + 1 <= DM.loyaltySoulData.loyaltyLevelMax ? hu.loyaltyLevel + 1 : hu.loyaltyLevel)).loyal_need - hu.loyaltyValue);
    }

    private void ResetSelectNum(ZEvent ev)
    {
        // Only zeroes the count; the label keeps its old value until something calls UpdataView.
        willSelectNum = 0;
    }

    /// <summary>
    /// 设置当前物品列表
    /// </summary>
    private void SetLoyaltyGiftList()
    {
        // Reads the list again on every call, so the counts shown follow the latest data held by
        // loyaltySoulData.
        loyaltyGiftListTotal = DM.loyaltySoulData.GetLoyaltyRewardPropList((int)selectCountry);
        loyaltyGiftList = loyaltyGiftListTotal;
    }

    /// <summary>
    /// 刷新礼物列表 使用瀑布流
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void RefreshGift(GameObject go, int wrapIndex, int realIndex)
    {
        LoyaltyGiftSelectItem gift = LoyaltyGiftSelectItemDic[go];
        // Each row covers two entries: realIndex 0, -1, -2 map to bases 0, 2, 4, and wrapIndex
        // parity picks the first or second of the pair. With 5 gifts, row -2 with an odd wrapIndex
        // gives index 5 and is hidden.
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;

        // Rows past the end of the list are hidden rather than removed, so the fixed pool of ten
        // can serve any list length.
        if (index >= loyaltyGiftList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        // Every row gets the same willSelectNum along with its own gift.
        gift.Init(loyaltyGiftList[index], willSelectNum);

    }



    /// <summary>
    /// 添加1个礼物
    /// </summary>
    /// <param name="go"></param>
    private void AddOne(GameObject go)
    {
        Add(1);
    }

    /// <summary>
    /// 添加10个礼物
    /// </summary>
    /// <param name="go"></param>
    private void AddTen(GameObject go)
    {
        Add(10);
    }

    /// <summary>
    /// 添加100个礼物
    /// </summary>
    /// <param name="go"></param>
    private void AddHundred(GameObject go)
    {
        Add(100);
    }

    /// <summary>
    /// 增加礼物
    /// </summary>
    /// <param name="count"></param>
    void Add(int count)
    {
        // Nothing can be added until a gift is chosen; the same hint as the send button is shown.
        if (DM.loyaltySoulData.curLoyaltyGiftID == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(400331));
            return;
        }

        // The cap is the smaller of two numbers: the gifts needed to reach the hero's maximum,
        // rounded up, and the count in the bag.
        int maxLoaylty = DM.loyaltySoulData.GetHeroGiftMaxLevelEXP(DM.heroData.CurSeleteHeroId);
        HeroUnit hu = DM.heroData.GetHeroUnit(DM.heroData.CurSeleteHeroId);
        int loaylty = DM.loyaltySoulData.GetGiftEXP(hu.Country, (uint)DM.loyaltySoulData.curLoyaltyGiftID, 1);
        int propnumLimit = (int)DM.propData.GetPropUnitCount((uint)DM.loyaltySoulData.curLoyaltyGiftID);

        // For example, with maxLoaylty 250 and 30 per gift, 250/30 is 8 with a remainder, so 9 are
        // needed; with 20 in the bag the limit is 9.
        propnumLimit = Mathf.Min(maxLoaylty % loaylty == 0 ? maxLoaylty / loaylty : maxLoaylty / loaylty + 1, propnumLimit);

        // An overshoot is not rejected. The hint is shown and the next line clamps the count, so
        // asking for 15 against a limit of 9 gives 9.
        if (willSelectNum + count > propnumLimit)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(400334));
        }

        // If the limit is below the current count, for example after the bag shrank, this lowers
        // willSelectNum to the limit.
        willSelectNum = Mathf.Min(willSelectNum + count, propnumLimit);
        UpdataView(null);
    }

    /// <summary>
    /// 减少礼物
    /// </summary>
    /// <param name="go"></param>
    private void CutOne(GameObject go)
    {
        Cut(1);
    }

    /// <summary>
    /// 减少10个
    /// </summary>
    /// <param name="go"></param>
    private void CutTen(GameObject go)
    {
        Cut(10);
    }

    /// <summary>
    ///  减少100个礼物
    /// </summary>
    /// <param name="go"></param>
    private void CutHundred(GameObject go)
    {
        Cut(100);
    }

    /// <summary>
    /// 选中数量减少礼物
    /// </summary>
    /// <param name="count"></param>
    private void Cut(int count)
    {
        if (DM.loyaltySoulData.curLoyaltyGiftID == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(400331));
            return;
        }

        // The count is clamped at zero, so cutting 100 from 7 leaves 0.
        willSelectNum = Mathf.Max(willSelectNum - count, 0);
        UpdataView(null);
    }

    public void ZUpdate()
    {
        // The else-if chain runs at most one held button per frame, in the order add ten, cut ten,
        // add hundred, cut hundred. After each step the timer resets to 0, so holding gives one
        // step every 0.1 s or more, depending on frame time.
        if (isAddTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                AddTen(view.Button_Addten_go);
                tenPress = 0;
            }
        }
        else if (isCutTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                CutTen(view.Button_Addten_go);
                tenPress = 0;
            }
        }
        else if (isAddHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                AddHundred(view.Button_AddHundred_go);
                hundredPress = 0;
            }
        }
        else if (isCutHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                CutHundred(view.Button_CutHundred_go);
                hundredPress = 0;
            }
        }
    }
}
