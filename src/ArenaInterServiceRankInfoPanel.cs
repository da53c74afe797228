/// <summary>
/// Looks up a title area with rank and power labels, a tab list and a rank list, and a no-data
/// label. Each list is held as a UIPanel plus an MUIWrapContent. The lookups go by path under the
/// panel's transform when the view wakes, and all of them are cleared on destroy. The rank list
/// sits inside ArenaInterService_go, so its two fields refer to descendants of that node.
/// </summary>
public class ArenaInterServiceRankInfoPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UIPanel BGKuang_pn;
    [UnityEngine.HideInInspector]
    public UILabel TitleName_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Ranking_go;
    [UnityEngine.HideInInspector]
    public UILabel RankLable_txt;
    [UnityEngine.HideInInspector]
    public UILabel Ranking_txt;
    [UnityEngine.HideInInspector]
    public UILabel power_txt;
    [UnityEngine.HideInInspector]
    public UIPanel TabScrollView_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent TabGrid_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ArenaInterService_go;
    [UnityEngine.HideInInspector]
    public UIPanel SvRank_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent GridRank_warp;
    [UnityEngine.HideInInspector]
    public UILabel NOData_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Comes before every lookup; each one reads mTransform.
        base.OnAwake(viewGO);

        BGKuang_pn = mTransform.Find("BGKuang_pn").GetComponent<UIPanel>();
        TitleName_txt = mTransform.Find("TitleBG/TitleName_txt").GetComponent<UILabel>();
        // Ranking_go is held as a GameObject, and the three labels after it are its descendants.
        Ranking_go = mTransform.Find("TitleBG/Ranking_go").gameObject;
        RankLable_txt = mTransform.Find("TitleBG/Ranking_go/RankLable_txt").GetComponent<UILabel>();
        Ranking_txt = mTransform.Find("TitleBG/Ranking_go/Ranking_txt").GetComponent<UILabel>();
        power_txt = mTransform.Find("TitleBG/Ranking_go/power/power_txt").GetComponent<UILabel>();
        TabScrollView_pn = mTransform.Find("TabScrollView_pn").GetComponent<UIPanel>();
        // Throws if TabScrollView_pn/TabGrid_warp is missing, since Find then returns null. If the
        // node exists without an MUIWrapContent, the field is just null.
        TabGrid_warp = mTransform.Find("TabScrollView_pn/TabGrid_warp").GetComponent<MUIWrapContent>();
        ArenaInterService_go = mTransform.Find("ArenaInterService_go").gameObject;
        SvRank_pn = mTransform.Find("ArenaInterService_go/SvRank_pn").GetComponent<UIPanel>();
        // Three levels under the root. Renaming ArenaInterService_go or SvRank_pn changes this
        // path and the SvRank_pn one.
        GridRank_warp = mTransform.Find("ArenaInterService_go/SvRank_pn/GridRank_warp").GetComponent<MUIWrapContent>();
        NOData_txt = mTransform.Find("NOData_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // Each field set in OnAwake is cleared after the base teardown.
        base.OnDestroy();

        BGKuang_pn = null;
        TitleName_txt = null;
        Ranking_go = null;
        RankLable_txt = null;
        Ranking_txt = null;
        power_txt = null;
        TabScrollView_pn = null;
        TabGrid_warp = null;
        ArenaInterService_go = null;
        SvRank_pn = null;
        GridRank_warp = null;
        NOData_txt = null;
    }

}
