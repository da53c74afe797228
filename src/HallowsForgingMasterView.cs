/*
 * Forging master view that caches the scroll view and the wrap content from generated objects for
 * the mediator.
 */
using UI;
using UnityEngine;

public class HallowsForgingMasterView : HallowsForgingMasterUIPanel
{
    public UIScrollView hallowsScrollview;
    public MUIWrapContent hallowsWarp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        hallowsScrollview = Panel_hallows_pn.GetComponent<UIScrollView>();
        hallowsWarp = Grid_hallows_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        hallowsScrollview = null;
        hallowsWarp = null; 
    }
}
