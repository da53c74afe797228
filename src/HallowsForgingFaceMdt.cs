/*
 * Drives the hallows forging panel, which has two modes: forging the hallows and slimming
 * (re-rolling) its soul jades. OnInit wraps the view's slots and starts async prefab loads. OnOpen
 * registers server-event listeners and requests the hallows info; each reply lands in UpdateShow,
 * which redraws the shared header and then the section for the current mode. Forging and slim
 * clicks pass through client-side checks and optional confirm dialogs before a MsgHallows request
 * is sent. While a request is pending, SetButtonState(false) locks the controls and, through
 * isCanBackUp, blocks closing. The result events, a server login or OnClose unlock them again.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// Mediator bound to HallowsForgingFaceView; the base class supplies view, isOpen and the lifecycle
/// calls used below.
/// </summary>
public class HallowsForgingFaceMdt : MediatorBase<HallowsForgingFaceView>
{
    /// <summary>
    /// None is the value only until OnOpen sets HallowsForing; OnClickChangeUI then alternates
    /// between the two real modes.
    /// </summary>
    public enum HallowsForingPanelType
    {
        None = 0,
        HallowsForing,
        HallowsSlim,
    }

    /// <summary>
    /// Returned by CanClosePanle. SetButtonState writes it together with the button lock, so the
    /// panel cannot be closed while a forging or slim request is waiting for its result.
    /// </summary>
    bool isCanBackUp = false;
    private uint delayID;
    /// <summary>
    /// Mirrors the protect stone toggle; UpdateHallowsForingInfoUI reads it to decide how many
    /// stones go into the request.
    /// </summary>
    private bool IsSelectStone = false;
    /// <summary>
    /// Recomputed on every forging refresh and sent with ReqHallowsForging, so the request always
    /// carries the count from the last redraw.
    /// </summary>
    private uint usingStoneNum = 0;
    /// <summary>
    /// World position where SuccessForing places the forging effect. UpdateShow sets it to the
    /// changed soul jade, or to the big soul jade object when none changed.
    /// </summary>
    private Vector3 psPos;
    /// <summary>
    /// Number of soul jade prefabs instantiated, one per entry of view.soulJadePosList, which
    /// therefore needs at least this many slots.
    /// </summary>
    private readonly UInt32 soulJadeNum = 4;
    /// <summary>
    /// Success chance in percent, compared with exactly 100 in HallowsForging. Example:
    /// success_rate 8000, per_stone_rate 500 and 2 stones gives (8000 + 1000) / 100 = 90, so a
    /// confirm dialog is shown.
    /// </summary>
    private float curSuccessRate = 0;
    /// <summary>
    /// Fixed at four slots; OnInit fills one slot per consumEquipGroupList entry, so that list must
    /// not exceed four entries.
    /// </summary>
    private HallowsConsumItem[] consumEquipGroupItem = new HallowsConsumItem[4];
    /// <summary>
    /// Set only once the soul jade prefab callback has built its items; UpdateShow does nothing
    /// before that, because it indexes soulJadeItemList.
    /// </summary>
    private bool IsLoading = false;
    /// <summary>
    /// True when the level equals HallowsFullLevel and the large soul jade level is 5; recomputed
    /// in UpdateShow.
    /// </summary>
    private bool IsFullLevel = false;
    /// <summary>
    /// Mirrors the skip animation toggle; SuccessForing reads it to decide whether to show the
    /// success face and the delayed unlock.
    /// </summary>
    private bool IsHideAnimation = false;
    private bool IsClickSlimBtn = false;
    /// <summary>
    /// Mirrors the enhanced scroll toggle. It reaches the request as 1 only when the current
    /// level's scroll_bool is 1.
    /// </summary>
    private bool IsUseScroll = false;
    /// <summary>
    /// Maps each instantiated soul jade object to its wrapper, so OnClickSoulJade can resolve the
    /// pressed object.
    /// </summary>
    private Dictionary<GameObject, SoulJadeItem> soulJadeItemDic = new Dictionary<GameObject, SoulJadeItem>();
    private HallowsUnit currentHallowsUnit;
    private List<SoulJadeItem> soulJadeItemList = new List<SoulJadeItem>();
    private List<SoulJadeSlimItem> soulJadeSlimItemList = new List<SoulJadeSlimItem>();
    private List<HallowsConsumItem> hallowsSlimConsumItemList = new List<HallowsConsumItem>();
    private HallowsData hallowsData;
    /// <summary>
    /// The big icon effect currently attached under Hallowsp_go. CreateBigHallowsIcon compares its
    /// name to decide whether to reload it, and OnClose destroys it.
    /// </summary>
    private GameObject HallowsEffect;
    private InstanceIconItem hallowsIcon;
    private HallowsConsumItem stoneItem;
    private HallowsConsumItem enhancedScrollItem;
    /// <summary>
    /// Red point on the forging button; created in RegisterOnClickEvent and driven by
    /// UpdateRedPoint.
    /// </summary>
    private NotifyItem Notify_foringHallows_ny;

    HallowsForingPanelType currentHallowsPanelType = HallowsForingPanelType.None;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HallowsForgingFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    /// <summary>
    /// Closing is allowed only while no forging or slim request is pending; see isCanBackUp.
    /// </summary>
    public override bool CanClosePanle
    {
        get { return isCanBackUp; }
    }

    /// <summary>
    /// Builds the consumption slot wrappers synchronously. The soul jade lists are filled later, by
    /// the async load callbacks.
    /// </summary>
    public override void OnInit()
    {
        hallowsData = ALDAREX.GameDataMgr.hallowsData;
        hallowsIcon = new InstanceIconItem(view.hallowIcon_go, IconType.Icon_hallows);
        // The callback given to SetIconType makes the icon's object visible.
        hallowsIcon.SetIconType(() => 
        {
            hallowsIcon.mTransform.gameObject.SetActive(true);
        });
        stoneItem = new HallowsConsumItem();
        stoneItem.OnAwake(view.protectStone_go);
        enhancedScrollItem = new HallowsConsumItem();
        enhancedScrollItem.OnAwake(view.enhancedScroll_go);
        // Pairs each view slot with its array entry; more than four view slots would run past the
        // array.
        for (int i = 0; i < view.consumEquipGroupList.Count; i++)
        {
            consumEquipGroupItem[i] = new HallowsConsumItem();
            consumEquipGroupItem[i].OnAwake(view.consumEquipGroupList[i]);
        }
        for(int i = 0; i < view.consumSlimGroupList.Count; i++)
        {
            HallowsConsumItem item = new HallowsConsumItem();
            item.OnAwake(view.consumSlimGroupList[i]);
            hallowsSlimConsumItemList.Add(item);
        }
        CreateSoulJade();
        CraeteSoulJadeSlimItem();
        RegisterOnClickEvent();
    }

    /// <summary>
    /// Resets the toggles and releases every wrapper built in OnInit and in the load callbacks. The
    /// notify item is nulled so that the next OnInit builds a new one.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        IsSelectStone = false;
        IsClickSlimBtn = false;
        view.protectStoneSelect_tog.value = false;
        view.enhancedScrollSelect_tog.value = false;
        currentHallowsUnit = null;
        hallowsData = null;
        HallowsEffect = null;
        ItemBase.ClearItemBase(soulJadeItemDic);
        // The array's references are copied into a list so the same ClearItemBase call used for
        // the other collections can release them.
        ItemBase.ClearItemBase(new List<HallowsConsumItem>(consumEquipGroupItem));
        ItemBase.ClearItemBase(hallowsSlimConsumItemList);
        ItemBase.ClearItemBase(soulJadeItemList);
        ItemBase.ClearItemBase(soulJadeSlimItemList);
        hallowsIcon.Clear();
        stoneItem.OnDestroy();
        enhancedScrollItem.OnDestroy();
        Notify_foringHallows_ny.Clear();
        Notify_foringHallows_ny = null;
    }

    /// <summary>
    /// Toggle values survive between opens because only OnDestroy resets them, so IsSelectStone and
    /// IsHideAnimation are re-read here. Listeners are added before ReqHallowsInfo so the reply,
    /// which arrives as EV_UPDATEHALLOWSINFOSHOW, reaches UpdateShow.
    /// </summary>
    public override void OnOpen()
    {
        isCanBackUp = true;
        IsSelectStone = view.protectStoneSelect_tog.value;
        IsHideAnimation = view.SkipAnimation_tog.value;
        currentHallowsPanelType = HallowsForingPanelType.HallowsForing;
        currentHallowsUnit = hallowsData.GetHallowsUnit(hallowsData.currentHallowsID);
        ZEventCenter.AddEventListener("EV_UPDATEHALLOWSFORINGSHOW", SuccessForing);
        ZEventCenter.AddEventListener("EV_UPDATEHALLOWSINFOSHOW", UpdateShow);
        ZEventCenter.AddEventListener("EV_CLOSE_HALLOWS", ClosePanel);
        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.AddEventListener("EV_SLIM_HALLOWS", SlimHallowsSuccess);
        MsgHallows.Instance.ReqHallowsInfo(currentHallowsUnit.hallowsID);
    }

    /// <summary>
    /// Removes the same five listeners that OnOpen added, and stops only the delayed call whose id
    /// is stored last. Buttons are unlocked so the next open starts usable. The shared slim
    /// selection is emptied so it does not carry over to the next open.
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_UPDATEHALLOWSFORINGSHOW", SuccessForing);
        ZEventCenter.RemoveEventListener("EV_UPDATEHALLOWSINFOSHOW", UpdateShow);
        ZEventCenter.RemoveEventListener("EV_CLOSE_HALLOWS", ClosePanel);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.RemoveEventListener("EV_SLIM_HALLOWS", SlimHallowsSuccess);
        currentHallowsUnit = null;
        view.UI_juese_shengqiduanzao_duanzao_go.SetActive(false);
        BehaviourUtil.StopCoroutine(delayID);
        SetButtonState(true);
        SetFixedAndCancelButtonState(true);
        if (HallowsEffect != null)
        {
            UnityEngine.Object.Destroy(HallowsEffect);
            HallowsEffect = null;
        }
        ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Clear();
    }

    /// <summary>
    /// Hallowsp_go and the soul jades use onPress, which passes true on press and false on release;
    /// this shows the info tip only while the finger or button is held.
    /// </summary>
    private void RegisterOnClickEvent()
    {
        UIEventListener.Get(view.replace_btn.gameObject).onClick = OnClickReplace;
        UIEventListener.Get(view.unload_btn.gameObject).onClick = OnClickUnLoad;
        UIEventListener.Get(view.source_btn.gameObject).onClick = OnClickSource;
        UIEventListener.Get(view.forging_go.gameObject).onClick = OnClickForging;
        UIEventListener.Get(view.Hallowsp_go).onPress = OnClickHallowsSp;
        UIEventListener.Get(view.Button_Change_go).onClick = OnClickChangeUI;
        UIEventListener.Get(view.SlimBtn_go).onClick = OnClickSlimBtn;
        UIEventListener.Get(view.Button_help_btn.gameObject).onClick = (GameObject value) =>
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(400088), JSUtil.FormatUIString(400089));
        };
        UIEventListener.Get(view.protectStoneSelect_tog.gameObject).onClick = OnClickProtectStoneSelect;
        UIEventListener.Get(view.enhancedScrollSelect_tog.gameObject).onClick = OnClickEnhancedScrollSelect;
        // The toggle has already changed its value when onClick fires, so its new value is stored
        // directly.
        UIEventListener.Get(view.SkipAnimation_tog.gameObject).onClick = (GameObject value) =>
        {
            IsHideAnimation = view.SkipAnimation_tog.value;
        };
        Notify_foringHallows_ny = new NotifyItem(view.Notify_forgingHallows_ny.transform);
    }

    /// <summary>
    /// 生成魂玉
    /// </summary>
    private void CreateSoulJade()
    {
        // The callback clears the dictionary before rebuilding it. It parents each instance under
        // its slot with an identity transform so the prefab sits at the slot origin. IsLoading is
        // set last, after all four wrappers exist.
        AssetMgr.LoadAssetAsync("UI/HallowsForgingUI/SoulJadeItem.prefab", (ABLoadOperation.AssetOperation ao) => {
            ItemBase.ClearItemBase(soulJadeItemDic);
            GameObject asset = (GameObject)ao.GetAsset();
            for (int i = 0; i < soulJadeNum; i++)
            {
                GameObject item = GameObject_Instantiate.Instantiate(asset);
                item.transform.parent = view.soulJadePosList[i];
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                item.transform.localRotation = Quaternion.identity;
                SoulJadeItem soulJadeItem = new SoulJadeItem();
                soulJadeItem.OnAwake(item);
                soulJadeItemDic.Add(item, soulJadeItem);
                soulJadeItemList.Add(soulJadeItem);
                UIEventListener.Get(item).onPress = OnClickSoulJade;
            }
            IsLoading = true;
        });
    }

    /// <summary>
    /// Builds four slim rows under one container; UpdateHallowsSlimInfoUI pairs row i with soul
    /// jade unit i.
    /// </summary>
    private void CraeteSoulJadeSlimItem()
    {
        AssetMgr.LoadAssetAsync("UI/HallowsForgingUI/SoulJadeSlimItem.prefab", (ABLoadOperation.AssetOperation ao) => {
            ItemBase.ClearItemBase(soulJadeSlimItemList);
            GameObject asset = (GameObject)ao.GetAsset();
            for (int i = 0; i < 4; i++)
            {
                GameObject item = GameObject_Instantiate.Instantiate(asset);
                item.transform.parent = view.SoulJadeSlimList_go.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                item.transform.localRotation = Quaternion.identity;
                SoulJadeSlimItem soulJadeSlimItem = new SoulJadeSlimItem();
                soulJadeSlimItem.OnAwake(item);
                soulJadeSlimItemList.Add(soulJadeSlimItem);
            }
        });
    }

    #region 界面按钮Click事件
    /// <summary>
    /// 点击锻造
    /// </summary>
    /// <param name="go"></param>
    private void OnClickForging(GameObject go)
    {
        // Already at full level with a large soul jade level of 5: nothing left to forge.
        if (IsFullLevel) 
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400097) });
            return; 
        }
        //需求：升至玩家当前等级+10级后需达到觉醒阶段
        if (currentHallowsUnit.hallowsRewardUnit.Level == hallowsData.HallowsFullLevel(currentHallowsUnit.hallowsID))
        {
            if (currentHallowsUnit.hallowsRewardUnit.Level >= ALDAREX.GameDataMgr.playerData.Level + 10)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400091) });
                return;
            }
            //大魂玉满级后 满魂玉强化后 加入前需判定是否拥有强化卷轴
            else if (currentHallowsUnit.hallowsRewardUnit.Level == CfgMgr.Instance.GetSQ14MaxLvCfg((int)currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel + 1).max_lv)
            {
                int prop = 0;
                // The scroll is accepted only if this level allows scrolls, the large soul jade is
                // below level 5 and the data layer reports the scroll as usable; otherwise notice
                // 400121 is shown instead.
                if (CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1 && currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel < 5
               && hallowsData.IsAllowUseEnhancedScroll(currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel, out prop))
                {
                    if (!IsUseScroll)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400122) });
                        return;
                    }
                    HallowsForging();
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400121) });
                    return;
                }
            }
            else
            {
                HallowsForging();
            }
        }
        else
        {
            HallowsForging();
        }
    }

    /// <summary>
    /// 封装发包接口
    /// </summary>
    private void HallowsForging()
    {
        // Blocks forging while the equipped hero is in a peak trial battle, then checks whether
        // forging is allowed. After that, one of three paths is taken: confirm a success rate
        // below 100, offer the scroll, or send the request directly.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)currentHallowsUnit.hallowsRewardUnit.equipToHeroID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400124) });
            return;
        }

        if (!hallowsData.IsAllowForing(currentHallowsUnit))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(5443) });
            return;
        }
        // Any success rate other than 100 asks for confirmation; OnSureForging sends the request
        // only when the player confirms.
        if (curSuccessRate != 100)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400103), DialogType.None, new Action[] { OnSureForging },
                new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false, 0, 0, false);
        }
        else 
        {
            int prop = 0;
            //大魂玉强化
            if (CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1 && currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel < 5
                && hallowsData.IsAllowUseEnhancedScroll(currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel, out prop)
                && !IsUseScroll && hallowsData.IsActiveScrollTip)
            {
                // The scroll tip applies when the level allows a scroll but none is selected and
                // the tip is still active. Both dialog buttons send a request, with and without
                // the scroll. TipActiveCallBack receives the dialog's check state, and a true
                // value turns the tip off for later forgings.
                DialogFaceMdt.LoginCheckStateMethod = TipActiveCallBack;
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400120), DialogType.None, new Action[] { SureUseScroll, CancelUseScroll },
                new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false, 0, 0, true);
            }
            else
            {
                // Locks the controls until SuccessForing or OnLoginServer unlocks them.
                SetButtonState(false);
                // The scroll flag is 1 only when both the level's scroll_bool is 1 and IsUseScroll
                // is set. For example, with scroll_bool 0 the flag is 0 even if the toggle is on.
                bool isUseScroll = CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1;
                MsgHallows.Instance.ReqHallowsForging(currentHallowsUnit.hallowsID, usingStoneNum, (uint)(isUseScroll ? (IsUseScroll ? 1 : 0) : 0));
            }
        }
    }
    //成功率不足弹框点击确认
    private void OnSureForging()
    {
        SetButtonState(false);
        bool isUseScroll = CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1;
        MsgHallows.Instance.ReqHallowsForging(currentHallowsUnit.hallowsID, usingStoneNum, (uint)(isUseScroll ? (IsUseScroll ? 1 : 0) : 0));
    }
    //满魂玉弹框点击确认
    private void SureUseScroll()
    {
        // The toggle is set on first, so IsUseScroll is true and the request goes out with the
        // scroll flag 1.
        view.enhancedScrollSelect_tog.value = true;
        IsUseScroll = view.enhancedScrollSelect_tog.value;
        SetButtonState(false);
        bool isUseScroll = CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1;
        MsgHallows.Instance.ReqHallowsForging(currentHallowsUnit.hallowsID, usingStoneNum, (uint)(isUseScroll ? (IsUseScroll ? 1 : 0) : 0));
    }
    //满魂玉弹框点击取消
    private void CancelUseScroll()
    {
        // The toggle is forced off, so the same request goes out with the scroll flag 0.
        view.enhancedScrollSelect_tog.value = false;
        IsUseScroll = view.enhancedScrollSelect_tog.value;
        SetButtonState(false);
        bool isUseScroll = CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).scroll_bool == 1;
        MsgHallows.Instance.ReqHallowsForging(currentHallowsUnit.hallowsID, usingStoneNum, (uint)(isUseScroll ? (IsUseScroll ? 1 : 0) : 0));
    }
    /// <summary>
    /// 点击获取
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSource(GameObject go)
    {

    }

    /// <summary>
    /// 点击卸载
    /// </summary>
    /// <param name="go"></param>
    private void OnClickUnLoad(GameObject go)
    {
        // Same peak trial guard as forging. The selected hero's attributes are cached before the
        // unequip request is sent.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)currentHallowsUnit.hallowsRewardUnit.equipToHeroID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400174) });
            return;
        }
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        heroUnit.CacheBeforHeroAtt();
        MsgHallows.Instance.ReqUnPutHallows(currentHallowsUnit.hallowsID, heroUnit.id);
    }
    /// <summary>
    /// 点击更换
    /// </summary>
    /// <param name="go"></param>
    private void OnClickReplace(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)currentHallowsUnit.hallowsRewardUnit.equipToHeroID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400174) });
            return;
        }
        // The selection face reads currentSelectHallowsType and FaceType to list only hallows of
        // the same equip type.
        ALDAREX.GameDataMgr.hallowsData.currentSelectHallowsType = currentHallowsUnit.hallowsRewardUnit.EquipType;
        EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.hallows;
        ALDAREX.FaceCenter.OpenEquipSeleteFace();
    }

    /// <summary>
    /// 魂魄点击事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state"></param>
    private void OnClickHallowsSp(GameObject go, bool state)
    {
        // Press opens the info tip at the big soul jade and flags it as the large jade; release
        // clears the flag and closes the tip.
        if (state)
        {
            hallowsData.IsClickLargeSoulJade = true;
            hallowsData.curTipPos = go.transform.position;
            ALDAREX.FaceCenter.OpenSoulJadeInfoFace();
        }
        else
        {
            hallowsData.IsClickLargeSoulJade = false;
            ALDAREX.FaceCenter.CloseSoulJadeInfoFace();
        }
    }

    /// <summary>
    /// 魂玉点击事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state"></param>
    private void OnClickSoulJade(GameObject go, bool state)
    {
        if (state)
        {
            // The wrapper from soulJadeItemDic supplies the unit the tip shows.
            // IsClickLargeSoulJade is not touched here.
            hallowsData.currentSoulJade = soulJadeItemDic[go].SoulJadeUnit;
            hallowsData.curTipPos = go.transform.position;
            ALDAREX.FaceCenter.OpenSoulJadeInfoFace();
        }
        else
        {
            ALDAREX.FaceCenter.CloseSoulJadeInfoFace();
        }
    }

    /// <summary>
    /// 点击护魂石选择按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickProtectStoneSelect(GameObject go)
    {
        // Counts owned protect stones, treating a missing prop entry as 0.
        int haveStone = (int)((ALDAREX.GameDataMgr.propData.GetPropUnit(3281000) == null ? 0 : ALDAREX.GameDataMgr.propData.GetPropUnit(3281000).num));
        if (haveStone < hallowsData.needStoneNum)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400102), DialogType.Middle_Sure, null, new string[] { JSUtil.FormatUIString(23) }, false, true, 0, 0, false);
        }
        // The toggle value is kept even when the notice fires. The refresh then uses at most the
        // owned count: with 3 needed and 1 owned, 1 stone is used.
        IsSelectStone = view.protectStoneSelect_tog.value;
        UpdateShow(null);
    }

    private void OnClickEnhancedScrollSelect(GameObject go)
    {
        int prop = 0;
        // The click has already flipped the toggle, so flipping it again restores the previous
        // state; IsUseScroll is left unchanged.
        if (!hallowsData.IsAllowUseEnhancedScroll(currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel, out prop)) 
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400119) });
            view.enhancedScrollSelect_tog.value = !view.enhancedScrollSelect_tog.value;
            return;
        }
        IsUseScroll = view.enhancedScrollSelect_tog.value;
    }

    /// <summary>
    /// 切换界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickChangeUI(GameObject go)
    {
        // Switching modes requires the level to reach the value from config 1514. UpdateShow then
        // redraws the newly selected mode.
        if(currentHallowsUnit.hallowsRewardUnit.Level< CfgMgr.Instance.GetAllConfigCfg(1514).int_value)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400113) });
            return;
        }
        if (currentHallowsPanelType == HallowsForingPanelType.HallowsForing)
        {
            currentHallowsPanelType = HallowsForingPanelType.HallowsSlim;
        }
        else
        {
            currentHallowsPanelType = HallowsForingPanelType.HallowsForing;
        }
        UpdateShow(null);
    }
    /// <summary>
    /// 魂玉继承点击事件
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSlimBtn(GameObject go)
    {
        // The slim request is refused when slimming is not allowed, or when more than three soul
        // jades are selected.
        if (!hallowsData.IsAllowsSlim(currentHallowsUnit.hallowsID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400115) });
            return;
        }
        if (hallowsData.soulJadeSlimList.Count > 3)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftNotice, 0, new object[] { JSUtil.FormatUIString(400117) });
            return;
        }
        // Copies the shared selection into an object array for the request.
        object[] data = new object[hallowsData.soulJadeSlimList.Count];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = hallowsData.soulJadeSlimList[i];
        }
        // Stores each soul jade's initValue and type in shared data before the request goes out.
        hallowsData.soulJadeSlimOldCacheValue.Clear();
        for (int i = 0; i < currentHallowsUnit.soulJadeUnitList.Count; i++)
        {
            hallowsData.soulJadeSlimOldCacheValue.Add(new HallowsData.PolishAttList
            {
                initValue = currentHallowsUnit.soulJadeUnitList[i].initValue,
                type = currentHallowsUnit.soulJadeUnitList[i].type
            });
        }
        // If a high soul jade is among the selection, the player confirms first. OnSureSlim
        // rebuilds the array from the selection as it is at confirm time.
        if (hallowsData.IsHaveHighSoulJadeInSlim(currentHallowsUnit.hallowsID))
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400123), DialogType.None, new Action[] { OnSureSlim },
            new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false, 0, 0, false);
        }
        else
        {
            SetSlimBtnActive(false);
            MsgHallows.Instance.ReqPreSlimHallows(currentHallowsUnit.hallowsID, data);
        }
    }
    /// <summary>
    /// Sends the same slim request as the direct path in OnClickSlimBtn; the buttons stay locked
    /// until SlimHallowsSuccess or login.
    /// </summary>
    private void OnSureSlim()
    {
        object[] data = new object[hallowsData.soulJadeSlimList.Count];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = hallowsData.soulJadeSlimList[i];
        }
        SetSlimBtnActive(false);
        MsgHallows.Instance.ReqPreSlimHallows(currentHallowsUnit.hallowsID, data);
    }
    #endregion
    #region 界面更新

    /// <summary>
    /// 界面打开更新
    /// </summary>
    /// <param name="ev"></param>
    private void UpdateShow(ZEvent ev)
    {
        // Does nothing until the soul jade prefab has loaded. After that it is called by the info
        // and forging events, by toggles and by mode switches.
        if (!IsLoading)
            return;
        CreateBigHallowsIcon();
        // Example: with full level 60, level 60 and large soul jade level 5 give true; large soul
        // jade level 4 gives false.
        IsFullLevel = currentHallowsUnit.hallowsRewardUnit.Level == hallowsData.HallowsFullLevel(currentHallowsUnit.hallowsID) &&
            currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel == 5;
        view.TitleName_txt.text = currentHallowsPanelType == HallowsForingPanelType.HallowsForing ? 
            JSUtil.FormatUIString(400070) : JSUtil.FormatUIString(400110);
        view.hallowsNameAndLevel_txt.text = JSUtil.FormatUIString(400090,
                currentHallowsUnit.hallowsRewardUnit.hallowsName,
                currentHallowsUnit.hallowsRewardUnit.Level);
        view.HallowsIntroduction_txt.text = currentHallowsUnit.hallowsRewardUnit.des2;
        hallowsIcon.SetIconType(() =>
        {
            hallowsIcon.HallowsIcon.Initialize(currentHallowsUnit.hallowsRewardUnit);
            hallowsIcon.HallowsIcon.SetLevel(0);
        });

        //魂玉刷新
        bool isChange = false;
        // Wrapper i shows unit i, so the unit needs at least as many soul jade units as there are
        // wrappers. If several jades are flagged as changed, the last one sets psPos.
        for (int i = 0; i < soulJadeItemList.Count; i++)
        {
            soulJadeItemList[i].Init(currentHallowsUnit.soulJadeUnitList[i]);
            if (currentHallowsUnit.soulJadeUnitList[i].isChange)
            {
                isChange = true;
                psPos = soulJadeItemList[i].mTransform.position;
            }
        }
        if (!isChange)
        {
            psPos = view.Hallowsp_go.transform.position;
        }
        hallowsData.currentLargeSoulJade = currentHallowsUnit.largeSoulJadeUnit;
        //名称刷新
        view.hallowsName_txt.text = currentHallowsUnit.hallowsRewardUnit.hallowsName;
        //是否显示按钮
        view.unload_btn.gameObject.SetActive(hallowsData.IsAllowsActiveUnLoadAndChange);
        view.replace_btn.gameObject.SetActive(hallowsData.IsAllowsActiveUnLoadAndChange);

        // After the mode-specific section is redrawn, the red point and the visible container are
        // updated for the current mode.
        if (currentHallowsPanelType != HallowsForingPanelType.HallowsForing)
        {
            UpdateHallowsSlimInfoUI();
        }
        else
        {
            UpdateHallowsForingInfoUI();
        }
        UpdateRedPoint();
        ChangeUI();
    }
    /// <summary>
    /// 魂器锻造界面更新
    /// </summary>
    private void UpdateHallowsForingInfoUI()
    {
        //魂玉锻造信息
        string[] info = hallowsData.GetEquipAttritudeValue(currentHallowsUnit).Split('|');
        view.equipAttributeValueOne_txt.text = info[0];
        view.equipAttributeValueTwo_txt.text = info[1];
        //消耗刷新
        List<HallowsData.HallowsConsumUnit> consumList = hallowsData.GetHallowsConsumList(currentHallowsUnit.hallowsRewardUnit.Level, IsFullLevel);
        view.consumGoldValue_txt.text = hallowsData.consumGoldNum.ToString();
        // The gold cost turns red when it exceeds the player's Copper.
        view.consumGoldValue_txt.color = hallowsData.consumGoldNum > ALDAREX.GameDataMgr.playerData.Copper ? Color.red : Color.white;
        int haveStone = (int)((ALDAREX.GameDataMgr.propData.GetPropUnit(3281000) == null ? 0 : ALDAREX.GameDataMgr.propData.GetPropUnit(3281000).num));
        int useStoneNum = IsSelectStone ? Mathf.Min(hallowsData.needStoneNum, haveStone) : 0;
        usingStoneNum = (uint)useStoneNum;

        // Rates are stored in hundredths of a percent; full level forces 10000, which hides the
        // rate text. Example: success_rate 7000, per_stone_rate 1000 and 2 stones shows 70 and 90,
        // and curSuccessRate becomes 90.
        int successRare = IsFullLevel ? 10000 : CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level).success_rate;
        view.successRate_txt.gameObject.SetActive(successRare != 10000);
        view.successRate_txt.text = JSUtil.FormatUIString(400079, successRare / 100, (successRare + hallowsData.per_stone_rate * useStoneNum) / 100);
        curSuccessRate = (successRare + hallowsData.per_stone_rate * useStoneNum) / 100;

        JSCSQ8HammeringCfg cfg = CfgMgr.Instance.GetSQ8HammeringCfg((int)currentHallowsUnit.hallowsRewardUnit.Level);

        //护魂石显示满足时则不显示
        view.protectStone_go.SetActive(cfg.scroll_bool != 1);
        view.protectStoneSelect_tog.gameObject.SetActive(cfg.scroll_bool != 1);
        //强化卷轴显示满足时前提显示
        view.enhancedScroll_go.SetActive(cfg.scroll_bool == 1);
        view.enhancedScrollSelect_tog.gameObject.SetActive(cfg.scroll_bool == 1);
        //消耗道具刷新
        if (cfg.scroll_bool != 1)
        {
            stoneItem.Init(3281000, (uint)hallowsData.needStoneNum, CfgMgr.Instance.GetItemCfg(3281000).name, successRare != 10000, true);
            // Overrides the line above: the stone toggle is also hidden when the rate is already
            // 10000.
            view.protectStoneSelect_tog.gameObject.SetActive(successRare != 10000);
        }
        else
        {
            int prop = 0;
            bool canUse = hallowsData.IsAllowUseEnhancedScroll(currentHallowsUnit.hallowsRewardUnit.largeSoulJadeLevel, out prop);
            // A prop of 0 means no scroll item applies, so the slot is emptied and the toggle is
            // hidden and cleared.
            if (prop == 0)
            {
                enhancedScrollItem.Init(0, 1, "", false);
                view.enhancedScrollSelect_tog.gameObject.SetActive(false);
                view.enhancedScrollSelect_tog.value = false;
                IsUseScroll = view.enhancedScrollSelect_tog.value;
            }
            else
            {
                // A scroll exists but cannot be used now: the slot still shows it, but the
                // selection is cleared.
                if (!canUse)
                {
                    view.enhancedScrollSelect_tog.value = false;
                    IsUseScroll = view.enhancedScrollSelect_tog.value;
                }
                enhancedScrollItem.Init((uint)prop, 1, CfgMgr.Instance.GetItemCfg(prop).name, true, false, true);
                view.enhancedScrollSelect_tog.gameObject.SetActive(true);
            }
        }
        // Only slots with an entry in consumList are initialised; any other slot keeps what it
        // last showed.
        for (int i = 0; i < consumEquipGroupItem.Length; i++)
        {
            if (i <= consumList.Count - 1)
            {
                // Entries needing zero items are initialised with the last flag false.
                if (consumList[i].num == 0)
                    consumEquipGroupItem[i].Init((uint)consumList[i].id, (uint)consumList[i].num, CfgMgr.Instance.GetItemCfg(consumList[i].id).name, false);
                else
                    consumEquipGroupItem[i].Init((uint)consumList[i].id, (uint)consumList[i].num, CfgMgr.Instance.GetItemCfg(consumList[i].id).name, true);
            }
        }
        view.Grid_grd.repositionNow = true;
        // At full level, the cost groups are hidden and the full level tip is shown instead.
        ShowFullLevelUI(!IsFullLevel);
    }
    /// <summary>
    /// 魂器继承界面更新
    /// </summary>
    private void UpdateHallowsSlimInfoUI()
    {
        // Row i shows soul jade unit i; the third argument is true for even rows.
        for (int i = 0; i < soulJadeSlimItemList.Count; i++)
        {
            soulJadeSlimItemList[i].Init(currentHallowsUnit.soulJadeUnitList[i],
                currentHallowsUnit.hallowsRewardUnit.EquipType, i % 2 == 0, IsClickSlimBtn);
        }
        List<HallowsData.HallowsConsumUnit> soulJadeSlimList = hallowsData.GetHallowsSlimComsumList(IsFullLevel);
        // Unlike the forging slots, extra slim slots are explicitly emptied.
        for (int i = 0; i < hallowsSlimConsumItemList.Count; i++)
        {
            if (i <= soulJadeSlimList.Count - 1)
            {
                hallowsSlimConsumItemList[i].SlimInit((uint)soulJadeSlimList[i].id, (uint)soulJadeSlimList[i].num, CfgMgr.Instance.GetItemCfg(soulJadeSlimList[i].id).name, true);
            }
            else
            {
                hallowsSlimConsumItemList[i].SlimInit(0, 0, "", false);
            }
        }
        view.consumYuanBaoValue_txt.text = hallowsData.NeedYuanBaoNum().ToString();
        view.consumSlimGroupGrid.repositionNow = true;
    }
    /// <summary>
    /// An argument of 1018 only unlocks the buttons. Otherwise the panel is redrawn first, so psPos
    /// points at the changed jade before the effect is moved there.
    /// </summary>
    private void SuccessForing(ZEvent ev)
    {
        if ((int)ev.arg == 1018)
        {
            SetButtonState(true);
            return;
        }
        UpdateShow(null);
        // Deactivating and then reactivating the effect object makes it start again at the new
        // position.
        view.UI_juese_shengqiduanzao_duanzao_go.SetActive(false);
        view.UI_juese_shengqiduanzao_duanzao_go.transform.position = psPos + new Vector3(0.337f, 0, 0);
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftFixed, 0, new object[]{ 0, 0, 1, 
            hallowsData.NewHallowsLevelInfo.isLargeSoulJade ? 
            JSUtil.FormatUIString(400104) : (hallowsData.NewHallowsLevelInfo.soulJadeName + JSUtil.FormatUIString(400105)), "" });
        view.UI_juese_shengqiduanzao_duanzao_go.SetActive(true);
        // Unless animations are skipped, the success face opens after 0.5 s and the buttons unlock
        // 1 s later. delayID is reused, so OnClose stops whichever of the two calls is pending.
        if (!IsHideAnimation)
        {
            delayID = BehaviourUtil.DelayCall(0.5f, () => {
                ALDAREX.FaceCenter.OpenForgingHallowsSuccessFace();
                delayID = BehaviourUtil.DelayCall(1f, () => {
                    SetButtonState(true);
                });
            });
        }
        else 
        {
            SetButtonState(true);
        }
    }
    private void ClosePanel(ZEvent ev)
    {
        // Allows closing first, since CanClosePanle would otherwise refuse while a request is
        // pending.
        isCanBackUp = true;
        ALDAREX.FaceCenter.CloseHallowsForgingFace();
    }
    /// <summary>
    /// An argument of 1018 only unlocks the buttons. Otherwise, an open or opening success panel is
    /// told to refresh, or a new one is opened, and the buttons unlock after 0.5 s.
    /// </summary>
    private void SlimHallowsSuccess(ZEvent ev)
    {
        if ((uint)ev.arg == 1018)
        {
            SetSlimBtnActive(true);
            return;
        }

        if (ALDAREX.FaceCenter.hallowsSlimSuccesFaceMdt != null &&
            (ALDAREX.FaceCenter.hallowsSlimSuccesFaceMdt.isOpen || ALDAREX.FaceCenter.hallowsSlimSuccesFaceMdt.isOpening))
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_SLIM_SUCCESSPANEL_UPDATE"));
        }
        else
            ALDAREX.FaceCenter.OpenHallowsSlimSuccessFace();
        delayID = BehaviourUtil.DelayCall(0.5f, () =>
        {
            SetSlimBtnActive(true);
        });
        int soulJadeFixedValue = 0;
        // When IsAllowsFixed is false, the selection is cleared before the redraw.
        if (!hallowsData.IsAllowsFixed(currentHallowsUnit.hallowsID, out soulJadeFixedValue))
        {
            ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Clear();
        }
        UpdateShow(null);
    }
    /// <summary>
    /// 打造按钮变色
    /// </summary>
    private void changeBtnColor()
    {
        if (IsFullLevel)
            view.forgingSprite.color = Color.black;
        else
            view.forgingSprite.color = Color.white;
    }

    /// <summary>
    /// Locks or unlocks the nine main controls and keeps isCanBackUp in step with them. The slim
    /// confirm and cancel buttons are handled separately.
    /// </summary>
    private void SetButtonState(bool isState)
    {
        isCanBackUp = isState;
        SetButtonState(view.replace_btn.gameObject, isState);
        SetButtonState(view.unload_btn.gameObject, isState);
        SetButtonState(view.source_btn.gameObject, isState);
        SetButtonState(view.forging_go.gameObject, isState);
        SetButtonState(view.Button_help_btn.gameObject, isState);
        SetButtonState(view.protectStoneSelect_tog.gameObject, isState);
        SetButtonState(view.enhancedScrollSelect_tog.gameObject, isState);
        SetButtonState(view.Button_Change_go, isState);
        SetButtonState(view.SlimBtn_go, isState);
    }
    private void SetFixedAndCancelButtonState(bool isState)
    {
        SetButtonState(view.SlimSureBtn_go, isState);
        SetButtonState(view.SlimCancelBtn_go, isState);
    }
    /// <summary>
    /// Each object must carry a UISprite and a BoxCollider. A locked control is tinted cyan, with
    /// red set to 0, and its collider is disabled so it receives no clicks.
    /// </summary>
    private void SetButtonState(GameObject go, bool isState)
    {
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
    private void UpdateRedPoint()
    {
        Notify_foringHallows_ny.SetShowState(hallowsData.IsAllowForing(currentHallowsUnit));
    }
    /// <summary>
    /// Loads the effect only when no effect exists or the name differs. Unity appends "(Clone)" to
    /// instantiated names, which is why that suffix is added before comparing.
    /// </summary>
    private void CreateBigHallowsIcon()
    {
        if (!string.IsNullOrEmpty(currentHallowsUnit.hallowsRewardUnit.bigIconName))
        {
            if (HallowsEffect == null || currentHallowsUnit.hallowsRewardUnit.bigIconName + "(Clone)" != HallowsEffect.name)
            {
                AssetMgr.LoadAssetAsync(EString.EFormat("Effect/{0}.prefab", currentHallowsUnit.hallowsRewardUnit.bigIconName), (ABLoadOperation.AssetOperation ao) =>
                {
                    // A load that finishes after the panel has closed attaches nothing. Otherwise
                    // the old effect is replaced and the UIEffect on the parent is reinitialised.
                    if (isOpen)
                    {
                        if (HallowsEffect != null)
                        {
                            UnityEngine.Object.Destroy(HallowsEffect);
                        }
                        GameObject asset = (GameObject)ao.GetAsset();
                        HallowsEffect = NGUITools.AddChild(view.Hallowsp_go, asset);
                        view.Hallowsp_go.GetComponent<UIEffect>().Init();
                    }
                });
            }
        }
    }
    private void ShowFullLevelUI(bool isShow)
    {
        view.txtGroup_go.SetActive(isShow);
        view.ConsumEquipGroup_go.SetActive(isShow);
        view.protectStoneGroup_go.SetActive(isShow);
        view.enhancedScrollGroup_go.SetActive(isShow);
        view.HallowsFullLevelTip_txt.gameObject.SetActive(!isShow);
    }
    /// <summary>
    /// After a login, every control is unlocked and the panel is redrawn, so a request sent before
    /// the login cannot leave the panel locked.
    /// </summary>
    private void OnLoginServer(ZEvent ev)
    {
        SetSlimBtnActive(true);
        SetButtonState(true);
        SetFixedAndCancelButtonState(true);
        UpdateShow(null);
    }
    /// <summary>
    /// The value is inverted: a true argument turns the scroll tip off.
    /// </summary>
    private void TipActiveCallBack(bool isActive)
    {
        hallowsData.IsActiveScrollTip = !isActive;
    }
    #endregion

    #region 界面切换
    /// <summary>
    /// The switch button shows the icon of the other mode, and only the current mode's container is
    /// active.
    /// </summary>
    private void ChangeUI()
    {
        view.changeBtnSprite.spriteName = currentHallowsPanelType == HallowsForingPanelType.HallowsForing ? "xilianicon" : "shengqi-icon";
        view.HallowsInfo_go.SetActive(currentHallowsPanelType == HallowsForingPanelType.HallowsForing);
        view.HallowsSlim_go.SetActive(currentHallowsPanelType == HallowsForingPanelType.HallowsSlim);
    }
    #endregion

    #region 界面功能函数
    /// <summary>
    /// Delegates to SetButtonState, so it locks or unlocks all main controls and isCanBackUp, not
    /// only the slim button.
    /// </summary>
    private void SetSlimBtnActive(bool flag)
    {
        SetButtonState(flag);
    }
    #endregion

}
