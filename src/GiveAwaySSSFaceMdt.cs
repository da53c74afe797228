/*
 * Runs a recharge-reward activity panel with a hero model and a scrolling list of reward tiers.
 * OnInit loads the row prefab asynchronously and creates three GiveRechargeItem rows that a wrap
 * grid recycles. The grid's index range covers the tier list, and GiveRechargeReward maps each
 * index to a tier. OnOpen registers per-frame updates, listens for the main update event, shows
 * the hero model and requests activity data; UpdataMain refreshes the range and the recharge
 * total. ZUpdate shows the countdown and closes the panel when it reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;
using DRARIRO;
using CEvent;
using Ixlarel.Asset;
using UI;

public class GiveAwaySSSFaceMdt: MediatorBase<GiveAwaySSSFaceView>,IZUpdate {
    private Dictionary<GameObject, GiveRechargeItem> giveRechargeItemDic = new Dictionary<GameObject, GiveRechargeItem>();
    private GiveAwaySSSData data;
    private ActivityUnit curActivity;

    private HeroUnit _curHero;
    private UIFBXDisplaySprite fbx_sprite;
    private Vector3 heroRot;

    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.OpenGiveAwaySSSMain);
        }
    }

    public override int needPanelNum {
        get {
            return 3;
        }
    }

    #region UI初始化
    public override void OnInit() {
        data = ALDAREX.GameDataMgr.giveAwaySSSData;
        data.InitCfg();
        fbx_sprite = view.Texture_hero_go.GetComponent<UIFBXDisplaySprite>();
        // The list setup waits for this callback; the dictionary is cleared first so it only holds
        // the rows made here.
        AssetMgr.LoadAssetAsync(GiveRechargeItem.NAME, ao => {
            ItemBase.ClearItemBase(giveRechargeItemDic);
            GameObject tempObject = (GameObject)ao.GetAsset();
            // Three rows are reused by the wrap grid as the list scrolls, whatever the tier count.
            for (int i = 0; i < 3;++i ){
                GameObject go = NGUITools.AddChild(view.grid_RechargeTask_warp.gameObject, tempObject);
                GiveRechargeItem key = new GiveRechargeItem();
                key.OnAwake(go);
                giveRechargeItemDic.Add(go, key);
            }
            view.grid_RechargeTask_warp.LieShu = 1;
            view.grid_RechargeTask_warp.onInitializeItem = GiveRechargeReward;
            view.grid_RechargeTask_warp.maxIndex = 0;
            // The range runs from 0 down to -(Count-1): with 5 tiers minIndex is -4, and Abs maps
            // realIndex 0 to tier 0 and -4 to tier 4.
            view.grid_RechargeTask_warp.minIndex = -data.GiveAwayUnitList.Count + 1;
            view.grid_RechargeTask_warp.enabled = true;
            view.grid_RechargeTask_warp.cullContent = false;
            view.grid_RechargeTask_warp.ResetAllItem();
            view.panel_RechargeTask_sv.ResetPosition();
        });
        UIEventListener.Get(view.CloseInterface_sp.gameObject).onClick = OnClickCloseMain;
        UIEventListener.Get(view.Sprite_Recharge_sp.gameObject).onClick = OnLookHeroClick;
    }
    #endregion
    public override void OnOpen() {
        AllUpdate.AddUpdate(this);
        // Both child panels draw one level above the main panel.
        view.Panel_RechargeTask_pn.depth = view.depth + 1;
        view.HeroModel_pn.depth = view.depth + 1;
        // ZUpdate reads this activity unit every frame.
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        ZEventCenter.AddEventListener("ACTIVITY_GIVEAWAY_MAIN", UpdataMain);
        fbx_sprite.Bind(default(UIModelDisplayType));
        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)data.heroId);
        CreatModel();
        // The listener is added before this request is sent.
        MsgGiveAwaySSS.Instance.ReqGiveAwaySSS(data.activityID);
    }

    public void UpdataMain(ZEvent ev) {
        view.grid_RechargeTask_warp.minIndex = -data.GiveAwayUnitList.Count + 1;
        view.grid_RechargeTask_warp.ResetAllItem();
        view.panel_RechargeTask_sv.ResetPosition();
        view.Label_NowRechargeNum_txt.text = JSUtil.FormatUIString(500170, data.totalRecharge);
    }

    #region UI更新


    void CreatModel() {
        // If the hero is not found, no model is shown.
        if (_curHero == null) return;
        UIModelDisplayMgr.Instance.AttachObject(default(UIModelDisplayType), (int)_curHero.id, () => {
            // Runs after the model is attached and adds 4 to the hero's own Y rotation offset.
            heroRot = new Vector3(_curHero.OffsetRot.x, _curHero.OffsetRot.y + 4, _curHero.OffsetRot.z);
            UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, heroRot, default(UIModelDisplayType), (int)_curHero.id, 1f);
            UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_go.GetComponent<SpinWithMouse>(), default(UIModelDisplayType), (int)_curHero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(default(UIModelDisplayType), (int)_curHero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(default(UIModelDisplayType), (int)_curHero.id, AnimationRunner.AniType.SHOW1);
        }, true);
    }
    /// <summary>
    /// Called by the wrap grid whenever a row takes a new index.
    /// </summary>
    private void GiveRechargeReward(GameObject go,int wrapIndex,int realIndex) {
        GiveRechargeItem mib = giveRechargeItemDic[go];
        int index = Mathf.Abs(realIndex);
        // Rows past the last tier are hidden: with 2 tiers, realIndex -2 hides the row.
        if (index >= data.GiveAwayUnitList.Count) {
            go.SetActive(false);
            return;
        } else {
            // Shows again a row that an earlier call hid.
            if (go.activeSelf == false) {
                go.SetActive(true);
            }
        }
        mib.UpdataItem(data.GiveAwayUnitList[index]);
    }
    #endregion
    /// <summary>关闭主面板</summary>
    public void OnClickCloseMain(GameObject go) {
        ALDAREX.FaceCenter.CloseGiveAwaySSSFace();
    }

    /// <summary>打开全新英雄信息界面</summary>
    public void OnLookHeroClick(GameObject go) {
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)data.heroId;
        HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.chip;
        ALDAREX.FaceCenter.OpenHeroChipInfoFace();
    }

    public override void OnClose() {
        fbx_sprite.UnBind();
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("ACTIVITY_GIVEAWAY_MAIN", UpdataMain);
    }

    /// <summary>
    /// Runs every frame while open; the panel closes only when countdown_double is exactly 0.
    /// </summary>
    public void ZUpdate() {
        view.Countdown_txt.text = curActivity.countdown;
        if (curActivity.countdown_double == 0) {//活动倒计时为0，主界面关闭
            ALDAREX.FaceCenter.CloseGiveAwaySSSFace();
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        // Items are cleared before the dictionary is emptied.
        ItemBase.ClearItemBase(giveRechargeItemDic);
        giveRechargeItemDic.Clear();
        fbx_sprite = null;
        curActivity = null;
        data = null;
        _curHero = null;
    }
}
