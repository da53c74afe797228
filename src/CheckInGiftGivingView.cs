/*
 * Caches the typed NGUI grid, wrap-content and scroll-view components from the generated panel's
 * objects on awake, so mediators can use them directly, and drops the references on destroy.
 */
using UnityEngine;
public class CheckInGiftGivingView : CheckInGiftGivingUIPanel
{

    public UIGrid grid_DayCheckIn_grid;
    public MUIWrapContent grid_GrandCheckIn_warp;
    public UIScrollView Panel_DayCheckIn_sv;
    public UIScrollView Panel_GrandCheckIn_sv;
    #region Unity原生接口
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        grid_DayCheckIn_grid = Grid_DayCheckIn_grd.GetComponent<UIGrid>();
        grid_GrandCheckIn_warp = Grid_GrandCheckIn_warp.GetComponent<MUIWrapContent>();
        Panel_DayCheckIn_sv = Panel_DayCheckIn_pn.GetComponent<UIScrollView>();
        Panel_GrandCheckIn_sv = Panel_GrandCheckIn_pn.GetComponent<UIScrollView>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_DayCheckIn_grid = null;
        grid_GrandCheckIn_warp = null;
        Panel_DayCheckIn_sv = null;
        Panel_GrandCheckIn_sv = null;
    }
    #endregion
}
