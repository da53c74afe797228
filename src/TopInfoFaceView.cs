/*
 * Panel view for the ranking screen that turns GameObject fields inherited from TopInfoPanel into
 * the list components it uses. Each list, the tab column and one per ranking category, gets a
 * MUIWrapContent from its grid object and a UIScrollView from its panel object. base.OnAwake runs
 * before the lookups, so the inherited objects it uses must be set by then. OnDestroy calls the
 * base cleanup first and then drops the cached component references.
 */
using UnityEngine;
public class TopInfoFaceView : TopInfoPanel
{
    /// <summary>
    /// tob_WC and top_sv belong to the tab column, built from TabGrid_go and TabScrollView_pn.
    /// </summary>
    public MUIWrapContent tob_WC;
    public UIScrollView top_sv;
	public MUIWrapContent GridCheckPoint_WC;
    public UIScrollView GridCheckPoint_SV;
    public MUIWrapContent GridLevel_WC;
    public UIScrollView GridLevel_SV;
    public MUIWrapContent GridArena_WC;
    public UIScrollView GridArena_SV;
    public MUIWrapContent GridPower_WC;
    /// <summary>
    /// This scroll view's name starts with Sv, unlike the others, but it pairs with GridPower_WC.
    /// </summary>
    public UIScrollView SvPower_SV;
    public MUIWrapContent GridUnion_WC;
    public UIScrollView GridUnion_SV;
    public MUIWrapContent GridProvingGrounds_WC;
    public UIScrollView GridProvingGrounds_SV;
    public MUIWrapContent GridArenaInterService_WC;
    public UIScrollView GridArenaInterService_SV;
    /// <summary>
    /// Cross boss has two separate lists, union and person, and each has its own wrap content and
    /// scroll view.
    /// </summary>
    public MUIWrapContent GridCrossBossUnion_WC;
    public MUIWrapContent GridCrossBossPersion_WC;
    public UIScrollView GridCrossBossUnion_SV;
    public UIScrollView GridCrossBossPersion_SV;
    public MUIWrapContent GridPeakTrials_WC;
    public UIScrollView GridPeakTrials_SV;

    public MUIWrapContent GridExploreLands_WC;
    public UIScrollView GridExploreLands_SV;

    /// <summary>
    /// GetComponent returns null when the object lacks the component; nothing here checks for that,
    /// so a missing component only shows up when the list is used.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The tab grid and panel objects give the tab column's wrap content and scroll view.
        tob_WC = TabGrid_go.GetComponent<MUIWrapContent>();
        top_sv = TabScrollView_pn.GetComponent<UIScrollView>();
        this.GridCheckPoint_WC = this.GridCheckPoint_go.GetComponent<MUIWrapContent>();
        this.GridCheckPoint_SV = this.SvCheckPoint_pn.GetComponent<UIScrollView>();
        this.GridLevel_WC = this.GridLevel_go.GetComponent<MUIWrapContent>();
        this.GridLevel_SV = this.SvLevel_pn.GetComponent<UIScrollView>();
        this.GridArena_WC = this.GridArena_go.GetComponent<MUIWrapContent>();
        this.GridArena_SV = this.SvArena_pn.GetComponent<UIScrollView>();
        this.GridPower_WC = this.GridPower_go.GetComponent<MUIWrapContent>();
        this.SvPower_SV = this.SvPower_pn.GetComponent<UIScrollView>();
        this.GridUnion_WC = this.GridUnion_go.GetComponent<MUIWrapContent>();
        this.GridUnion_SV = this.SvUnion_pn.GetComponent<UIScrollView>();
        this.GridProvingGrounds_WC = this.GridProvingGrounds_go.GetComponent<MUIWrapContent>();
        this.GridProvingGrounds_SV = this.SvProvingGrounds_pn.GetComponent<UIScrollView>();
        this.GridArenaInterService_WC = this.GridArenaInterService_go.GetComponent<MUIWrapContent>();
        this.GridArenaInterService_SV = this.SvArenaInterService_pn.GetComponent<UIScrollView>();
        // The cross boss grids come from CrossBossUnion_go and CrossBossPersion_go, which have no
        // Grid prefix.
        this.GridCrossBossUnion_WC = this.CrossBossUnion_go.GetComponent<MUIWrapContent>();
        this.GridCrossBossPersion_WC = this.CrossBossPersion_go.GetComponent<MUIWrapContent>();
        this.GridCrossBossUnion_SV = this.SvCrossBossUnion_pn.GetComponent<UIScrollView>();
        this.GridCrossBossPersion_SV = this.SvCrossBossPersion_pn.GetComponent<UIScrollView>();
        // The source objects use singular names (GridPeakTrial_go, SvPeakTrial_pn) while the
        // fields use plurals.
        this.GridPeakTrials_WC = this.GridPeakTrial_go.GetComponent<MUIWrapContent>();
        this.GridPeakTrials_SV = this.SvPeakTrial_pn.GetComponent<UIScrollView>();
        this.GridExploreLands_WC = this.GridExploreLand_go.GetComponent<MUIWrapContent>();
        this.GridExploreLands_SV = this.SvExploreLand_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        // The base cleanup runs before the references are nulled.
        base.OnDestroy();
        this.tob_WC = null;
        this.top_sv = null;
        this.GridCheckPoint_WC = null;
        this.GridCheckPoint_SV = null;
        this.GridLevel_WC = null;
        this.GridLevel_SV = null;
        this.GridArena_WC = null;
        this.GridArena_SV = null;
        this.GridPower_WC = null;
        this.SvPower_SV = null;
        this.GridUnion_WC = null;
        this.GridUnion_SV = null;
        this.GridArenaInterService_WC = null;
        this.GridArenaInterService_SV = null;
        this.GridCrossBossUnion_WC = null;
        this.GridCrossBossPersion_WC = null;
        this.GridCrossBossUnion_SV = null;
        this.GridCrossBossPersion_SV = null;
        this.GridPeakTrials_WC = null;
        this.GridPeakTrials_SV = null;
        this.GridExploreLands_WC = null;
        this.GridExploreLands_SV = null;
    }
}
