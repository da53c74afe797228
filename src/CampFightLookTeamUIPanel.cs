/// <summary>
/// Caches a team list view: the Panel_teamList_pn panel, the Grid_team_grd grid nested in it, a
/// close button and the Label_noneTip_txt label. References are resolved after the base OnAwake and
/// set to null after the base OnDestroy.
/// </summary>
public class CampFightLookTeamUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UIPanel Panel_teamList_pn;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_team_grd;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_close_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_noneTip_txt;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Panel_teamList_pn = mTransform.Find("Panel_teamList_pn").GetComponent<UIPanel>();
		// The grid is searched inside Panel_teamList_pn, not directly under mTransform, so it must
		// remain a child of that panel.
		Grid_team_grd = mTransform.Find("Panel_teamList_pn/Grid_team_grd").GetComponent<UIGrid>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Label_noneTip_txt = mTransform.Find("Label_noneTip_txt").GetComponent<UILabel>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Panel_teamList_pn = null;
		Grid_team_grd = null;
		Button_close_go = null;
		Label_noneTip_txt = null;
	}
}
