/*
 * Extends the holiday pack panel by caching typed components found on objects supplied by the base
 * class. It keeps the wrap-content grids and scroll views for the reward and rank lists, plus the
 * position tween on the rank-and-reward group. OnDestroy drops these references after the base
 * teardown.
 */
using UnityEngine;
using UI;

public class NewHolidayPackFaceView : NewHolidayPackUIPanel
{
    public MUIWrapContent grid_Reward_warp;
    public MUIWrapContent grid_Rank_warp;
    public UIScrollView Panel_reward_sv;
    public UIScrollView Panel_Rank_sv;

    public TweenPosition playerTween;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        grid_Reward_warp = Grid_Reward_warp.GetComponent<MUIWrapContent>();
        grid_Rank_warp = Grid_Rank_warp.GetComponent<MUIWrapContent>();
        Panel_reward_sv = Panel_reward_pn.GetComponent<UIScrollView>();
        Panel_Rank_sv = Panel_Rank_pn.GetComponent<UIScrollView>();
        playerTween = RankAndReward_go.GetComponent<TweenPosition>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_Reward_warp = null;
        grid_Rank_warp = null;
        Panel_reward_sv = null;
        Panel_Rank_sv = null;
        playerTween = null;
    }
}
