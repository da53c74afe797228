/*
 * Exposes the wrap-content and scroll-view components of the ranking and reward lists, taken in
 * OnAwake from objects set up by the base panel and dropped on destroy. The mediator sets list
 * ranges and resets scroll positions through these fields, so they must be fetched before its load
 * callbacks run.
 */
#region 模块二合一脚本
public class ConsumptionRankFaceView : ConsumptionRankUIPanel
#endregion
{
    #region 控件绑定变量声明

    public MUIWrapContent grid_RechargeRanking_warp;
    public MUIWrapContent grid_RankingReward_warp;
    public UIScrollView panel_RechargeRanking_sv;
    public UIScrollView panel_RankingReward_sv;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.grid_RechargeRanking_warp = this.Grid_RechargeRanking_warp.GetComponent<MUIWrapContent>();
        this.grid_RankingReward_warp = this.Grid_RankingReward_warp.GetComponent<MUIWrapContent>();
        this.panel_RechargeRanking_sv = this.RechargeRanking_pn.GetComponent<UIScrollView>();
        this.panel_RankingReward_sv = this.RankingReward_pn.GetComponent<UIScrollView>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();

        grid_RechargeRanking_warp = null;
        grid_RankingReward_warp = null;
        panel_RechargeRanking_sv = null;
        panel_RankingReward_sv = null;
    }
    #endregion
}
