/// <summary>
/// Looks up and caches the widgets of an attribute panel: a close button, the Label_Attribute_txt
/// label, two option buttons (Button_team_go and Button_presonal_go) each with a label and a selete
/// sprite, and the Grid_buyAtt_grd grid. OnAwake runs the base setup first and then resolves every
/// reference by path under mTransform. OnDestroy runs the base teardown and then sets every
/// reference back to null. Other code reads these public fields, so they are null before OnAwake
/// and after OnDestroy.
/// </summary>
public class CampFightAddAttributeUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_close_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_Attribute_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_team_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_team_txt;

        [UnityEngine.HideInInspector]
        public UISprite Sprite_team_selete_sp;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_presonal_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_presonal_txt;

        [UnityEngine.HideInInspector]
        public UISprite Sprite_presonal_selete_sp;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_buyAtt_grd;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		// If a path is absent, Find returns null and reading .gameObject throws, so renaming a
		// node in the view means renaming the string here too.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Label_Attribute_txt = mTransform.Find("Label_Attribute_tile/Label_Attribute_txt").GetComponent<UILabel>();
		Button_team_go = mTransform.Find("Button_team_go").gameObject;
		// Slash-separated paths walk down through the named parent, so the team and presonal
		// labels and sprites must stay children of their own buttons.
		Label_team_txt = mTransform.Find("Button_team_go/Label_team_txt").GetComponent<UILabel>();
		Sprite_team_selete_sp = mTransform.Find("Button_team_go/Sprite_team_selete_sp").GetComponent<UISprite>();
		Button_presonal_go = mTransform.Find("Button_presonal_go").gameObject;
		Label_presonal_txt = mTransform.Find("Button_presonal_go/Label_presonal_txt").GetComponent<UILabel>();
		Sprite_presonal_selete_sp = mTransform.Find("Button_presonal_go/Sprite_presonal_selete_sp").GetComponent<UISprite>();
		Grid_buyAtt_grd = mTransform.Find("Grid_buyAtt_grd").GetComponent<UIGrid>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		// Nulling after the base teardown stops the panel from holding references to Unity objects
		// once the view is gone.
		Button_close_go = null;
		Label_Attribute_txt = null;
		Button_team_go = null;
		Label_team_txt = null;
		Sprite_team_selete_sp = null;
		Button_presonal_go = null;
		Label_presonal_txt = null;
		Sprite_presonal_selete_sp = null;
		Grid_buyAtt_grd = null;
	}
}
