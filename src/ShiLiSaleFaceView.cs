/*
 * Caches the scroll view on HeadIcon_pn and the wrap content on HeadIcon_go in OnAwake, and drops
 * both references in OnDestroy.
 */
using UnityEngine;


public class ShiLiSaleFaceView : ShiLiSaleUIPanel
{

    public UIScrollView HeadIcon_sv;
    public MUIWrapContent HeadIconWarp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        HeadIcon_sv = HeadIcon_pn.GetComponent<UIScrollView>();
        HeadIconWarp = HeadIcon_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        HeadIcon_sv = null;
        HeadIconWarp = null;
    }
}
