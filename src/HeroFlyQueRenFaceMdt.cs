/*
 * Confirms a hero's fly-up. It lists the preview items from heroFlyUpData in a one-column wrap
 * list, and the button sends the fly-up request for the hero passed to SetData. When the
 * EV_HERO_FLYUP event arrives, it schedules three delayed steps: the panel closes after 0.1s, the
 * name and model events fire after 3s, and a rewards face opens after 5.1s. IsLevelUp links the
 * click to OnClose, which dispatches different events depending on whether a level-up was
 * requested. The event listener exists only between OnOpen and OnClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CEvent;
using UI;

public class HeroFlyQueRenFaceMdt : MediatorBase<HeroFlyQueRenView> 
{
    private List<PropUnit> propList = new List<PropUnit>();

    private Dictionary<GameObject, InstanceIconItem> RewardDic = new Dictionary<GameObject, InstanceIconItem>();

    /// <summary>
    /// Set true by the button, read by OnClose to choose which events to send, then reset there.
    /// </summary>
    private bool IsLevelUp;

    /// <summary>
    /// OpenReward assigns this three times, so it ends up holding the id of the last scheduled
    /// call, the 0.1s close.
    /// </summary>
    private uint delayID;

    private HeroUnit currentHero;
    
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HeroFlyUpQueRen); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void SetData(params object[] datas)
    {
        base.SetData(datas);
        currentHero = datas[0] as HeroUnit;
    }

    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayID);
        // Closing without a level-up request asks the fly-up face to reopen.
        if (!IsLevelUp)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_HeroFlyUpFaceReOpen") { arg = true });
        }
        // Sent on every close, carrying whether a level-up was requested.
        ZEventCenter.DispatchEvent(new ZEvent("EV_HeroFlyIsChangeMainUI") {arg = IsLevelUp});
        IsLevelUp = false ;
        if(propList != null)
        {
            propList.Clear();
        }
        
        currentHero = null;
        // Pairs with the AddEventListener in OnOpen, so OpenReward only reacts while this panel is
        // open.
        ZEventCenter.RemoveEventListener("EV_HERO_FLYUP", OpenReward);
    }

    public override void OnOpen()
    {
        // Sets the returned-items panel one depth above this view, so it draws on top.
        view.FanHuanWuPinPanel_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_HERO_FLYUP", OpenReward);
        UpdateUIShow();
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.LevelUp_btn.gameObject, 225).onClick = OnLevelUpClick;
        CreateHeroRewardDic();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if(propList != null)
        {
            propList.Clear();
        }
        propList = null;
        
        currentHero = null;
        if (RewardDic != null)
        {
            ItemBase.ClearItemBase(RewardDic);
            RewardDic.Clear();
        }
    }

    /// <summary>
    /// Builds one goods icon wrapper per child of the wrap list, keyed by the child GameObject, so
    /// the wrap callback can find the wrapper for the object it is refreshing. Old wrappers are
    /// cleared first.
    /// </summary>
    private void CreateHeroRewardDic()
    {
        ItemBase.ClearItemBase(RewardDic);
        for (int i = 0; i < view.RewardWarp_warp.transform.childCount; i++)
        {
            InstanceIconItem heroFlyRewardRefresher = new InstanceIconItem(view.RewardWarp_warp.transform.GetChild(i), IconType.Icon_goods); 
            RewardDic.Add(view.RewardWarp_warp.transform.GetChild(i).gameObject, heroFlyRewardRefresher);
        }
    }

    /// <summary>
    /// 升级按钮
    /// </summary>
    private void OnLevelUpClick(GameObject go)
    {
        //发送请求
        IsLevelUp = true;
        MsgHeroFlyUp.Instance.ReqHeroFlyUp(currentHero.id);
    }

    /// <summary>
    /// 等待动画结束后开启奖励面板
    /// </summary>
    private void OpenReward(ZEvent ev)
    {
        // After 5.1s the reward list is checked: exactly one reward opens the plain rewards face,
        // more than one opens the draw face, and zero opens nothing.
        delayID = BehaviourUtil.DelayCall(5.1f,()=> {
            if (ALDAREX.GameDataMgr.propData.GetRewardsList().Count == 1)
            {
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
            else if (ALDAREX.GameDataMgr.propData.GetRewardsList().Count > 1)
            {
                ALDAREX.FaceCenter.OpenRewardsDrawFace();
            }
        });
        ZEventCenter.DispatchEvent(new ZEvent("EV_HeroFlyPlayyPS"));
        delayID = BehaviourUtil.DelayCall(3,()=> {
            ZEventCenter.DispatchEvent(new ZEvent("EV_HeroFlyShowName"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_HeroFlyChangeModel"));
        });
        // This is the earliest of the three delays, so the panel closes before the model and
        // reward steps run.
        delayID = BehaviourUtil.DelayCall(0.1f,()=> {
            ALDAREX.FaceCenter.CloseHeroFlyUpQueRenFace();
        });
    }

    private void UpdateUIShow()
    {
        //英雄飞升材料显示
        propList = ALDAREX.GameDataMgr.heroFlyUpData.GetPreviewHeroList(currentHero.id);
        view.RewardWarp_warp.onInitializeItem = HeroFlyRewardItemRefreshEquip;
        // Indices run from minIndex up to 0. For 4 items, minIndex is -3, so realIndex covers 0,
        // -1, -2 and -3. CeilToInt of an int count returns the count unchanged.
        view.RewardWarp_warp.minIndex = -(Mathf.CeilToInt(propList.Count) - 1);
        view.RewardWarp_warp.LieShu = 1;
        view.RewardWarp_warp.maxIndex = 0;
        view.RewardWarp_warp.enabled = true;
        view.RewardWarp_warp.cullContent = false;
        view.RewardWarp_warp.ResetAllItemAndResetPositions();
        view.RewardScrollView.ResetPosition();
    }

    private void HeroFlyRewardItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        var item = RewardDic[go];
        // Turns the negative wrap index into a list position, so -2 becomes 2.
        int index = Mathf.Abs(realIndex);
        // Slots beyond the list are hidden, and reused slots are shown again below.
        if (index >= propList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        // Fills the icon through a callback with the item id and formatted count, and disables its
        // tips.
        item.SetIconType(()=> {
            item.GoodsIcon.Initialize(propList[index].id);
            item.GoodsIcon.SetGoodNum(JSUtil.NumToString(propList[index].num));
            item.GoodsIcon.SetTipsFace(false);
        });
    }
}
