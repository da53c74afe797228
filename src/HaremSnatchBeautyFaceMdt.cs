/*
 * Mediator for the boss-attack panel, driven by the shared HaremData. OnInit builds two pooled,
 * wrapped lists (point ranking and reward ranking) from prefabs loaded asynchronously. OnOpen
 * draws the main readout, shows the boss model and requests fresh boss info. Server replies arrive
 * through the "HAREN_SNATCHBEAUTY" event, which redraws through UpdataMainInterface, while ZUpdate
 * recomputes the attack and recovery countdowns once a second. OnClose undoes OnOpen's update
 * registration, event listener and model binding.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UnityEngine;
using ZMG;

public class HaremSnatchBeautyFaceMdt : UI.MediatorBase<HaremSnatchBeautyView>, IZUpdate
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremSnatchBeauty); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    private HaremData data;
    private NowToggle nowToggle;

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.haremData;
        // Attributes and attack info are prepared on the shared data before any view wiring.
        data.OnInitAttributes();
        data.OnInitAttInfo();
        fbx_sprite = view.BossShow_fbx.GetComponent<UIFBXDisplaySprite>();
        // The load is asynchronous. The ranking grid gets no rows and no onInitializeItem callback
        // until this callback runs.
        AssetMgr.LoadAssetAsync("UI/HaremUI/HaremSnatchRankItem.prefab",
            ao =>
            {
                // Clearing first lets a repeated OnInit replace the old rows instead of adding
                // duplicate keys.
                UI.ItemBase.ClearItemBase(haremRankItemDic);
                var asset = (GameObject) ao.GetAsset();
                // Four recycled rows serve the whole list. The wrap grid rebinds them through
                // PointRanking as the list scrolls.
                for (int i = 0; i < 4; i++)
                {
                    var go = NGUITools.AddChild(view.grid_pointRanking_warp.gameObject, asset);
                    var item = new HaremRankItem();
                    item.OnAwake(go);
                    haremRankItemDic.Add(go, item);
                }

                view.grid_pointRanking_warp.LieShu = 1;
                view.grid_pointRanking_warp.onInitializeItem = PointRanking;
                view.grid_pointRanking_warp.OnStart();
                view.grid_pointRanking_warp.maxIndex = 0;
                // Indices run from 0 down to -(Count-1). For example, with 10 entries minIndex is
                // -9, and PointRanking maps realIndex -9 to entry 9 through Mathf.Abs.
                view.grid_pointRanking_warp.minIndex = -data.bossAttackInfoList.Count + 1;
                view.grid_pointRanking_warp.enabled = true;
                view.grid_pointRanking_warp.cullContent = false;
                view.grid_pointRanking_warp.ResetAllItem(false);
                view.panel_pointRanking_sv.ResetPosition();
            });
        AssetMgr.LoadAssetAsync("UI/HaremUI/HaremSnatchRewardItem.prefab",
            ao =>
            {
                UI.ItemBase.ClearItemBase(haremSnatchRewardItemDic);
                var asset = (GameObject) ao.GetAsset();
                for (int i = 0; i < 4; i++)
                {
                    var go = NGUITools.AddChild(view.grid_RankingReward_warp.gameObject, asset);
                    var item = new HaremSnatchRewardItem();
                    item.OnAwake(go);
                    haremSnatchRewardItemDic.Add(go, item);
                }

                view.grid_RankingReward_warp.LieShu = 1;
                view.grid_RankingReward_warp.onInitializeItem = RankReward;
                view.grid_RankingReward_warp.OnStart();
                view.grid_RankingReward_warp.maxIndex = 0;
                view.grid_RankingReward_warp.minIndex = -data.rewardCfgList.Count + 1;
                view.grid_RankingReward_warp.enabled = true;
                view.grid_RankingReward_warp.cullContent = false;
                view.grid_RankingReward_warp.OnStart();
                view.grid_RankingReward_warp.ResetAllItem(false);
                view.panel_RechargeRanking_sv.ResetPosition();
            });
        UIEventListener.Get(view.Sprite_closeInterface_sp.gameObject).onClick = OnClickClose;
        UIEventListener.Get(view.Sprite_rankButton_sp.gameObject).onClick = OnClickRankingToggle;
        UIEventListener.Get(view.Sprite_rewardButton_sp.gameObject).onClick = OnClickRewardToggle;
        UIEventListener.Get(view.Enter_sp.gameObject).onClick = OnEnterClick;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.Sprite_buyFrequency_sp.gameObject).onClick = OnClickBuyFrequency;
    }

    public override void OnOpen()
    {
        // Places the sub-panels one depth above the main view so they draw on top of it.
        view.Panel_rank_pn.depth = view.depth + 1;
        view.Panel_Reward_pn.depth = view.depth + 1;
        view.BossShow_pn.depth = view.depth + 1;
        // Passes a null event because the handler never reads its argument, so the same method
        // serves both the first draw and the server-event redraws.
        UpdataMainInterface(null);
        AllUpdate.AddUpdate(this);
        fbx_sprite.Bind(UIModelDisplayType.CrossCityBigMapLordInteract);
        // Sets the toggle states to match the ranking tab that OnClickRankingToggle selects next.
        view.Sprite_rankButton_sp.GetComponent<UIToggle>().Set(true);
        view.Sprite_rewardButton_sp.GetComponent<UIToggle>().Set(false);
        OnClickRankingToggle(null);
        // The boss model comes from the hero found by the boss unit's modelID. If no hero is
        // found, CreatModel does nothing.
        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint) data.nowBossUnit.modelID);
        CreatModel();
        MsgCrossCityWar.Instance.ReqAttackBossInfo((uint) data.nowBossUnit.cfgID);
        ZEventCenter.AddEventListener("HAREN_SNATCHBEAUTY", UpdataMainInterface);
    }

    private HeroUnit _curHero;
    private int attackCountdown;
    private int replyStrengthCountDown;
    private Dictionary<GameObject, HaremRankItem> haremRankItemDic = new Dictionary<GameObject, HaremRankItem>();
    private Dictionary<GameObject, HaremSnatchRewardItem> haremSnatchRewardItemDic = new Dictionary<GameObject, HaremSnatchRewardItem>();

    private void UpdataMainInterface(CEvent.ZEvent e)
    {
        // A positive rank shows up to three reward slots from ReturnRewardCfg, and each slot
        // appears only when its item id is positive. Otherwise all three slots hide and the
        // not-ranked label shows.
        if (data.myRank > 0)
        {
            view.Label_NotWar_txt.gameObject.SetActive(false);
            view.RewardItem01_go.SetActive(data.ReturnRewardCfg().item1 > 0);
            view.RewardItem02_go.SetActive(data.ReturnRewardCfg().item2 > 0);
            view.RewardItem03_go.SetActive(data.ReturnRewardCfg().item3 > 0);
            SetIcon(view.ExtraAwardIcon[0], data.ReturnRewardCfg().item1, data.ReturnRewardCfg().num1);
            SetIcon(view.ExtraAwardIcon[1], data.ReturnRewardCfg().item2, data.ReturnRewardCfg().num2);
            SetIcon(view.ExtraAwardIcon[2], data.ReturnRewardCfg().item3, data.ReturnRewardCfg().num3);
        }
        else
        {
            view.RewardItem01_go.SetActive(false);
            view.RewardItem02_go.SetActive(false);
            view.RewardItem03_go.SetActive(false);
            view.Label_NotWar_txt.gameObject.SetActive(true);
        }

        // The float cast makes the division fractional. For example, 2500 of 10000 gives a fill of
        // 0.25 and, rounded to two places, the label "25%".
        view.Sprite_chipNumEst_sp.fillAmount = (float) data.bossBloodNum /
                                               data.nowBossUnit.bossTotalHp;
        view.Label_Exp_txt.text = string.Format("{0}%",(JSUtil.MathRound(
            (float) data.bossBloodNum /
            data.nowBossUnit.bossTotalHp * 100, 2)));
        // Rank -1 shows a localized placeholder, while 0 still prints as "0".
        view.Label_rankNum_txt.text = data.myRank != -1
            ? data.myRank.ToString()
            : JSUtil.FormatUIString(145);
        // Remaining attempts are maxAttackNum minus attNum. For example, 5 and 2 fill the string
        // with 3 and 5.
        view.EnterNum_txt.text = JSUtil.FormatUIString(500181,
            data.maxAttackNum - data.attNum,
            data.maxAttackNum);
        view.Label_buff_txt.text =
            CfgMgr.Instance.GetBeauty10ChecktypeCfg(data.nowBossUnit.cfgID).des;
        view.Label_TotalDamage_txt.text = data.attCount;

        // Both lists are re-bounded to the current data sizes and redrawn, because the server
        // event can change their lengths.
        view.grid_pointRanking_warp.minIndex = -data.bossAttackInfoList.Count +
                                               1;
        view.grid_pointRanking_warp.ResetAllItem(false);
        view.panel_pointRanking_sv.ResetPosition();

        view.grid_RankingReward_warp.minIndex = -data.rewardCfgList.Count + 1;
        view.grid_RankingReward_warp.ResetAllItem(false);
        view.panel_RechargeRanking_sv.ResetPosition();
    }

    private void UpdataTogglePanel(NowToggle nowToggle)
    {
        // Only one panel is active at a time. Each B label is shown exactly when its matching Y
        // label is hidden, so every tab shows one label of its pair.
        view.Panel_rank_pn.gameObject.SetActive(nowToggle == NowToggle.pointRank);
        view.Panel_Reward_pn.gameObject.SetActive(
            nowToggle == NowToggle.rewardRank);
        view.Label_BRank_txt.gameObject.SetActive(nowToggle != NowToggle.pointRank);
        view.Label_BReward_txt.gameObject.SetActive(!(nowToggle == NowToggle.rewardRank));
        view.Label_YRank_txt.gameObject.SetActive(nowToggle == NowToggle.pointRank);
        view.Label_YReward_txt.gameObject.SetActive(
            nowToggle == NowToggle.rewardRank);
    }

    private enum NowToggle
    {
        pointRank,
        rewardRank
    }

    void SetIcon(InstanceIconItem icon, int id, int num)
    {
        // Ids of 0 or less leave the icon unchanged. Visibility is handled by the caller's
        // RewardItem objects.
        if (id > 0)
        {
            icon.SetIconType(() =>
            {
                icon.GoodsIcon.Initialize((uint) id);
                icon.GoodsIcon.SetGoodNum((uint) num);
                icon.GoodsIcon.SetTipsFace(true);
            });
        }
    }

    private void PointRanking(GameObject go, int wrapIndex, int realIndex)
    {
        var item = haremRankItemDic[go];
        // realIndex is 0 or negative because minIndex is negative. Abs turns it into a list
        // position, and positions past the end hide the row.
        realIndex = UnityEngine.Mathf.Abs(realIndex);
        if (realIndex >= data.bossAttackInfoList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdataRankItem(data.bossAttackInfoList[realIndex]);
    }

    private void RankReward(GameObject go, int wrapIndex, int realIndex)
    {
        var item = haremSnatchRewardItemDic[go];
        // Uses the same index mapping as PointRanking, applied to rewardCfgList.
        realIndex = UnityEngine.Mathf.Abs(realIndex);
        if (realIndex >= data.rewardCfgList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdataRewardItem(data.rewardCfgList[realIndex]);
    }

    private void CreatModel()
    {
        if (_curHero == null) return;
        // Attaching the model is asynchronous. Transform, spin control, shader and skill animation
        // are applied in the callback once the model exists.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.CrossCityBigMapLordInteract, (int)_curHero.id, () => {
            UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, _curHero.OffsetRot,UIModelDisplayType.CrossCityBigMapLordInteract, (int)_curHero.id, 1);

            UIModelDisplayMgr.Instance.RelationSpin(view.BossShow_fbx.GetComponent<SpinWithMouse>(),
                UIModelDisplayType.CrossCityBigMapLordInteract, (int)_curHero.id);

            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.CrossCityBigMapLordInteract,(int)_curHero.id,true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CrossCityBigMapLordInteract, (int)_curHero.id, AnimationRunner.AniType.SKILL_20);
        },true);
    }

    private void BuyFrequency()
    {
        // Sends nextBuyAttackNum, the same value shown in the confirmation dialog, together with
        // the boss config id.
        MsgCrossCityWar.Instance.ReqBuyAttackTimes((uint)data.nowBossUnit.cfgID, (uint)data.nextBuyAttackNum);
    }

    private void OnClickRankingToggle(GameObject go)
    {
        UpdataTogglePanel(NowToggle.pointRank);
        view.dragScrollRewardRank_go.SetActive(false);
        view.dragScrollPointRank_go.SetActive(true);
        view.grid_pointRanking_warp.minIndex =
            -data.bossAttackInfoList.Count + 1;
        view.grid_pointRanking_warp.ResetAllItem(false);
        view.panel_pointRanking_sv.ResetPosition();
    }

    private void OnClickRewardToggle(GameObject go)
    {
        UpdataTogglePanel(NowToggle.rewardRank);
        view.dragScrollRewardRank_go.SetActive(true);
        view.dragScrollPointRank_go.SetActive(false);
        view.grid_RankingReward_warp.minIndex = -data.rewardCfgList.Count + 1;
        view.grid_RankingReward_warp.ResetAllItem(false);
        view.panel_RechargeRanking_sv.ResetPosition();
    }

    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHaremSnatchBeautyFace();
    }

    private void OnEnterClick(GameObject go)
    {
        // The checks run in order: boss state 0, attack window closed, then no attempts left. Each
        // failure shows its own float text and stops before the request.
        if (data.nowBossUnit.state == 0)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt,0,
                JSUtil.FormatUIString(40318));
            return;
        }

        // Only ZUpdate refreshes attackCountdown. Until its first tick the value is 0, so this
        // branch rejects the click.
        if (attackCountdown <= 0)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt, 0,
                JSUtil.FormatUIString(500212));
            return;
        }

        if (data.maxAttackNum - data.attNum <= 0)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt,0,
                JSUtil.FormatUIString(3013));
            return;
        }

        MsgCrossCityWar.Instance.ReqAttackBoss((uint) data.nowBossUnit.cfgID);
    }

    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500200),
            JSUtil.FormatUIString(500201));
    }

    private void OnClickBuyFrequency(GameObject go)
    {
        if (data.nowBossUnit.state == 0)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt,0,
                JSUtil.FormatUIString(40318));
            return;
        }

        if (attackCountdown <= 0)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt, 0,
                JSUtil.FormatUIString(500212));
            return;
        }

        // This holds when attNum is 0 or less, so buying is refused while no attempts have been
        // used.
        if (data.maxAttackNum - data.attNum >= data.maxAttackNum)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt,0,
                JSUtil.FormatUIString(500210));
            return;
        }

        // A value of -1 stops the purchase and shows its own message.
        if (data.nextBuyAttackNum == -1)
        {
            FloatTextMgr.FloatText(FloatTextMgr.RichTxt,0, 
                JSUtil.FormatUIString(500219));
            return;
        }

        // BuyFrequency is passed as the dialog's action rather than called here.
        ALDAREX.FaceCenter.OpenDialogFace(
            JSUtil.FormatUIString(500211, data.nextBuyAttackNum),
            DialogType.Cancel_Sure, new Action[] {BuyFrequency});
    }

    public override void OnClose()
    {
        // Undoes the registrations made in OnOpen. The rows and click handlers set up in OnInit
        // stay until OnDestroy.
        fbx_sprite.UnBind();
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("HAREN_SNATCHBEAUTY",
            UpdataMainInterface);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        fbx_sprite = null;
        _curHero = null;
        UI.ItemBase.ClearItemBase(haremRankItemDic);
        UI.ItemBase.ClearItemBase(haremSnatchRewardItemDic);
    }
    private UIFBXDisplaySprite fbx_sprite;

    /// <summary>
    /// Seconds left until the next countdown refresh. It starts at 0, so the first ZUpdate
    /// refreshes immediately.
    /// </summary>
    private float cityTime;
    public void ZUpdate()
    {
        cityTime -= Time.deltaTime;
        if (cityTime < 0)
        {
            cityTime = 1;
            // Both countdowns are recomputed from server time each second instead of being
            // decremented locally, so they stay tied to the server clock.
            attackCountdown = (int)(data.nowBossUnit.endTime - TimeMgr.serverTime);
            replyStrengthCountDown = (int)(data.recoveryTime - TimeMgr.serverTime);
            // The condition maxAttackNum - attNum < maxAttackNum is the same as attNum > 0. The
            // recovery timer shows only while the attack window is open and at least one attempt
            // has been used.
            view.Label_strengthTime_txt.gameObject.SetActive(attackCountdown > 0 && data.maxAttackNum - data.attNum < data.maxAttackNum);
            view.Label_scrollBarText_txt.text = attackCountdown > 0 ? JSUtil.FormatUIString(500194, JSUtil.FormatStrTime(attackCountdown)) : JSUtil.FormatUIString(500213);
            if (attackCountdown > 0 && data.maxAttackNum - data.attNum < data.maxAttackNum)
            {
                view.Label_strengthTime_txt.text = replyStrengthCountDown > 0 ? JSUtil.FormatStrTime(replyStrengthCountDown) : JSUtil.FormatUIString(500210);
                // Once the recovery time has passed with attempts used, boss info is requested
                // again. The request is re-sent on each one-second tick for as long as the
                // condition holds.
                if (replyStrengthCountDown <= 0 && data.attNum > 0)
                {
                    MsgCrossCityWar.Instance.ReqAttackBossInfo((uint) data.nowBossUnit.cfgID);     
                }
            }
           
        }

        
    }
}
