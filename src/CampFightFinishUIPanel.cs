/// <summary>
/// Caches two labels, a grid, a back button and a UIFBXDisplaySprite, each found as a direct child
/// of mTransform once the base OnAwake has run. OnDestroy calls the base teardown first and then
/// sets all five references to null.
/// </summary>
public class CampFightFinishUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UILabel Label_winTip_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_integral_txt;

        [UnityEngine.HideInInspector]
        public UIGrid Grid_grd;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_back_go;

        [UnityEngine.HideInInspector]
        public UIFBXDisplaySprite Fbx_hero_fbx;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Label_winTip_txt = mTransform.Find("Label_winTip_txt").GetComponent<UILabel>();
		Label_integral_txt = mTransform.Find("Label_integral_txt").GetComponent<UILabel>();
		Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>();
		Button_back_go = mTransform.Find("Button_back_go").gameObject;
		// This is fetched the same way as the labels and grid; if the node exists without this
		// component, the field stays null with no error.
		Fbx_hero_fbx = mTransform.Find("Fbx_hero_fbx").GetComponent<UIFBXDisplaySprite>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Label_winTip_txt = null;
		Label_integral_txt = null;
		Grid_grd = null;
		Button_back_go = null;
		Fbx_hero_fbx = null;
	}
}
