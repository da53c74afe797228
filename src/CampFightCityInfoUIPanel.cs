/// <summary>
/// Caches the Sprite_tile_sp sprite, the close button, the Grid_team_grd grid and the
/// Label_noneTip_txt label from direct children of mTransform in OnAwake, after the base setup. It
/// clears all four references after the base teardown in OnDestroy.
/// </summary>
public class CampFightCityInfoUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UISprite Sprite_tile_sp;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_close_go;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_team_grd;

        [UnityEngine.HideInInspector]
        public UILabel Label_noneTip_txt;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		// GetComponent returns null when a found node lacks the component, so a wrong widget type
		// leaves the field null rather than failing here.
		Sprite_tile_sp = mTransform.Find("Sprite_tile_sp").GetComponent<UISprite>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Grid_team_grd = mTransform.Find("Grid_team_grd").GetComponent<UIGrid>();
		Label_noneTip_txt = mTransform.Find("Label_noneTip_txt").GetComponent<UILabel>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Sprite_tile_sp = null;
		Button_close_go = null;
		Grid_team_grd = null;
		Label_noneTip_txt = null;
	}
}
