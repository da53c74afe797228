/*
 * Caches the wrap-content grids and scroll views of the soul list and the reward list from the
 * base panel's objects on awake, and drops those four references on destroy.
 */
using UnityEngine;

public class LoyaltySoulBackPackView : LoyaltySoulBackpackUIPanel
{
    #region   【变量】
    public MUIWrapContent loyaltySoul_warp;
    public UIScrollView loyaltySoul_sc;
    public MUIWrapContent loyaltyReward_warp;
    public UIScrollView loyaltyReward_sc;
    #endregion
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        loyaltySoul_warp = Grid_loyaltySoul_go.GetComponent<MUIWrapContent>();
        loyaltySoul_sc =  Panel_loyaltySoul_pn.GetComponent<UIScrollView>();
        loyaltyReward_warp =  Grid_loyaltyReward_go.GetComponent<MUIWrapContent>();
        loyaltyReward_sc = Panel_loyaltyReward_pn.GetComponent<UIScrollView>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        loyaltySoul_warp = null;
        loyaltySoul_sc = null;
        loyaltyReward_warp = null;
        loyaltyReward_sc = null;
    }
}
