/*
 * Extends the generated snatch-beauty panel with cached component references. OnAwake runs the
 * base setup first, since it uses the base class's objects. It then pulls the wrap-content and
 * scroll-view components for the rank list and the reward list, and wraps the reward item objects
 * as goods icons. OnDestroy drops all of these references.
 */
using CEvent;
using Ixlarel.Asset;
using UnityEngine;
using UI;

public class HaremSnatchBeautyView : HaremSnatchBeautyUIPanel
{

    public MUIWrapContent grid_pointRanking_warp;
    public UIScrollView panel_pointRanking_sv;
    public MUIWrapContent grid_RankingReward_warp;
    public UIScrollView panel_RechargeRanking_sv;

    public InstanceIconItem[] ExtraAwardIcon = null;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The array is created with four slots, and the first three are bound to RewardItem01_go
        // to RewardItem03_go in order.
        ExtraAwardIcon = new InstanceIconItem[4];
        ExtraAwardIcon[0] = new InstanceIconItem(RewardItem01_go, IconType.Icon_goods);
        ExtraAwardIcon[1] = new InstanceIconItem(RewardItem02_go, IconType.Icon_goods);
        ExtraAwardIcon[2] = new InstanceIconItem(RewardItem03_go, IconType.Icon_goods);
        grid_pointRanking_warp = Grid_rank_warp.GetComponent<MUIWrapContent>();
        panel_pointRanking_sv = Panel_rank_pn.GetComponent<UIScrollView>();
        grid_RankingReward_warp = Grid_Reward_warp.GetComponent<MUIWrapContent>();
        panel_RechargeRanking_sv = Panel_Reward_pn.GetComponent<UIScrollView>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_pointRanking_warp = null;
        panel_pointRanking_sv = null;
        grid_RankingReward_warp = null;
        panel_RechargeRanking_sv = null;
        ExtraAwardIcon = null;
    }
}
