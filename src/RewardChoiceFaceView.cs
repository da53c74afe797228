/*
 * Extends the reward choice panel by caching the scroll view on the base panel's
 * Panel_ChoiceReward_pn object, and releases it after the base teardown.
 */
using UnityEngine;

public class RewardChoiceFaceView : RewardChoiceUIPanel
{
    public UIScrollView Panel_ChoiceReward_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Panel_ChoiceReward_sv = Panel_ChoiceReward_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Panel_ChoiceReward_sv = null;
    }
}
