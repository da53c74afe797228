/// <summary>
/// Caches the widgets of the main screen: a time label, eight buttons, an effect object, a list of
/// city objects, and a rank area holding an item object and a grid. OnAwake calls the base first
/// and resolves the single references by path under mTransform. It then fills Obj_citys_list with
/// every child of the Obj_citys_list node in sibling order. OnDestroy calls the base teardown,
/// nulls each single reference and empties the list rather than dropping it.
/// </summary>
public class CampFightMainUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UILabel Label_activeTime_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_help_go;

        /// <summary>
        /// The list is created at construction and never reassigned, so it is never null; OnAwake
        /// appends to it and OnDestroy clears it.
        /// </summary>
        [UnityEngine.HideInInspector]
        public System.Collections.Generic.List<UnityEngine.GameObject> Obj_citys_list = new System.Collections.Generic.List<UnityEngine.GameObject>();

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_signCity_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_myFight_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Effect_myFight_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_lookTeam_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_addAttribute_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_rankingList_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_rewards_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_talk_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Obj_winPointRank_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Obj_winPointRankItem_go;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_winPointRank_grd;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Label_activeTime_txt = mTransform.Find("Obj_activeTime/Label_activeTime_txt").GetComponent<UILabel>();
		Button_help_go = mTransform.Find("Button_help_go").gameObject;
		Button_signCity_go = mTransform.Find("Button_signCity_go").gameObject;
		Button_myFight_go = mTransform.Find("Button_myFight_go").gameObject;
		// The effect object is a child of Button_myFight_go and is looked up by that nested path.
		Effect_myFight_go = mTransform.Find("Button_myFight_go/Effect_myFight_go").gameObject;
		Button_lookTeam_go = mTransform.Find("Button_lookTeam_go").gameObject;
		Button_addAttribute_go = mTransform.Find("Button_addAttribute_go").gameObject;
		Button_rankingList_go = mTransform.Find("Button_rankingList_go").gameObject;
		Button_rewards_go = mTransform.Find("Button_rewards_go").gameObject;
		Button_talk_go = mTransform.Find("Button_talk_go").gameObject;

		// Find returns null when the node is absent, and reading childCount then throws. Children
		// are added by index, so three children give entries 0, 1 and 2 in the order they appear
		// under the node.
		UnityEngine.Transform transform_Obj_citys_list = mTransform.Find("Obj_citys_list");
		for (int i = 0; i < transform_Obj_citys_list.childCount; i++)
		{
			// Entries are appended, so the list holds exactly one entry per child only when it
			// starts empty, as it does after construction or after OnDestroy.
			Obj_citys_list.Add(transform_Obj_citys_list.GetChild(i).gameObject);
		}

		Obj_winPointRank_go = mTransform.Find("Obj_winPointRank_go").gameObject;
		Obj_winPointRankItem_go = mTransform.Find("Obj_winPointRank_go/Obj_winPointRankItem_go").gameObject;
		Grid_winPointRank_grd = mTransform.Find("Obj_winPointRank_go/Grid_winPointRank_grd").GetComponent<UIGrid>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Label_activeTime_txt = null;
		Button_help_go = null;
		Button_signCity_go = null;
		Button_myFight_go = null;
		Effect_myFight_go = null;
		Button_lookTeam_go = null;
		Button_addAttribute_go = null;
		Button_rankingList_go = null;
		Button_rewards_go = null;
		Button_talk_go = null;
		// Clear keeps the same list instance, so code holding it sees it empty, and a later
		// OnAwake on this instance refills it without duplicates.
		Obj_citys_list.Clear();
		Obj_winPointRank_go = null;
		Obj_winPointRankItem_go = null;
		Grid_winPointRank_grd = null;
	}
}
