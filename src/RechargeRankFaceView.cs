/*
 * Holds typed references to the panel's three wrap grids and their scroll views, fetched once in
 * OnAwake from objects the base panel exposes, so the mediator can drive the lists directly.
 * OnDestroy clears them after the base teardown.
 */
using System;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using Object = UnityEngine.Object;

public class RechargeRankFaceView : RechargeRankUIPanel {

    #region MyRegion
    public MUIWrapContent grid_RechargeRanking_warp;
    public MUIWrapContent grid_RankingReward_warp;
    public MUIWrapContent grid_PointReward_warp;


    public UIScrollView panel_PointReward_sv;
    public UIScrollView panel_RechargeRanking_sv;
    public UIScrollView panel_RankingReward_sv;
    #endregion
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Each grid pairs with the scroll view of the same list; the mediator resets both together
        // whenever it changes a list's length.
        grid_RechargeRanking_warp = Grid_RechargeRanking_warp.GetComponent<MUIWrapContent>();
        grid_RankingReward_warp = Grid_RankingReward_warp.GetComponent<MUIWrapContent>();
        grid_PointReward_warp = Grid_PointReward_warp.GetComponent<MUIWrapContent>();

        panel_PointReward_sv = PointReward_pn.GetComponent<UIScrollView>();
        panel_RechargeRanking_sv = RechargeRanking_pn.GetComponent<UIScrollView>();
        panel_RankingReward_sv = RankingReward_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_PointReward_warp = null;
        grid_RechargeRanking_warp = null;
        grid_RankingReward_warp = null;

        panel_RechargeRanking_sv = null;
        panel_RankingReward_sv = null;
        panel_PointReward_sv = null;
    }
}
