/// <summary>
/// Caches an own-model object, an enemy list grid, a lower group of labels and buttons under
/// Obj_info_down, and a left group of labels under Obj_info_left. OnAwake calls the base first,
/// then resolves every reference by a path under mTransform, some of them three levels deep.
/// OnDestroy calls the base teardown and sets all fifteen references to null. The paths mirror the
/// view hierarchy, so renaming or moving a node requires the matching string to change.
/// </summary>
public class CampFightMyFightUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Obj_ownModel_go;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_enemyList_grd;

        [UnityEngine.HideInInspector]
        public UILabel Label_enterCount_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_addCount_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_attribute_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_addAttribute_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_change_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_change_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_change_tile_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_help_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_city_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_team_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_commander_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_score_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_winCount_txt;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Obj_ownModel_go = mTransform.Find("Obj_ownModel_go").gameObject;
		Grid_enemyList_grd = mTransform.Find("Grid_enemyList_grd").GetComponent<UIGrid>();
		// In the lower group, each value label shares a parent with its button: Label_enterCount
		// holds both the count text and Button_addCount_go, and Label_attribute holds the
		// attribute text and Button_addAttribute_go.
		Label_enterCount_txt = mTransform.Find("Obj_info_down/Label_enterCount/Label_enterCount_txt").GetComponent<UILabel>();
		Button_addCount_go = mTransform.Find("Obj_info_down/Label_enterCount/Button_addCount_go").gameObject;
		Label_attribute_txt = mTransform.Find("Obj_info_down/Label_attribute/Label_attribute_txt").GetComponent<UILabel>();
		Button_addAttribute_go = mTransform.Find("Obj_info_down/Label_attribute/Button_addAttribute_go").gameObject;
		Label_change_txt = mTransform.Find("Obj_info_down/Label_change_txt").GetComponent<UILabel>();
		Button_change_go = mTransform.Find("Obj_info_down/Button_change_go").gameObject;
		// This label is a child of Button_change_go, so it moves with that button in the
		// hierarchy.
		Label_change_tile_txt = mTransform.Find("Obj_info_down/Button_change_go/Label_change_tile_txt").GetComponent<UILabel>();
		Button_help_go = mTransform.Find("Obj_info_down/Button_help_go").gameObject;
		// The left group uses one parent node per value, such as Obj_info_left/Label_city for
		// Label_city_txt.
		Label_city_txt = mTransform.Find("Obj_info_left/Label_city/Label_city_txt").GetComponent<UILabel>();
		Label_team_txt = mTransform.Find("Obj_info_left/Label_team/Label_team_txt").GetComponent<UILabel>();
		// Label_commander_txt shares the Label_team parent with Label_team_txt rather than having
		// its own node.
		Label_commander_txt = mTransform.Find("Obj_info_left/Label_team/Label_commander_txt").GetComponent<UILabel>();
		Label_score_txt = mTransform.Find("Obj_info_left/Label_score/Label_score_txt").GetComponent<UILabel>();
		Label_winCount_txt = mTransform.Find("Obj_info_left/Label_winCount/Label_winCount_txt").GetComponent<UILabel>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		// These are plain field resets after the base teardown; nothing here destroys the objects
		// themselves.
		Obj_ownModel_go = null;
		Grid_enemyList_grd = null;
		Label_enterCount_txt = null;
		Button_addCount_go = null;
		Label_attribute_txt = null;
		Button_addAttribute_go = null;
		Label_change_txt = null;
		Button_change_go = null;
		Label_change_tile_txt = null;
		Button_help_go = null;
		Label_city_txt = null;
		Label_team_txt = null;
		Label_commander_txt = null;
		Label_score_txt = null;
		Label_winCount_txt = null;
	}
}
