/*
 * Adds four goods icon wrappers, built on the inherited Icon1 to Icon4 objects, and a box collider
 * taken from challenge_sp to the challenge panel base. OnDestroy runs the base teardown first,
 * then destroys each icon wrapper and drops every reference.
 */
using UnityEngine;


public class HallOfFameChallengeFaceView : HallOfFameChallengeUIPanel
{
    public BoxCollider challenge_box;
    public InstanceIconItem item1;
    public InstanceIconItem item2;
    public InstanceIconItem item3;
    public InstanceIconItem item4;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        item1 = new InstanceIconItem(Icon1_inicon, IconType.Icon_goods);
        item2 = new InstanceIconItem(Icon2_inicon, IconType.Icon_goods);
        item3 = new InstanceIconItem(Icon3_inicon, IconType.Icon_goods);
        item4 = new InstanceIconItem(Icon4_inicon, IconType.Icon_goods);
        // Reads the collider from the challenge_sp object set up by the base OnAwake, so it must
        // run after base.OnAwake.
        challenge_box = challenge_sp.GetComponent<BoxCollider>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        item1.OnDestroy();
        item2.OnDestroy();
        item3.OnDestroy();
        item4.OnDestroy();
        item1 = null;
        item2 = null;
        item3 = null;
        item4 = null;
        challenge_box = null;
    }
}
