/*
 * Shows one reward in the reward popup with an icon, a count, a name and a rarity frame effect,
 * then animates its entrance. UpdateView stores the prop and routes it by type: hallows, beauty
 * items and loyalty souls each have their own view, and everything else goes through the generic
 * goods path. Show scales the item in with a tween and starts the card particle once the tween
 * time has passed. It keeps the delay handle so OnDestroy can cancel the pending call.
 */
using UnityEngine;

public class RewardItem : UI.ItemBase
{
    public const string NAME = "UI/RewardPopupUI/RewardItem.prefab";
    public const float TW_DURATION = 0.1f;

    public uint ID;//显示的道具ID
    public PropUnit propUnit;

    InstanceIconItem InsIcon;
    UILabel Label_num;
    UILabel Label_name;
    TweenScale tweenScale;
    ParticleSystem particle;
    GameObject effectRedIcon;  //特效红色边框
    GameObject effectColorIcon;//特效紫色边框
    uint delayID;


    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        InsIcon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_goods);
        Label_num = mTransform.Find("Label_num").GetComponent<UILabel>();
        Label_name = mTransform.Find("Label_name").GetComponent<UILabel>();
        tweenScale = mTransform.GetComponent<TweenScale>();
        particle = mTransform.Find("UIEffect/CardIcon").GetComponent<ParticleSystem>();
        effectRedIcon = mTransform.Find("UIEffect/IconRedFrame").gameObject;
        effectColorIcon = mTransform.Find("UIEffect/IconColorFrame").gameObject;
    }

    public override void OnDestroy()
    {
        // The pending particle call is stopped first so it cannot fire after the item and its
        // particle are destroyed.
        BehaviourUtil.StopCoroutine(delayID);
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
        Label_num = null;
        Label_name = null;
        tweenScale = null;
        particle = null;
        effectRedIcon = null;
        effectColorIcon = null;
    }


    public void UpdateView(PropUnit unit)
    {
        this.ID = unit.id;
        this.propUnit = unit;

        if (unit.Type == PROP_TYPE.PT_HALLOWS)
        {
            UpdateHallowsRewardView();
            return;
        }

        if (unit.Type == PROP_TYPE.PT_BEAUTY_ITEM)
        {
            UpdateBeautyIcon(unit);
            return;
        }

        if(unit.Type==PROP_TYPE.PT_LOYALTYSOUL)
        {
            UpdataLoyaltySoulRewardView();
            return;
        }

        InsIcon.SetIconType(() =>
        {
            uint shownCount = 0;
            InsIcon.GoodsIcon.Initialize(ID);
            // A hero the player already had is shown as fragments, and the count becomes num times
            // the hero's PieceChange; for example, 2 copies at 30 pieces each show 60.
            if (propUnit.Type == PROP_TYPE.PT_HERO && ALDAREX.GameDataMgr.heroData.IsBeforHaveHero((uint)propUnit.HeroId))
            {
                InsIcon.GoodsIcon.SetChipActive(true);
                shownCount = unit.num * (uint)ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)unit.HeroId).PieceChange;
            }
            else
            {
                shownCount = unit.num;
            }
            Label_num.text = EString.EFormat("{0}", JSUtil.NumToString(shownCount, 2));
            // Both frames are cleared first because UpdateView can run again on the same item.
            // EffectIndex 1 then shows the red frame, 2 shows the coloured one, and any other
            // value shows neither.
            effectRedIcon.SetActive(false);
            effectColorIcon.SetActive(false);
            if (propUnit.EffectIndex == 1)
            {
                effectRedIcon.SetActive(true);
            }
            else if (propUnit.EffectIndex == 2)
            {
                effectColorIcon.SetActive(true);
            }
        });
        JSUtil.SetNameStr(Label_name, unit);
    }

    //播放缩放动画
    public void Show()
    {
        mTransform.gameObject.SetActive(true);
        // Starting from zero scale keeps the item invisible until the tween grows it to full size
        // over TW_DURATION seconds.
        mTransform.localScale = Vector3.zero;
        tweenScale.from = Vector3.zero;
        tweenScale.to = Vector3.one;
        tweenScale.duration = TW_DURATION;
        tweenScale.PlayForward();

        // The particle waits the same TW_DURATION, so it starts just as the scale-in ends.
        delayID = BehaviourUtil.DelayCall(TW_DURATION, PlayeParticle);
    }

    //显示神器奖励(门客，类型54)//跟UpdateView区分开
    public void UpdateHallowsRewardView()
    {
        // The hallows data comes from prop data's reward list, not from the unit passed to
        // UpdateView.
        HallowsRewardUnit rewardUnit = ALDAREX.GameDataMgr.propData.GetRewardsHallowsAtList();
        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.Initialize(rewardUnit);
            Label_num.text = ""; //num是召唤阵数量，就不显示了
            effectRedIcon.SetActive(false);
            effectColorIcon.SetActive(false);
        });
        JSUtil.SetNameStr(Label_name, rewardUnit.hallowsName, rewardUnit.quatily);

    }

    //显示忠魂奖励(类型53)//跟UpdateView区分开
    public void UpdataLoyaltySoulRewardView()
    {
        // As with hallows, the loyalty-soul data is read from prop data's reward list and the
        // count label is left blank.
        LoyaltySoulUnit loyaltySoulunit = ALDAREX.GameDataMgr.propData.GetRewardsLoyaltySoulAtList();
        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.InitializeLoyaltySoul(loyaltySoulunit.loyaltySoulTypeID, false, true);
            Label_num.text = ""; //num是召唤阵数量，就不显示了
            effectRedIcon.SetActive(false);
            effectColorIcon.SetActive(false);
        });
        JSUtil.SetNameStr(Label_name, loyaltySoulunit.loyaltySoulName, loyaltySoulunit.quatily);
    }

    //添加美人icon显示（类型111）
    public void UpdateBeautyIcon(PropUnit unit)
    {
        InsIcon.SetIconType(() =>
        {
            // Beauty items keep their count label but never show a frame effect.
            InsIcon.GoodsIcon.InitializeBeauty(unit.id);
            Label_num.text = EString.EFormat("{0}", JSUtil.NumToString(unit.num, 2));
            effectRedIcon.SetActive(false);
            effectColorIcon.SetActive(false);
        });
        JSUtil.SetNameStr(Label_name, unit);
    }

    public void Hide()
    {
        mTransform.gameObject.SetActive(false);
    }


    void PlayeParticle()
    {
        particle.Play();
    }
}
