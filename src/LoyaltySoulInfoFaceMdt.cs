/*
 * Drives the detail panel for one loyalty soul, which has three tabs: info, strengthen and star
 * up. OnOpen picks the list to browse (the souls worn by the selected hero, or the full list),
 * finds the current position in it, preselects the consumable souls, and renders through
 * UpdataView, which shows the panel for curFaceType and calls that tab's refresh. The strengthen
 * and star buttons lock the controls, cache the attribute values from before the upgrade, and send
 * a request. The matching event callbacks unlock the controls, compare the new values with the
 * cache, play the floating text and render again. loyaltySoulData.curLoyaltySoulID decides which
 * unit every method reads, and OnInit must run before OnOpen because it builds the lists and item
 * wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CEvent;
using ZMG;

/// <summary>
/// 忠诚魂详细信息界面
/// </summary>
public class LoyaltySoulInfoFaceMdt : UI.MediatorBase<LoyaltySoulInfoView>
{
    #region 枚举

    /// <summary>
    /// 界面类型
    /// </summary>
    private enum FaceType
    {
        Info,               //详情界面
        Strength,           //增幅界面
        Star,               //升星界面
    }

    /// <summary>
    /// 忠诚魂消耗类型
    /// </summary>
    public enum LoyaltyConsumType
    {
        SelfType = 0,           //所用忠诚魂类型消耗

        AnyType,                //任何类型忠诚魂消耗
    }

    /// <summary>
    /// 忠诚魂详细界面打开方式
    /// </summary>
    public enum PanelWay
    {
        Hero,       // 从英雄界面中点击打开
        BackPack    // 从背包界面中打开
    }

    #endregion

    #region 变量

    /// <summary>
    /// Position of the shown soul inside loyaltySoulUnitList; the left and right arrows step it and
    /// are hidden at either end.
    /// </summary>
    private int curIndex;                                               //当前索引值,用于左右按钮切换
    /// <summary>
    /// Written at the end of StrengthUpdataView or StarUpdataView. The success callbacks subtract
    /// it from the new level to get the "+N levels" text, so it holds whichever of the two tabs
    /// rendered last.
    /// </summary>
    private UInt32 oldLevel;                                            //原等级
    /// <summary>
    /// World position of the soul icon, taken once in OnInit; each success callback places the
    /// forge effect 0.337 units to its right.
    /// </summary>
    private Vector3 psPos;
    private FaceType curFaceType;                                       //当前界面类型
    /// <summary>
    /// Replaced in OnOpen with either the hero's worn list or the full data list; curIndex indexes
    /// into it.
    /// </summary>
    private List<LoyaltySoulUnit> loyaltySoulUnitList;                  //当前选择界面中的忠诚魂结构集合
    private LoyaltySoulData loyaltySoulData;                            //忠诚魂数据
    private LoyaltySoulFloatItem loyaltySoulFloatItem;                  //忠诚魂增幅飘字
    /// <summary>
    /// Attribute values cached by CacheOldAttitude before a request. They line up index by index
    /// with the attribute list used by the success callback that follows.
    /// </summary>
    private List<int> oldAttitudeList;                                  //旧属性值
    /// <summary>
    /// One wrapper per transform in view.strengthConsumTrList, built once in CreateItem, so the
    /// number of cost slots is fixed by the view.
    /// </summary>
    private List<LoyaltySoulConsumItem> strengthConsumList;             //忠诚魂强化消耗
    /// <summary>
    /// One wrapper per transform in view.starConsumTrList. StarUpdataView treats the first two
    /// entries as soul-type slots and the rest as generic item slots.
    /// </summary>
    private List<LoyaltySoulConsumItem> starConsumList;                 //忠诚魂升星消耗

    //重写的界面结构属性
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.LoyaltySoulInfoFace); }
    }

    //重写的需要界面数量属性
    public override int needPanelNum
    {
        get { return 3; }

    }

    //当前查看的忠诚魂结构属性
    private LoyaltySoulUnit currentLoyaltySoul
    {
        // Looks the unit up again by ID on every read, with nothing cached, so changing
        // curLoyaltySoulID or receiving updated data is seen by the next access.
        get { return loyaltySoulData.GetLoyaltySoulUnit(loyaltySoulData.curLoyaltySoulID); }
    }

    #endregion

    #region 界面方法

    /// <summary>
    /// 重写界面初始化
    /// </summary>
    public override void OnInit()
    {
        loyaltySoulUnitList = new List<LoyaltySoulUnit>();

        strengthConsumList = new List<LoyaltySoulConsumItem>();

        starConsumList = new List<LoyaltySoulConsumItem>();

        oldAttitudeList = new List<int>();

        // The shared data object holds the current ID, the panel-open mode and the selected
        // consumable lists that this mediator reads and writes.
        loyaltySoulData = ALDAREX.GameDataMgr.loyaltySoulData;

        RegisterBtnClick();

        // Must follow the list allocations above, because CreateItem appends into
        // strengthConsumList and starConsumList.
        CreateItem();

        // Taken once after the view exists; later moves of the icon are not picked up.
        psPos = view.loyaltySoulIcon_go.transform.position;
    }

    /// <summary>
    /// 重写界面销毁
    /// </summary>
    public override void OnDestroy()
    {
        // Base teardown runs first, then the local lists and the float item are released.
        base.OnDestroy();

        oldAttitudeList.Clear();
        oldAttitudeList = null;

        loyaltySoulData = null;

        UI.ItemBase.ClearItemBase(strengthConsumList);

        UI.ItemBase.ClearItemBase(starConsumList);

        // The float item is created in CreateItem, so this assumes OnInit has run.
        loyaltySoulFloatItem.OnDestroy();
        loyaltySoulFloatItem = null;
    }

    /// <summary>
    /// 重写打开界面的回调
    /// </summary>
    public override void OnOpen()
    {
        // Listeners are added on every open and removed in OnClose, so a closed panel does not
        // react to upgrade replies or re-login.
        ZEventCenter.AddEventListener("EV_LOYALTYSOUL_INFO_UPDATA", UpdataView);

        ZEventCenter.AddEventListener("EV_LOYALTYSOUL_STRENGTH", StrengthSuccessCallBack);

        ZEventCenter.AddEventListener("EV_LOYALTYSOUL_STAR", StarLevelSuccessCallBack);

        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);

        // The floating text is drawn one depth above the panel so it appears on top of it.
        loyaltySoulFloatItem.SetDeapth(view.depth + 1);

        // The last argument is true when the panel was opened from the hero screen; the index has
        // to match the list chosen on the next line.
        curIndex = loyaltySoulData.GetCurrentLoyaltySoulIndex(loyaltySoulData.curLoyaltySoulID, ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, (loyaltySoulData.loyaltySoulInfoPanelType == PanelWay.Hero));

        // From the hero screen only that hero's worn souls can be browsed; from the backpack the
        // full soul list is used.
        loyaltySoulUnitList = loyaltySoulData.loyaltySoulInfoPanelType == PanelWay.Hero ? loyaltySoulData.GetHeroWearLoyaltySoulList(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId) : loyaltySoulData.loyaltySoulUnitList;

        // Arrows are hidden at the ends of the list. For a list with one soul, index 0 is also the
        // last index, so both arrows are hidden.
        view.Left_btn.gameObject.SetActive(curIndex == 0 ? false : true);
        view.right_btn.gameObject.SetActive(curIndex == loyaltySoulUnitList.Count - 1 ? false : true);

        // Sets the toggle visual, while OnClickTogInfo(null) below sets curFaceType and renders,
        // so every open starts on the info tab.
        view.infoToggle.value = true;

        // The default selection must exist before rendering, because the red points and the star
        // cost check read it.
        DefaultSelectLoyaltySoul();

        OnClickTogInfo(null);
    }

    /// <summary>
    /// 重写界面关闭后的回调
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_INFO_UPDATA", UpdataView);

        ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_STRENGTH", StrengthSuccessCallBack);

        ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_STAR", StarLevelSuccessCallBack);

        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);

        // Resets the tab so that stale state is not carried over to the next open.
        curFaceType = FaceType.Info;

        // Drops the consumable selection so the next soul opened starts from a fresh default.
        loyaltySoulData.ClearLoyaltySoulSelect();

        //恢复按钮状态
        SetButtonState(true);

        // Hides the forge effect so it does not replay when the panel is shown again.
        view.UI_LoyaltySoul_duanzao_go.SetActive(false);
    }

    #endregion

    #region 按钮回调

    /// <summary>
    /// 注册界面按钮事件
    /// </summary>
    private void RegisterBtnClick()
    {
        // onClick is assigned, not added to, so each button keeps exactly one handler even if
        // registration were repeated.
        UIEventListener.Get(view.Left_btn.gameObject).onClick = OnClickLeft;
        UIEventListener.Get(view.right_btn.gameObject).onClick = OnClickRight;
        UIEventListener.Get(view.Button_close_go).onClick = OnClickClose;
        UIEventListener.Get(view.Button_togInfo_go).onClick = OnClickTogInfo;
        UIEventListener.Get(view.Button_togStrength_go).onClick = OnClickTogStrength;
        UIEventListener.Get(view.Button_togStar_go).onClick = OnClickTogStar;
        UIEventListener.Get(view.Button_change_go).onClick = OnClickChange;
        UIEventListener.Get(view.Button_unload_go).onClick = OnClickUnLoad;
        UIEventListener.Get(view.Button_RuleDescription_go).onClick = OnClickHelp;
        UIEventListener.Get(view.Button_star_go).onClick = OnClickStar;
        UIEventListener.Get(view.Button_strength_go).onClick = OnClickStrength;
        UIEventListener.Get(view.Button_oneKeyStrength_go).onClick = OnClickOnKeyStrength;
    }

    /// <summary>
    /// 左侧按钮回调
    /// </summary>
    private void OnClickLeft(GameObject go)
    {
        // Decrement, then clamp to [0, Count-1]. For example, at index 0 the index becomes -1 and
        // is clamped back to 0.
        curIndex--;
        curIndex = Mathf.Clamp(curIndex, 0, loyaltySoulUnitList.Count - 1);
        // Changing the ID is what switches currentLoyaltySoul for every later read.
        loyaltySoulData.curLoyaltySoulID = loyaltySoulUnitList[curIndex].loyaltySoulID;
        // The old soul's material selection is cleared before a new default is built for the newly
        // shown soul.
        loyaltySoulData.ClearLoyaltySoulSelect();

        view.Left_btn.gameObject.SetActive(curIndex == 0 ? false : true);
        view.right_btn.gameObject.SetActive(curIndex == loyaltySoulUnitList.Count - 1 ? false : true);

        DefaultSelectLoyaltySoul();

        // Renders again while keeping the current tab.
        UpdataView(null);
    }

    /// <summary>
    /// 右侧按钮回调
    /// </summary>
    private void OnClickRight(GameObject go)
    {
        // Increment, then clamp. For example, with 5 souls at index 4 the index becomes 5 and is
        // clamped back to 4.
        curIndex++;
        curIndex = Mathf.Clamp(curIndex, 0, loyaltySoulUnitList.Count - 1);
        loyaltySoulData.curLoyaltySoulID = loyaltySoulUnitList[curIndex].loyaltySoulID;

        loyaltySoulData.ClearLoyaltySoulSelect();

        view.Left_btn.gameObject.SetActive(curIndex == 0 ? false : true);
        view.right_btn.gameObject.SetActive(curIndex == loyaltySoulUnitList.Count - 1 ? false : true);

        DefaultSelectLoyaltySoul();

        UpdataView(null);
    }

    /// <summary>
    /// 详情界面切换按钮回调
    /// </summary>
    private void OnClickTogInfo(GameObject go)
    {
        // Each tab handler only sets curFaceType; UpdataView activates the matching panel and runs
        // its refresh.
        curFaceType = FaceType.Info;

        UpdataView(null);
    }

    /// <summary>
    /// 忠诚魂强化界面切换按钮回调
    /// </summary>
    private void OnClickTogStrength(GameObject go)
    {
        curFaceType = FaceType.Strength;

        UpdataView(null);
    }

    /// <summary>
    /// 忠诚魂升星界面切换按钮回调
    /// </summary>
    private void OnClickTogStar(GameObject go)
    {
        curFaceType = FaceType.Star;

        UpdataView(null);
    }

    /// <summary>
    /// 更换按钮回调
    /// </summary>
    private void OnClickChange(GameObject go)
    {
        // Blocks the change for the selected hero while IsBattlePeakTrial is true, showing a
        // floating message and returning.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(400234));    //战斗中禁止操作
            return;
        }

        // The static open type is set before opening the selection face so that it opens in
        // loyalty mode.
        EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.loyalty;
        ALDAREX.FaceCenter.OpenEquipSeleteFace();
    }

    /// <summary>
    /// 卸下按钮回调
    /// </summary>
    private void OnClickUnLoad(GameObject go)
    {
        // Same battle check as OnClickChange, applied before unloading.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHAT, 0, JSUtil.FormatUIString(400234));    //战斗中禁止操作
            return;
        }

        // Sends the unload request for the current soul, the selected slot position and the hero,
        // then closes the panel at once without waiting for the reply.
        MsgLoyaltySoul.Instance.ReqUnPutLoyaltySoul(currentLoyaltySoul.loyaltySoulID, loyaltySoulData.curSelectPositionType, ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        ALDAREX.FaceCenter.CloseLoyaltySoulInfoFace();
    }

    /// <summary>
    /// 升星按钮回调
    /// </summary>
    private void OnClickStar(GameObject go)
    {
        // Passes true to the permission check, while RedPointUpdataView passes false to the same
        // check.
        if (loyaltySoulData.IsAllowStarLevelLoyalrtSoul(currentLoyaltySoul.loyaltySoulID, true))
        {
            // A confirmation dialog is shown only when the chosen materials include a high-quality
            // soul and isTipSecondWindow is still set.
            if (ALDAREX.GameDataMgr.loyaltySoulData.IsHaveHighQuality(loyaltySoulData.curSelectLoyaltyList) && loyaltySoulData.isTipSecondWindow)
            {
                // The dialog reports its check state to TipActiveCallBack, which can turn the
                // confirmation off for later star-ups.
                DialogFaceMdt.LoginCheckStateMethod = TipActiveCallBack;

                // The actions array and the button label array line up by index: the first button
                // runs OnSure and the second runs OnCancel.
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400329), DialogType.None, new Action[] { OnSure, OnCancel }, new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false);

                return;
            }

            // Without the confirmation, the star-up request is sent directly.
            OnSure();
        }
    }

    /// <summary>
    /// 忠诚魂强化按钮回调
    /// </summary>
    private void OnClickStrength(GameObject go)
    {
        if (loyaltySoulData.IsAllowStrengthLoyaltySoul(currentLoyaltySoul.loyaltySoulID, true))
        {
            // Controls stay locked until StrengthSuccessCallBack runs, which prevents a second
            // request while one is in flight.
            SetButtonState(false);

            // Values must be cached before the request, because the reply changes the soul's level
            // and the callback needs the earlier numbers for the diff.
            CacheOldAttitude(true);

            // false requests a single strengthen; the one-key button sends the same request with
            // true.
            MsgLoyaltySoul.Instance.ReqStrengthenLoyaltySoul(currentLoyaltySoul.loyaltySoulID, false);
        }
    }

    /// <summary>
    /// 忠诚魂一键强化按钮回调
    /// </summary>
    private void OnClickOnKeyStrength(GameObject go)
    {
        if (loyaltySoulData.IsAllowStrengthLoyaltySoul(currentLoyaltySoul.loyaltySoulID, true))
        {
            SetButtonState(false);

            CacheOldAttitude(true);

            // Same flow as OnClickStrength, but with the one-key flag set to true.
            MsgLoyaltySoul.Instance.ReqStrengthenLoyaltySoul(currentLoyaltySoul.loyaltySoulID, true);
        }
    }

    /// <summary>
    /// 忠诚魂玩法规则按钮回调
    /// </summary>
    private void OnClickHelp(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(400232), JSUtil.FormatUIString(400233));
    }

    /// <summary>
    /// 忠诚魂详情关闭按钮回调
    /// </summary>
    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLoyaltySoulInfoFace();
    }

    /// <summary>
    /// 提示框确认回调
    /// </summary>
    private void OnSure()
    {
        // Shared by the direct path and the dialog's confirm button: lock the controls, cache the
        // star values, then send the request.
        SetButtonState(false);

        CacheOldAttitude(false);

        // Sends the soul ID together with both the same-type and the any-type material selections,
        // converted to arrays.
        MsgLoyaltySoul.Instance.ReqLevelStarLoyaltySoul(currentLoyaltySoul.loyaltySoulID, loyaltySoulData.curSelectSameLoyaltyList.ToArray(), loyaltySoulData.curSelectLoyaltyList.ToArray());
    }

    /// <summary>
    /// 提示框取消回调
    /// </summary>
    private void OnCancel()
    {

    }

    #endregion

    #region 通用方法

    /// <summary>
    /// 默认设置选中忠诚魂
    /// </summary>
    private void DefaultSelectLoyaltySoul()
    {
        // Fills both selection lists for the current soul. The star request and the star
        // permission check read these lists.
        loyaltySoulData.curSelectLoyaltyList = loyaltySoulData.GetAllSelectLoyaltySoul(loyaltySoulData.curLoyaltySoulID); //默认选中任意忠诚魂
        loyaltySoulData.curSelectSameLoyaltyList = loyaltySoulData.GetAllSelectSameLoyaltySoul(loyaltySoulData.curLoyaltySoulID); //默认选中同类型忠诚魂
    }

    /// <summary>
    /// 创建忠诚魂道具
    /// </summary>
    private void CreateItem()
    {
        // Wraps each preset transform once; the wrappers are reused on every refresh instead of
        // being created again.
        for (int i = 0; i < view.strengthConsumTrList.Count; i++)
        {
            LoyaltySoulConsumItem consumItem = new LoyaltySoulConsumItem();
            consumItem.OnAwake(view.strengthConsumTrList[i].gameObject);
            strengthConsumList.Add(consumItem);
        }

        for (int i = 0; i < view.starConsumTrList.Count; i++)
        {
            LoyaltySoulConsumItem consumItem = new LoyaltySoulConsumItem();
            consumItem.OnAwake(view.starConsumTrList[i].gameObject);
            starConsumList.Add(consumItem);
        }

        // The single floating-text item is shared by the strengthen and star success callbacks.
        loyaltySoulFloatItem = new LoyaltySoulFloatItem();

        loyaltySoulFloatItem.OnAwake(view.FloatLoyaltySoulitem_go);
    }

    #endregion

    #region 接收回调

    /// <summary>
    /// 忠诚魂强化成功后的回调
    /// </summary>
    private void StrengthSuccessCallBack(ZEvent ev)
    {
        // Controls are unlocked before the error check, so an error reply also frees them.
        SetButtonState(true);

        // A string argument equal to "ERROR" means the upgrade failed; the callback skips the
        // effect, the diff and the refresh.
        if (ev != null && ev.arg != null && (ev.arg as string) == "ERROR")
        {
            return;
        }

        // The effect is turned off and back on at the end so that it restarts from the beginning.
        view.UI_LoyaltySoul_duanzao_go.SetActive(false);

        view.UI_LoyaltySoul_duanzao_go.transform.position = psPos + new Vector3(0.337f, 0, 0);

        // The data has already been updated when this runs, so this is the config for the new
        // strengthen level.
        JSCZCSoulStrengthenCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)currentLoyaltySoul.strengthenLevel);

        List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStrengthAttitudeList();

        List<int> addValueList = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);

        List<int> differValueList = new List<int>();     //当前属性-旧属性

        // Difference per attribute. For example, a cached value of 120 and a new value of 150 give
        // +30. This relies on oldAttitudeList being built from the same attribute list in the same
        // order.
        for (int i = 0; i < addValueList.Count; i++)
        {
            differValueList.Add(addValueList[i] - oldAttitudeList[i]);
        }

        string differStr = GetAttitudeStr(GetAttitudeNameList(attitudeList), differValueList);

        // Level gain as text. For example, a one-key strengthen from oldLevel 4 to level 7 shows
        // "3".
        PlayFloatView(true, (currentLoyaltySoul.strengthenLevel - oldLevel).ToString(), differStr);

        view.UI_LoyaltySoul_duanzao_go.SetActive(true);

        // The old selection may reference souls consumed by the upgrade, so it is cleared and
        // rebuilt before rendering.
        loyaltySoulData.ClearLoyaltySoulSelect();

        DefaultSelectLoyaltySoul();

        UpdataView(ev);
    }

    /// <summary>
    /// 忠诚魂升星成功后的回调
    /// </summary>
    private void StarLevelSuccessCallBack(ZEvent ev)
    {
        // Same sequence as StrengthSuccessCallBack, using star level, the star config and the star
        // attribute list.
        SetButtonState(true);

        if (ev != null && ev.arg != null && (ev.arg as string) == "ERROR")
        {
            return;
        }

        view.UI_LoyaltySoul_duanzao_go.SetActive(false);

        view.UI_LoyaltySoul_duanzao_go.transform.position = psPos + new Vector3(0.337f, 0, 0);

        JSCZCSoulStarCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStarCfg((int)currentLoyaltySoul.starLevel);

        List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStarAttitudeList();

        List<int> addValueList = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);

        List<int> differValueList = new List<int>();     //当前属性-旧属性

        for (int i = 0; i < addValueList.Count; i++)
        {
            differValueList.Add(addValueList[i] - oldAttitudeList[i]);
        }

        string differStr = GetAttitudeStr(GetAttitudeNameList(attitudeList), differValueList);

        // false tells the float item that this is a star gain, not a strengthen gain.
        PlayFloatView(false, (currentLoyaltySoul.starLevel - oldLevel).ToString(), differStr);

        view.UI_LoyaltySoul_duanzao_go.SetActive(true);

        loyaltySoulData.ClearLoyaltySoulSelect();

        DefaultSelectLoyaltySoul();

        UpdataView(ev);
    }

    #endregion

    #region 界面刷新

    /// <summary>
    /// 高品质弹窗回调
    /// </summary>
    private void TipActiveCallBack(bool isActive)
    {
        // When the dialog's check is on, isActive is true and the high-quality confirmation is
        // switched off for later star-ups.
        loyaltySoulData.isTipSecondWindow = !isActive;
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void UpdataView(ZEvent ev)
    {
        view.LoyaltySoul_name_txt.text = currentLoyaltySoul.loyaltySoulName;

        view.BigSp_sp.spriteName = currentLoyaltySoul.bigIconName;

        // Shows the type name and the strengthen level as "level/max", for example "3/10".
        view.LoyaltySoulLeft_Info_One_txt.text = JSUtil.FormatUIString(400337, loyaltySoulData.GetLoyaltyTypeName(currentLoyaltySoul.loyaltySoulTypeCfg.type), EString.EFormat("{0}/{1}", new object[] { currentLoyaltySoul.strengthenLevel, loyaltySoulData.loyaltyStrengthMax }));

        view.LoyaltySoulLeft_Info_Two_txt.text = JSUtil.FormatUIString(400338, currentLoyaltySoul.GetGrowQualityStr(), EString.EFormat("{0}/{1}", new object[] { currentLoyaltySoul.starLevel, loyaltySoulData.loyaltyStarMax }));

        // Exactly one of the three tab panels is active, chosen by curFaceType.
        view.InfoPanel_go.SetActive(curFaceType == FaceType.Info);

        view.SrengthPanel_go.SetActive(curFaceType == FaceType.Strength);

        view.StarPanel_go.SetActive(curFaceType == FaceType.Star);

        //根据界面类型刷新
        switch (curFaceType)
        {
            // Only the visible tab is recalculated; the other tabs are refreshed when they are
            // opened.
            case FaceType.Info:
                InfoUpdataView();
                break;
            case FaceType.Strength:
                StrengthUpdataView();
                break;
            case FaceType.Star:
                StarUpdataView();
                break;
        }

        // Red points are refreshed on every render, whichever tab is shown.
        RedPointUpdataView();
    }

    /// <summary>
    /// 详细信息面板UI刷新
    /// </summary>
    private void InfoUpdataView()
    {
        string strengthInfoAtt_one = string.Empty;
        string strengthGrowInfoAtt_one = string.Empty;

        string StarInfoAtt_one = string.Empty;
        string StarGrowInfoAtt_one = string.Empty;

        List<LoyaltySoulUnit.Attributes> strengthAttitudeList = currentLoyaltySoul.GetStrengthAttitudeList();

        List<LoyaltySoulUnit.Attributes> starAttitudeList = currentLoyaltySoul.GetStarAttitudeList();

        JSCZCSoulStrengthenCfg curStrengthCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)currentLoyaltySoul.strengthenLevel);
        // If the next level would exceed the maximum, the current level's config is looked up
        // instead so the lookup stays in range; for example, at max 10 and level 10 it reads
        // config 10.
        JSCZCSoulStrengthenCfg nextStrengthCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg(currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax ? (int)(currentLoyaltySoul.strengthenLevel + 1) : (int)currentLoyaltySoul.strengthenLevel);

        JSCZCSoulStarCfg curStarCfg = CfgMgr.Instance.GetZCSoulStarCfg((int)currentLoyaltySoul.starLevel);
        JSCZCSoulStarCfg nextStarCfg = CfgMgr.Instance.GetZCSoulStarCfg(currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax ? (int)(currentLoyaltySoul.starLevel + 1) : (int)currentLoyaltySoul.starLevel);

        for (int i = 0; i < strengthAttitudeList.Count; i++)
        {
            // Total value = base × growValue/10000 × growth_total + base. For example, base 100,
            // growValue 5000 and growth_total 4 give 100 × 0.5 × 4 + 100 = 300. The cast truncates
            // any fraction.
            int addValue_one = (int)(strengthAttitudeList[i].value * currentLoyaltySoul.growValue / 10000f * curStrengthCfg.growth_total + strengthAttitudeList[i].value);
            strengthInfoAtt_one += JSUtil.FormatUIString(400282, loyaltySoulData.GetAttitueNameByType((int)strengthAttitudeList[i].type), addValue_one);

            // The next-level gain uses the next config's growth, not growth_total, and does not
            // add base. For example, 100 × 0.5 × 2 = 100.
            int growValue_one = (int)(strengthAttitudeList[i].value * currentLoyaltySoul.growValue / 10000f * nextStrengthCfg.growth);
            strengthGrowInfoAtt_one += JSUtil.FormatUIString(400283, loyaltySoulData.GetAttitueNameByType((int)strengthAttitudeList[i].type), growValue_one);

            // Newlines go only between entries, so the text has no trailing blank line.
            if (i < strengthAttitudeList.Count - 1)
            {
                strengthInfoAtt_one += "\n";
                strengthGrowInfoAtt_one += "\n";
            }
        }

        for (int i = 0; i < starAttitudeList.Count; i++)
        {
            // Same formula as the strengthen loop, using the star config.
            int addValue_one = (int)(starAttitudeList[i].value * currentLoyaltySoul.growValue / 10000f * curStarCfg.growth_total + starAttitudeList[i].value);
            StarInfoAtt_one += JSUtil.FormatUIString(400282, loyaltySoulData.GetAttitueNameByType((int)starAttitudeList[i].type), addValue_one);

            int growValue_one = (int)(starAttitudeList[i].value * currentLoyaltySoul.growValue / 10000f * nextStarCfg.growth);
            StarGrowInfoAtt_one += JSUtil.FormatUIString(400283, loyaltySoulData.GetAttitueNameByType((int)starAttitudeList[i].type), growValue_one);

            if (i < starAttitudeList.Count - 1)
            {
                StarInfoAtt_one += "\n";
                StarGrowInfoAtt_one += "\n";
            }

        }

        view.Label_StrengthInfoAtt_txt.text = strengthInfoAtt_one;

        // At the strengthen maximum, a fixed UI string replaces the growth list.
        view.Label_StrengthInfoGrowAtt_txt.text = currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax ? strengthGrowInfoAtt_one : JSUtil.FormatUIString(400236);

        view.Label_StarInfoAtt_txt.text = StarInfoAtt_one;

        view.Label_StarInfoGrowAtt_txt.text = currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax ? StarGrowInfoAtt_one : JSUtil.FormatUIString(400236);

        // The wear buttons appear only when the panel was opened from a hero; otherwise the info
        // label is shown instead.
        view.wearBtn_go.SetActive(loyaltySoulData.loyaltySoulInfoPanelType == PanelWay.Hero);

        view.LoyaltySoulInfoLabe_txt.gameObject.SetActive(loyaltySoulData.loyaltySoulInfoPanelType != PanelWay.Hero);

    }

    /// <summary>
    /// 强化面板UI刷新
    /// </summary>
    private void StrengthUpdataView()
    {
        view.Label_curStrengthLv_txt.text = JSUtil.FormatUIString(400230, currentLoyaltySoul.strengthenLevel);

        // At the maximum, a fixed UI string replaces the next-level number.
        view.Label_nextStrengthLv_txt.text = currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax ? JSUtil.FormatUIString(400230, currentLoyaltySoul.strengthenLevel + 1) : JSUtil.FormatUIString(400236);

        string keyStr = "";
        string curValue = "";
        string nextValue = "";

        JSCZCSoulStrengthenCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)currentLoyaltySoul.strengthenLevel);

        JSCZCSoulStrengthenCfg nextLoyaltyCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg(currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax ? (int)(currentLoyaltySoul.strengthenLevel + 1) : (int)currentLoyaltySoul.strengthenLevel);

        List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStrengthAttitudeList();

        // Uses the same base-plus-growth formula as the info tab, through GetAttitudeValueList.
        List<int> curStrengthValue = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);

        List<int> nextStrengthValue = GetAttitudeValueList(attitudeList, nextLoyaltyCfg.growth_total);

        List<string> attitudeNameList = GetAttitudeNameList(attitudeList);

        // Builds three columns that line up row by row: names, current values and next values,
        // separated by newlines except after the last row.
        for (int i = 0; i < attitudeList.Count; i++)
        {
            keyStr += attitudeNameList[i];

            curValue += curStrengthValue[i];

            nextValue += nextStrengthValue[i];

            if (i != attitudeList.Count - 1)
            {
                keyStr += "\n";
                curValue += "\n";
                nextValue += "\n";
            }
        }

        view.Label_strength_key_txt.text = keyStr;

        view.Label_curStrengthAtt_txt.text = curValue;

        view.Label_nextStrengthAtt_txt.text = currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax ? nextValue : JSUtil.FormatUIString(400236);

        // One arrow per attribute row; true selects the strengthen arrows.
        view.SetArrowView(attitudeNameList.Count, true);

        // The cost area appears only while there is a next level to pay for.
        if (currentLoyaltySoul.strengthenLevel + 1 <= loyaltySoulData.loyaltyStrengthMax)
        {
            view.Obj_StrengthConsum_go.SetActive(true);

            // The cost is for the next level and depends on the soul's quality.
            List<PropUnit> itemList = loyaltySoulData.GetStrengthConsumList((int)currentLoyaltySoul.strengthenLevel + 1, currentLoyaltySoul.quatily);

            // Slots beyond the returned items are hidden. For example, 4 slots and 2 items fill
            // slots 0 and 1 and hide slots 2 and 3. Items beyond the slot count are not shown.
            for (int i = 0; i < strengthConsumList.Count; i++)
            {
                if (i > itemList.Count - 1)
                {
                    strengthConsumList[i].UpdateView(null, false);
                    continue;
                }

                strengthConsumList[i].UpdateView(itemList[i], true);
            }

            view.SetAddView(itemList.Count, true);

            view.strengthConsumGrid.repositionNow = true;
        }
        else
        {
            view.Obj_StrengthConsum_go.SetActive(false);

            view.SetAddView(0, true);
        }


        // Records the level shown now so that the next strengthen reply can compute the gain.
        oldLevel = currentLoyaltySoul.strengthenLevel;
    }

    /// <summary>
    /// 升星面板UI刷新
    /// </summary>
    private void StarUpdataView()
    {
        view.Label_curStarLv_txt.text = JSUtil.FormatUIString(400229, currentLoyaltySoul.starLevel);

        view.Label_nextStarLv_txt.text = currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax ? JSUtil.FormatUIString(400229, currentLoyaltySoul.starLevel + 1) : JSUtil.FormatUIString(400236);

        string keyStr = "";
        string curValue = "";
        string nextValue = "";

        List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStarAttitudeList();

        JSCZCSoulStarCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStarCfg((int)currentLoyaltySoul.starLevel);

        // Same clamp as the strengthen tab: at the maximum star level the current config is read
        // again.
        JSCZCSoulStarCfg nextLoyaltyCfg = CfgMgr.Instance.GetZCSoulStarCfg(currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax ? (int)(currentLoyaltySoul.starLevel + 1) : (int)currentLoyaltySoul.starLevel);

        List<int> curStarValue = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);

        List<int> nextStarValue = GetAttitudeValueList(attitudeList, nextLoyaltyCfg.growth_total);

        List<string> attitudeNameList = GetAttitudeNameList(attitudeList);

        for (int i = 0; i < attitudeList.Count; i++)
        {
            keyStr += attitudeNameList[i];

            curValue += curStarValue[i];

            nextValue += nextStarValue[i];

            if (i != attitudeList.Count - 1)
            {
                keyStr += "\n";
                curValue += "\n";
                nextValue += "\n";
            }

        }

        view.Label_star_key_txt.text = keyStr;

        view.Label_curStarAtt_txt.text = curValue;

        view.Label_nextStarAtt_txt.text = currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax ? nextValue : JSUtil.FormatUIString(400236);

        // false selects the star arrows.
        view.SetArrowView(attitudeNameList.Count, false);

        if (currentLoyaltySoul.starLevel + 1 <= loyaltySoulData.loyaltyStarMax)
        {
            view.Obj_StarConsum_go.SetActive(true);

            List<PropUnit> itemList = loyaltySoulData.GetStarConsumList((int)currentLoyaltySoul.starLevel + 1, currentLoyaltySoul.quatily);

            // The first two cost entries are soul counts shown in the two soul-type slots, each
            // enabled only when its count is nonzero. This requires itemList to have at least two
            // entries.
            starConsumList[0].LoyaltySoulUpdataView(currentLoyaltySoul.loyaltySoulTypeID, (int)itemList[0].num, itemList[0].num != 0 ? true : false);

            starConsumList[1].LoyaltySoulUpdataView(currentLoyaltySoul.loyaltySoulTypeID, (int)itemList[1].num, itemList[1].num != 0 ? true : false, true);

            // Generic item slots start at index 2, because indexes 0 and 1 are the soul slots
            // filled above.
            for (int i = 2; i < starConsumList.Count; i++)
            {
                if (i > itemList.Count - 1)
                {
                    starConsumList[i].UpdateView(null, false);
                    continue;
                }

                starConsumList[i].UpdateView(itemList[i], true);
            }

            view.SetAddView(itemList.Count, false);

            view.strengthConsumGrid.repositionNow = true;
        }
        else
        {
            view.Obj_StarConsum_go.SetActive(false);

            view.SetAddView(0, false);
        }

        // Records the star level shown now so that the next star reply can compute the gain.
        oldLevel = currentLoyaltySoul.starLevel;
    }

    /// <summary>
    /// 刷新界面上的红点
    /// </summary>
    private void RedPointUpdataView()
    {
        bool isAllowStrength = false;
        bool isAllowStar = false;

        // Passes false to the permission checks; the button handlers pass true.
        isAllowStrength = loyaltySoulData.IsAllowStrengthLoyaltySoul(currentLoyaltySoul.loyaltySoulID, false);

        isAllowStar = loyaltySoulData.IsAllowStarLevelLoyalrtSoul(currentLoyaltySoul.loyaltySoulID, false);

        // Both strengthen buttons and the strengthen tab share one flag, and the star button and
        // star tab share the other.
        view.strengthBtnRedPoint.SetShowState(isAllowStrength);

        view.strengthOneKeyBtnRedPoint.SetShowState(isAllowStrength);

        view.strengthRedPoint.SetShowState(isAllowStrength);

        view.starBtnRedPoint.SetShowState(isAllowStar);

        view.starRedPoint.SetShowState(isAllowStar);
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    private void SetButtonState(bool isState)
    {
        // Locks or unlocks every listed control together. The close, help and rule buttons are not
        // in the list.
        SetButtonState(view.Left_btn.gameObject, isState);

        SetButtonState(view.Button_unload_go, isState);

        SetButtonState(view.Button_change_go.gameObject, isState);

        SetButtonState(view.right_btn.gameObject, isState);

        SetButtonState(view.Button_togStar_go.gameObject, isState);

        SetButtonState(view.Button_togStrength_go.gameObject, isState);

        SetButtonState(view.Button_togInfo_go.gameObject, isState);
        SetButtonState(view.Button_star_go.gameObject, isState);
        SetButtonState(view.Button_strength_go.gameObject, isState);
        SetButtonState(view.Button_oneKeyStrength_go.gameObject, isState);
    }

    /// <summary>
    /// 设置单个按钮状态
    /// </summary>
    private void SetButtonState(GameObject go, bool isState)
    {
        // A disabled control gets a red channel of 0, which gives a cyan tint; an enabled control
        // goes back to white.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        // Turning off the collider is what actually blocks clicks; the color change is only
        // visual.
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    /// <summary>
    /// 播放飘字
    /// </summary>
    private void PlayFloatView(bool isStrength, string addLevel, string attitudeList)
    {
        // Resets the item, then runs two scale tweens, one from 0 up to 2 and another from 2 back
        // to 1, before filling in the text.
        loyaltySoulFloatItem.ResetToBeginning();

        loyaltySoulFloatItem.MoveScale(0, 2f, 0.1f, 0.3f, null, UITweener.Method.EaseOut);

        loyaltySoulFloatItem.MoveScale(2f, 1f, 0.2f, 0.4f, null, UITweener.Method.EaseOut, 1);

        loyaltySoulFloatItem.UpdataView(isStrength, addLevel, attitudeList);
    }

    /// <summary>
    /// 根据所传属性类型集合及成长总值得到属性值
    /// </summary>
    private List<int> GetAttitudeValueList(List<LoyaltySoulUnit.Attributes> attitudeList, float growthTotal)
    {
        List<int> valueList = new List<int>();

        for (int i = 0; i < attitudeList.Count; i++)
        {
            // Same formula as the info tab, reading growValue from currentLoyaltySoul. For
            // example, base 80, growValue 2500 and growthTotal 2 give 80 × 0.25 × 2 + 80 = 120.
            // The output keeps the input order.
            valueList.Add((int)(attitudeList[i].value * currentLoyaltySoul.growValue / 10000f * growthTotal + attitudeList[i].value));
        }

        return valueList;
    }

    /// <summary>
    /// 根据所传属性类型集合得到对应属性名称
    /// </summary>
    private List<string> GetAttitudeNameList(List<LoyaltySoulUnit.Attributes> attitudeList)
    {
        List<string> nameList = new List<string>();

        for (int i = 0; i < attitudeList.Count; i++)
        {
            // Names follow the input order, so index i matches the value lists built from the same
            // attribute list.
            nameList.Add(loyaltySoulData.GetAttitueNameByType((int)attitudeList[i].type));
        }

        return nameList;
    }

    /// <summary>
    /// 缓存强化或升星前属性值
    /// </summary>
    private void CacheOldAttitude(bool isStrength)
    {
        // Reads the config for the level before the upgrade, because this runs before the request
        // is sent.
        if (isStrength)
        {
            JSCZCSoulStrengthenCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)currentLoyaltySoul.strengthenLevel);

            List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStrengthAttitudeList();

            oldAttitudeList = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);
        }
        else
        {
            JSCZCSoulStarCfg curLoyaltyCfg = CfgMgr.Instance.GetZCSoulStarCfg((int)currentLoyaltySoul.starLevel);

            List<LoyaltySoulUnit.Attributes> attitudeList = currentLoyaltySoul.GetStarAttitudeList();

            oldAttitudeList = GetAttitudeValueList(attitudeList, curLoyaltyCfg.growth_total);
        }
    }

    /// <summary>
    /// 获取属性字符串
    /// </summary>
    private string GetAttitudeStr(List<string> nameList, List<int> differValueList)
    {
        string str = string.Empty;

        for (int i = 0; i < nameList.Count; i++)
        {
            // Each row is "name +diff". differValueList must have at least as many entries as
            // nameList.
            str += EString.EFormat("{0} +{1}", new object[] { nameList[i], differValueList[i] });

            // A newline is added for i up to Count-2, which means after every row except the last;
            // with 3 names, newlines follow rows 0 and 1.
            if (i <= nameList.Count - 2)
            {
                str += "\n";
            }
        }

        return str;
    }

    /// <summary>
    /// 登录服务器后的回调
    /// </summary>
    private void OnLoginServer(ZEvent ev)
    {
        // After a server login the selection is cleared, the view is redrawn from the current
        // data, and the controls are unlocked so that a request left without a reply cannot keep
        // them locked.
        loyaltySoulData.ClearLoyaltySoulSelect();

        UpdataView(null);

        SetButtonState(true);
    }

    #endregion
}
