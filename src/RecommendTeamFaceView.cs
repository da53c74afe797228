/*
 * Builds the controls the recommended line-up mediator uses on top of the base panel. These are
 * four goods icon wrappers over the inherited icon slots and a five-entry stars array, ordered
 * star1 to star5, which the mediator indexes for the star rating. OnDestroy calls OnDestroy on
 * each icon wrapper before dropping the references.
 */
using UI;

public class RecommendTeamFaceView : RecommendTeamUIPanel
{
    public InstanceIconItem icon1;
    public InstanceIconItem icon2;
    public InstanceIconItem icon3;
    public InstanceIconItem icon4;
    public UISprite[] stars;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        icon1 = new InstanceIconItem(Icon1_inicon, IconType.Icon_goods);
        icon2 = new InstanceIconItem(Icon2_inicon, IconType.Icon_goods);
        icon3 = new InstanceIconItem(Icon3_inicon, IconType.Icon_goods);
        icon4 = new InstanceIconItem(Icon4_inicon, IconType.Icon_goods);
        stars = new UISprite[5];
        stars[0] = star1_sp;
        stars[1] = star2_sp;
        stars[2] = star3_sp;
        stars[3] = star4_sp;
        stars[4] = star5_sp;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        icon1.OnDestroy();
        icon2.OnDestroy();
        icon3.OnDestroy();
        icon4.OnDestroy();
        icon1 = null;
        icon2 = null;
        icon3 = null;
        icon4 = null;
        stars = null;
    }

  
}
