/*
 * Renders one points-threshold reward box in a list and passes clicks on it to the reward face.
 * Init stores the box and calls UpdateShow. UpdateShow compares the box's needItemNum with the
 * shared totalIntegralValue of the circle-draw data to choose the label colour, the claimable
 * marker and the sprite. OnExtraClick uses the same comparison, plus isReward, to choose the type
 * code it passes to OpenIntegralBoxRewardFace.
 */
using UnityEngine;
using UI;

public class IntegralBoxItem : ItemBase {
    public const string NAME = "UI/IntegralCircleDrawUI/IntegralBoxItem.prefab";

    public UILabel IntegralBox_txt;
    public GameObject IntegralBox_go;
    public GameObject BoxState_txt;
    public UISprite IntegralBoxSprite;
    public IntegralBox integralBox;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        IntegralBox_txt = mTransform.Find("IntegralBox_txt").GetComponent<UILabel>();
        IntegralBox_go = mTransform.Find("IntegralBox_go").gameObject;
        BoxState_txt = mTransform.Find("BoxState_txt").gameObject;
        IntegralBoxSprite = IntegralBox_go.GetComponent<UISprite>();
        UIEventListener.Get(IntegralBox_go).onClick = OnExtraClick;

    }

    /// <summary>
    /// Call only after OnAwake, because UpdateShow writes to the label, marker and sprite
    /// references that OnAwake looks up.
    /// </summary>
    public void Init(IntegralBox integralBox)
    {
        this.integralBox = integralBox;
        UpdateShow();
    }

    public void UpdateShow()
    {
        if (integralBox == null)
        {
            return;
        }
        // The threshold counts as reached when the total equals needItemNum. For example, need 100
        // and total 100 gives the green label.
        if (integralBox.needItemNum <= ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue)
        {
            IntegralBox_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60277, integralBox.needItemNum));
        }
        else
        {
            IntegralBox_txt.text = JSUtil.FormatUIString(60277, integralBox.needItemNum);
        }

        BoxState_txt.SetActive(false);
        // The marker shows only for a box that is reached but not yet claimed, so it is hidden
        // again once isReward becomes true.
        if (!integralBox.isReward && integralBox.needItemNum <= ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue)
        {
            BoxState_txt.SetActive(true);
        }
        // type stays 1 here, so the sprite is "baoxiang02K" for a claimed box and "baoxiang02"
        // otherwise.
        int type = 1;
        if (integralBox.isReward)
        {
            IntegralBoxSprite.spriteName = "baoxiang0" + (type+1) + "K";
        }else
        IntegralBoxSprite.spriteName = "baoxiang0" + (type + 1);

    }

    /// <summary>
    /// Type codes: 0 while the total is below the threshold, 2 when it is reached and already
    /// claimed, and 1 when it is reached but unclaimed. The below-threshold test runs first, so
    /// isReward only matters once the threshold is met.
    /// </summary>
    void OnExtraClick(GameObject go)
    {
        int type = 0;
        if (ALDAREX.GameDataMgr.integralCircleDrawData.totalIntegralValue < integralBox.needItemNum)
        {
            ALDAREX.FaceCenter.OpenIntegralBoxRewardFace(type, (int)integralBox.id, (int)integralBox.needItemNum);
        }
        else if(integralBox.isReward)
        {
            type = 2;
            ALDAREX.FaceCenter.OpenIntegralBoxRewardFace(type, (int)integralBox.id, (int)integralBox.needItemNum);
        }
        else
        {
            type = 1;
            ALDAREX.FaceCenter.OpenIntegralBoxRewardFace(type, (int)integralBox.id, (int)integralBox.needItemNum);
        }

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        IntegralBox_txt = null;
        IntegralBox_go = null;
        BoxState_txt = null;
        IntegralBoxSprite = null;
        integralBox = null;
    }

}
