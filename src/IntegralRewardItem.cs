/*
 * Shows one reward slot on the integral track. UpdateItem displays a reward unit's threshold, its
 * received mark and its item icon. It opens the slot for claiming only when the current integral
 * reaches the threshold and the reward is not yet received. A click then sends an exchange request
 * for that unit.
 */
using UnityEngine;
using UI;


public class IntegralRewardItem : ItemBase
{
    GameObject Icon;
    UILabel Label_Integral;
    UISprite Sprite_Received, Sprite_redPoint;

    InstanceIconItem iconProp;
    BoxCollider thisBoxCollider;
    IntegralRewardUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Icon = mTransform.Find("Icon").gameObject;
        Label_Integral = mTransform.Find("Label_Integral").GetComponent<UILabel>();
        Sprite_Received = mTransform.Find("Sprite_Received").GetComponent<UISprite>();
        Sprite_redPoint = mTransform.Find("Sprite_redPoint").GetComponent<UISprite>();

        // The collider sits on the icon, so enabling or disabling it turns click claims on or off.
        thisBoxCollider = Icon.GetComponent<BoxCollider>();
        iconProp = new InstanceIconItem(Icon.gameObject, IconType.Icon_goods);
        UIEventListener.Get(Icon.gameObject).onClick = OnClickReceive;
    }

    public void UpdateItem(IntegralRewardUnit unit)
    {
        this.unit = unit;
        // A unit with itemID 0 shows no icon, and the icon setup below is skipped.
        Icon.SetActive(unit.itemID > 0);
        Label_Integral.text = unit.gachaIntegral.ToString();
        // Example: integralNow 120, threshold 100 and receiveState 0 give a green label, an
        // enabled collider, a red point and normal icon colour. With receiveState 1, the label
        // stays green but the received mark shows and the collider and red point are off.
        Label_Integral.color = ALDAREX.GameDataMgr.cardData.integralNow >= unit.gachaIntegral ? Color.green : Color.white;
        Sprite_Received.gameObject.SetActive(unit.receiveState == 1);
        thisBoxCollider.enabled = ALDAREX.GameDataMgr.cardData.integralNow >= unit.gachaIntegral && unit.receiveState != 1;
        Sprite_redPoint.gameObject.SetActive(ALDAREX.GameDataMgr.cardData.integralNow >= unit.gachaIntegral && unit.receiveState != 1);
        if (unit.itemID > 0)
        {
            iconProp.SetIconType(delegate ()
            {
                iconProp.GoodsIcon.Initialize((uint)unit.itemID);
                iconProp.GoodsIcon.SetGoodNum((uint)unit.itemNum);
                iconProp.GoodsIcon.SetGoodSize(40);
                // True is passed when the reward cannot be claimed, that is, when it is below the
                // threshold or already received.
                iconProp.GoodsIcon.SetTipsFace(ALDAREX.GameDataMgr.cardData.integralNow < unit.gachaIntegral || unit.receiveState == 1);
                if (ALDAREX.GameDataMgr.cardData.integralNow < unit.gachaIntegral)
                    iconProp.GoodsIcon.SetGradColor(true);
                else
                    iconProp.GoodsIcon.SetNormalColor(true);
            });
        }
    }

    public void OnClickReceive(GameObject go)
    {
        // The claim condition is checked again against current data on click, before the request
        // is sent with the unit's id.
        if (ALDAREX.GameDataMgr.cardData.integralNow >= unit.gachaIntegral && unit.receiveState != 1)
        {
            MsgCard.Instance.ReqExchangeSchedule((uint)unit.id);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        iconProp.Clear(); iconProp = null;
        Icon = null; unit = null;
        thisBoxCollider = null; Label_Integral = null; Sprite_redPoint = null;
    }
}
