/*
 * Scroll-view reward panel view: after base setup it caches the UIScrollView on Panel_Item_pn and
 * drops it on destroy.
 */
using UnityEngine;

public class CommonBoxRewardsFaceView : CommonBoxRewardsUIPanel {
    public  UIScrollView   panelSv;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        panelSv = Panel_Item_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        panelSv = null;
    }
}
