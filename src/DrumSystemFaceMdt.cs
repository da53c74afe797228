/*
 * Mediator for the drum system panel. OnInit builds six pooled attribute rows and sets up the wrap
 * list to scroll through every drum config entry. OnOpen subscribes to the update and level-up
 * events and draws the panel, and OnClose unsubscribes them. UpdateView is the single refresh
 * path: it redraws the star strip, scroll position, cost, upgrade button, box sprite and red
 * points from drumSystemData, and it runs again after a level-up event or a box reply. Clicks send
 * star-level or box requests through MsgDrumSystem, and rewardBoxUnit, set in UpdateView, decides
 * what a box click does.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class DrumSystemFaceMdt : MediatorBase<DrumSystemView>  
{
    private DrumSystemData drumSystemData;
    private RewardBoxUnit rewardBoxUnit;
    private NotifyItem boxRedPoint;
    private NotifyItem drumLevelRedPoint;
    /// <summary>
    /// Maps each pooled row GameObject to its item wrapper, so the wrap callback can find the
    /// wrapper for the object it is recycling.
    /// </summary>
    private Dictionary<GameObject, DrumAttitudeItem> DrumAttitudeItemDic = new Dictionary<GameObject, DrumAttitudeItem>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.DrumSystemFace);
        }
    }

    public override int needPanelNum
    {
        get{
            return 3;
        }
    }

    public override void OnInit()
    {
        CreateDrumAttitudeItem();
        drumSystemData = ALDAREX.GameDataMgr.drumSystemData;
        // Rows are indexed downward: maxIndex is 0 and minIndex is minus (count - 1), so realIndex
        // runs from 0 to -(count - 1) and the refresh callback takes its absolute value. Example:
        // 25 configs give a minIndex of -24.
        view.AttitudeWrap_warp.onInitializeItem = DrumAttitudeItemRefreshEquip;
        view.AttitudeWrap_warp.LieShu = 1;
        view.AttitudeWrap_warp.maxIndex = 0;
        view.AttitudeWrap_warp.cullContent = false;
        view.AttitudeWrap_warp.minIndex = -(Mathf.CeilToInt(drumSystemData.juntuanZhanguCfgList.Count) - 1);
        view.AttitudeWrap_warp.enabled = true;
        RegisterOnClickEvent();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        drumSystemData = null;
        rewardBoxUnit = null;
        // Both NotifyItems are created in RegisterOnClickEvent during OnInit, so this cleanup
        // relies on OnInit having run.
        boxRedPoint.Clear();
        drumLevelRedPoint.Clear();
        boxRedPoint = null;
        drumLevelRedPoint = null;
        ItemBase.ClearItemBase(DrumAttitudeItemDic);
    }

    public override void OnOpen()
    {
        // Keeps the attribute list panel drawn one depth above the main view.
        view.AttitudeAddList_pn.depth = view.depth + 1;
        // These two listeners are paired with the removals in OnClose.
        ZEventCenter.AddEventListener("EV_DRUM_JUMTUAN_UPDATEVIEW", UpdateView);
        ZEventCenter.AddEventListener("EV_OPEN_DRUM_LEVEL", DrumLevelCallBack);
        view.UI_shenjiang_feisheng_boom_go.SetActive(false);
        // Draws the panel right away on open; UpdateView never reads its argument, so null is
        // passed.
        UpdateView(null);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_DRUM_JUMTUAN_UPDATEVIEW", UpdateView);
        ZEventCenter.RemoveEventListener("EV_OPEN_DRUM_LEVEL", DrumLevelCallBack);
    }

    private void RegisterOnClickEvent()
    {
        UIEventListener.Get(view.heroDrumBtn_go.gameObject, 225).onClick = OnClickHeroDrum;
        UIEventListener.Get(view.LevelStarBtn_go.gameObject, 225).onClick = OnClickLevelStar;
        UIEventListener.Get(view.SpecialBox_sp.gameObject, 225).onClick = OnClickBox;
        boxRedPoint = new NotifyItem(view.Notify_Box_ny.transform);
        drumLevelRedPoint = new NotifyItem(view.Notify_DrumLevel_ny.transform);
    }

    private void CreateDrumAttitudeItem()
    {
        // Six rows are created and recycled by the wrap component; the same count of 6 is passed
        // to TopByIndex in UpdateView.
        for (int i = 0; i < 6; i++)
        {
            GameObject _item = NGUITools.AddChild(view.AttitudeWrap_warp.gameObject, view.AttitudeItem_go);
            DrumAttitudeItem item = new DrumAttitudeItem();
            _item.SetActive(true);
            item.OnAwake(_item);
            DrumAttitudeItemDic.Add(_item, item);
        }
    }

    private void OnClickHeroDrum(GameObject go)
    {
        ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_wardrum;
        // Indexing [0] requires the unfiltered hero list to hold at least one hero.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_NULL, false, false)[0].id;
        ALDAREX.FaceCenter.OpenHeroInfoFace();
    }

    private void OnClickLevelStar(GameObject go)
    {
        // The same check is called with true here and with false when UpdateView computes red
        // points; the request is sent only when it passes.
        if (drumSystemData.IsAllowLevelStarJunTuan(true))
        {
            MsgDrumSystem.Instance.ReqDrumStarLevel();
        }
    }

    private void OnClickBox(GameObject go)
    {
        // The box is requested only when a reward box unit exists and its count is zero or less.
        // Otherwise, including when the unit is null, a float text is shown. The listener added
        // here is removed in OpenBoxCallBack.
        if (rewardBoxUnit != null && rewardBoxUnit.count <= 0)
        {
            ZEventCenter.AddEventListener("EV_OPEN_DRUM_BOX", OpenBoxCallBack);
            MsgDrumSystem.Instance.ReqDrumBox();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RE, 0, JSUtil.FormatUIString(400191));
        }
    }

    private void UpdateView(ZEvent arg)
    {
        // Levels up to 10 show the first star strip and higher levels show the second; see
        // SetStarView.
        ActiveLeftView(drumSystemData.DrumStarLevel <= 10, drumSystemData.DrumStarLevel);
        view.AttitudeWrap_warp.OnStart();
        view.AttitudeWrap_warp.ResetAllItem(false);
        view.attitudeScrollView.ResetPosition();
        // Scrolls so the current level's row is at the top, with the index clamped at 0. Example:
        // level 0 or 1 tops index 0, and level 5 tops index 4.
        view.AttitudeWrap_warp.TopByIndex(drumSystemData.DrumStarLevel - 1 <= 0 ? 0 : drumSystemData.DrumStarLevel - 1, drumSystemData.juntuanZhanguCfgList.Count, 6, view.AttitudeAddList_pn);
        view.titleName_txt.text = JSUtil.FormatUIString(400192, drumSystemData.DrumStarLevel);
        // The cost object is hidden once the star level equals the config count, meaning the final
        // level is reached.
        view.Consum_go.SetActive(drumSystemData.juntuanZhanguCfgList.Count != drumSystemData.DrumStarLevel);
        // The cost is read from the next level's config. At the final level the lookup falls back
        // to config 1, so the id stays within 1 to count. Example: with 20 configs, level 20 reads
        // config 1.
        view.ConsumNum_txt.text = CfgMgr.Instance.GetJuntuanZhanguCfg((drumSystemData.DrumStarLevel + 1) > drumSystemData.juntuanZhanguCfgList.Count ? 1 : (drumSystemData.DrumStarLevel + 1)).needgold.ToString();
        rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)drumSystemData.GetSpecialBoxID(drumSystemData.DrumStarLevel));
        int Level = CfgMgr.Instance.GetJuntuanZhanguCfg((drumSystemData.DrumStarLevel + 1) > drumSystemData.juntuanZhanguCfgList.Count ? 1 : (drumSystemData.DrumStarLevel + 1)).need_lv;
        // The text first shows whether the player level meets the next config's need_lv; the
        // following statement replaces it with string 2070 at the final level.
        view.LevelStarBtnTxt_txt.text = (ALDAREX.GameDataMgr.playerData.Level) >= Level ? JSUtil.FormatUIString(400184) : JSUtil.FormatUIString(400194, Level);
        view.LevelStarBtnTxt_txt.text = drumSystemData.juntuanZhanguCfgList.Count != drumSystemData.DrumStarLevel ? view.LevelStarBtnTxt_txt.text : JSUtil.FormatUIString(2070);
        // The button is enabled only below the final level and when the player level is at least
        // need_lv.
        SetButtonState(view.LevelStarBtn_go, (drumSystemData.juntuanZhanguCfgList.Count != drumSystemData.DrumStarLevel) && (ALDAREX.GameDataMgr.playerData.Level >= Level));
        if (rewardBoxUnit != null && rewardBoxUnit.count > 0)
        {
            view.SpecialBox_sp.spriteName = "baoxiang2";
        }
        else
        {
            view.SpecialBox_sp.spriteName = "baoxiang1";
        }
        // The global red mark is on when the drum is not active, when a box can be opened, or when
        // a level-up is allowed; the two local marks mirror the last two conditions.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedWarDrumSystem, !drumSystemData.IsActiveDrum || drumSystemData.IsAllowBox() || drumSystemData.IsAllowLevelStarJunTuan(false), 0);
        boxRedPoint.SetShowState(drumSystemData.IsAllowBox());
        drumLevelRedPoint.SetShowState(drumSystemData.IsAllowLevelStarJunTuan(false));
    }

    //判断显示View 的左侧的第一步
    private void ActiveLeftView(bool isbeforTenView, int Level)
    {
        view.ForwardTenStar_go.SetActive(isbeforTenView);
        view.LastTenStar_go.SetActive(!isbeforTenView);
        view.SetStarView(Level, isbeforTenView);
    }

    private void DrumAttitudeItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex is zero or negative because of the minIndex setup, so its absolute value is
        // the config list index. Example: realIndex -3 shows the fourth config. Rows past the end
        // of the list are hidden.
        int value = Mathf.Abs(realIndex);
        DrumAttitudeItem vci = DrumAttitudeItemDic[go];
        if (value >= drumSystemData.juntuanZhanguCfgList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        DrumAttitudeItemDic[go].UpdateView(drumSystemData.juntuanZhanguCfgList[value]);
    }

    private void OpenBoxCallBack(ZEvent arg)
    {
        // Removes the one-shot listener first, so each box request handles a single reply.
        ZEventCenter.RemoveEventListener("EV_OPEN_DRUM_BOX", OpenBoxCallBack);
        // Clears the shared rewards list and fills it with one PropUnit per reply item before the
        // rewards face is opened.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        Response16635.Item[] rewardItems = ((Response16635)arg.arg).itemList;
        for (int i = 0; i < rewardItems.Length; i++)
        {
            PropUnit PropUnit = new PropUnit();
            PropUnit.id = rewardItems[i].itemID;
            PropUnit.num = rewardItems[i].itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(PropUnit);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
        UpdateView(null);
    }

    private void DrumLevelCallBack(ZEvent ev)
    {
        UpdateView(null);
        // Redrawing first lets SetStarView record the new level's star position, and PlayPS then
        // places the effect there.
        view.PlayPS();
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // A disabled button gets red channel 0 (a cyan tint) and a disabled collider, so clicks
        // stop.
        go.GetComponent<UISprite>().color = new Color(isState ? 1f : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
}
