/// <summary>
/// Caches two mirrored groups of five labels, one under Obj_own_info and one under Obj_enemy_info,
/// plus a list of the children of Grid_team_list and two buttons. OnAwake calls the base first and
/// resolves the labels by path. It then appends each Grid_team_list child in sibling order before
/// finding the buttons. OnDestroy calls the base teardown, sets the single references to null and
/// clears the list in place.
/// </summary>
public class CampFightingReadyUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UILabel Label_own_level_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_own_name_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_own_office_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_own_winNum_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_own_power_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_enemy_level_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_enemy_name_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_enemy_office_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_enemy_winNum_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_enemy_power_txt;

        /// <summary>
        /// The list is initialised at declaration and only cleared, never reassigned, so the field
        /// is never null; OnAwake fills it from the children of the Grid_team_list node.
        /// </summary>
        [UnityEngine.HideInInspector]
        public System.Collections.Generic.List<UnityEngine.GameObject> Grid_team_list = new System.Collections.Generic.List<UnityEngine.GameObject>();

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_buzhen_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_star_go;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		// The own and enemy groups use the same relative paths, with own or enemy in the names;
		// the win count and power labels sit one level deeper under their own parent label.
		Label_own_level_txt = mTransform.Find("Obj_own_info/Label_own_level_txt").GetComponent<UILabel>();
		Label_own_name_txt = mTransform.Find("Obj_own_info/Label_own_name_txt").GetComponent<UILabel>();
		Label_own_office_txt = mTransform.Find("Obj_own_info/Label_own_office_txt").GetComponent<UILabel>();
		Label_own_winNum_txt = mTransform.Find("Obj_own_info/Label_own_winNum/Label_own_winNum_txt").GetComponent<UILabel>();
		Label_own_power_txt = mTransform.Find("Obj_own_info/Label_own_power/Label_own_power_txt").GetComponent<UILabel>();
		Label_enemy_level_txt = mTransform.Find("Obj_enemy_info/Label_enemy_level_txt").GetComponent<UILabel>();
		Label_enemy_name_txt = mTransform.Find("Obj_enemy_info/Label_enemy_name_txt").GetComponent<UILabel>();
		Label_enemy_office_txt = mTransform.Find("Obj_enemy_info/Label_enemy_office_txt").GetComponent<UILabel>();
		Label_enemy_winNum_txt = mTransform.Find("Obj_enemy_info/Label_enemy_winNum/Label_enemy_winNum_txt").GetComponent<UILabel>();
		Label_enemy_power_txt = mTransform.Find("Obj_enemy_info/Label_enemy_power/Label_enemy_power_txt").GetComponent<UILabel>();

		// If Grid_team_list is absent, Find returns null and childCount throws before the two
		// buttons below are looked up. With four children, the list receives GetChild(0) through
		// GetChild(3) in that order.
		UnityEngine.Transform transform_Grid_team_list = mTransform.Find("Grid_team_list");
		for (int i = 0; i < transform_Grid_team_list.childCount; i++)
		{
			Grid_team_list.Add(transform_Grid_team_list.GetChild(i).gameObject);
		}

		Button_buzhen_go = mTransform.Find("Button_buzhen_go").gameObject;
		Button_star_go = mTransform.Find("Button_star_go").gameObject;
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Label_own_level_txt = null;
		Label_own_name_txt = null;
		Label_own_office_txt = null;
		Label_own_winNum_txt = null;
		Label_own_power_txt = null;
		Label_enemy_level_txt = null;
		Label_enemy_name_txt = null;
		Label_enemy_office_txt = null;
		Label_enemy_winNum_txt = null;
		Label_enemy_power_txt = null;
		// Clearing keeps the list instance for a later OnAwake, which appends and would otherwise
		// stack new entries on top of the old ones.
		Grid_team_list.Clear();
		Button_buzhen_go = null;
		Button_star_go = null;
	}
}
