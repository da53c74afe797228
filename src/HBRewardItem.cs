/*
 * Shows one handbook reward. UpdateView builds a HandBookItemone card from a unit under the icon
 * node. Show pops the item in with a scale tween, then plays a card particle once the tween's time
 * has passed. OnAwake must run first, because every other method uses the child references it
 * caches.
 */
using UnityEngine;
using DRARIRO;
using Ixlarel.Asset;
using UI;
public class HBRewardItem : ItemBase
{
    public const string NAME = "UI/HandBookUI/HBRewardItem.prefab";

    public const float TW_DURATION = 0.1f;

    public int ID;
    public HandBookUnit Unit;
    private GameObject Icon;
    private TweenScale tweenScale;
    private ParticleSystem particle;
    private GameObject effectRedIcon;
    private GameObject effectColorIcon;
    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall in Show; OnDestroy passes it to
    /// BehaviourUtil.StopCoroutine to cancel the pending particle call.
    /// </summary>
    private uint delayID;
    private UITexture uieffect;
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        Icon = mTransform.Find("icon").gameObject;
        tweenScale = mTransform.GetComponent<TweenScale>();
        particle = mTransform.Find("UIEffect/CardIcon").GetComponent<ParticleSystem>();
        effectRedIcon = mTransform.Find("UIEffect/IconRedFrame").gameObject;
        effectColorIcon = mTransform.Find("UIEffect/IconColorFrame").gameObject;
        uieffect = mTransform.Find("UIEffect").GetComponent<UITexture>();
        uieffect.depth = 5;
    }

    public override void OnDestroy()
    {
        BehaviourUtil.StopCoroutine(delayID);
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Icon = null;
        tweenScale = null;
        particle = null;
        effectRedIcon = null;
        effectColorIcon = null;
    }

    public void UpdateView(HandBookUnit unit)
    {
        ID = unit.id;
        Unit = unit;

        GameObject ins = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>(HandBookItemone.NAME));
        GameObject_Hierarchy.ChangeParent(ins, Icon.gameObject, true);
        // The offset is applied after reparenting, so it is relative to the icon node and puts the
        // card 200 units below it.
        ins.transform.localPosition = new Vector3(0, -200, 0);
        HandBookItemone item = new HandBookItemone();
        item.OnAwake(ins);
        item.SetShopItem(unit);
        

        // Both frame effects are reset to hidden on every update, whatever unit is passed.
        effectRedIcon.SetActive(false);
        effectColorIcon.SetActive(false);
    }

    public void Show()
    {
        mTransform.gameObject.SetActive(true);
        mTransform.localScale = Vector3.zero;
        tweenScale.from = Vector3.zero;
        tweenScale.to = Vector3.one;
        tweenScale.duration = TW_DURATION;
        tweenScale.PlayForward();

        // The delay equals the tween duration, so the particle starts 0.1 s after Show, when the
        // item reaches full scale.
        delayID = BehaviourUtil.DelayCall(TW_DURATION, PlayeParticle);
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
