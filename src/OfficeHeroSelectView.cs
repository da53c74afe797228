/*
 * Caches the UIScrollView components of the base panel's owned and not-owned hero list panels, and
 * drops the references on destroy.
 */
using UnityEngine;

public class OfficeHeroSelectView : OfficeHeroSelectUIPanel
{
    public UIScrollView HaveHeroScrollView;

    public UIScrollView NoHaveScrollView;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        HaveHeroScrollView = Panel_HaveHeroList_pn.GetComponent<UIScrollView>();
        NoHaveScrollView = Panel_NoHaveHeroList_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        HaveHeroScrollView = null;
        NoHaveScrollView = null;
    }
}
