/*
 * Caches the treasure panel's wrap-content grids and scroll views as typed components in OnAwake,
 * taking each from a game object field of the base panel, and nulls them in OnDestroy.
 */
using UnityEngine;
//GodWillTreasureFaceView
[SharpKit.JavaScript.JsType(SharpKit.JavaScript.JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
public class GodWillTreasureFaceView : GodWillTreasureUIPanel
{
    public MUIWrapContent grid_PurchaseProps_warp;   //兑换道具
    public MUIWrapContent grid_RankingReward_warp;   //排名奖励
    public MUIWrapContent grid_IntegralRanking_pn_warp;  //积分排名
    public MUIWrapContent Grid_redian_warp;

    public UIScrollView panel_PurchaseProps_sv;
    public UIScrollView rankingReward_sv;
    public UIScrollView integralRanking_sv;
    public UIScrollView dragScroll_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // GetComponent returns null when an object lacks the component, so a wrong prefab shows up
        // only where these fields are later used, not on this line.
        grid_PurchaseProps_warp = Grid_PurchaseProps_warp.GetComponent<MUIWrapContent>();
        grid_RankingReward_warp = Grid_RankingReward_warp.GetComponent<MUIWrapContent>();
        grid_IntegralRanking_pn_warp = Grid_IntegralRanking_pn_warp.GetComponent<MUIWrapContent>();
        Grid_redian_warp = Grid_redian_go.GetComponent<MUIWrapContent>();
        panel_PurchaseProps_sv = Panel_PurchaseProps_pn.GetComponent<UIScrollView>();
        rankingReward_sv = RankingReward_pn.GetComponent<UIScrollView>();
        integralRanking_sv = IntegralRanking_pn.GetComponent<UIScrollView>();
        // The drag scroll view comes from Panel_pro_pn, not from any of the three list panels
        // above.
        dragScroll_sv = Panel_pro_pn.GetComponent<UIScrollView>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_PurchaseProps_warp = null;
        grid_RankingReward_warp = null;
        grid_IntegralRanking_pn_warp = null;
        Grid_redian_warp = null;
        panel_PurchaseProps_sv = null;
        rankingReward_sv = null;
        integralRanking_sv = null;
        dragScroll_sv = null;
    }

}
