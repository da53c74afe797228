/*
 * Rank reward view that, on top of the base panel setup, wraps two goods icons and finds the
 * background texture.
 */
using UnityEngine;

public class RankRewardFaceView : RankRewardPanel
{
    public InstanceIconItem Icon_sw;

    public InstanceIconItem Icon_golb;

    public UITexture BG;

    public override void OnAwake(GameObject viewGO)
    {
        // The base setup runs before the wrappers are built from the inherited Icon_sw_inicon,
        // Icon_golb_inicon and mTransform.
        base.OnAwake(viewGO);
        this.Icon_sw = new InstanceIconItem(this.Icon_sw_inicon, IconType.Icon_goods);
        this.Icon_golb = new InstanceIconItem(this.Icon_golb_inicon, IconType.Icon_goods);
        this.BG = this.mTransform.Find("RankReward_go/BG").GetComponent<UITexture>();
    }

    public override void OnDestroy()
    {
        this.Icon_sw.OnDestroy();
        this.Icon_golb.OnDestroy();
        base.OnDestroy();
        this.Icon_golb = null;
        this.Icon_sw = null;
        this.BG = null;
    }
}
