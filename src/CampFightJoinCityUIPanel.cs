/// <summary>
/// Caches the widgets of a join dialog: city name, player count and power labels, close and ok
/// buttons with the ok label, and a UIPanel that hosts an MUIWrapContent player list. OnAwake calls
/// the base first, then resolves each reference by path under mTransform. OnDestroy calls the base
/// teardown and then sets all eight references to null.
/// </summary>
public class CampFightJoinCityUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UILabel Label_cityName_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_playerNum_txt;

        [UnityEngine.HideInInspector]
        public UILabel Label_power_txt;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_close_go;

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_ok_go;

        [UnityEngine.HideInInspector]
        public UILabel Label_ok_txt;

        [UnityEngine.HideInInspector]
        public UIPanel Panel_playerList_pn;

        [UnityEngine.HideInInspector]
        public MUIWrapContent Wrap_player_warp;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Label_cityName_txt = mTransform.Find("Label_cityName_txt").GetComponent<UILabel>();
		// The player count and power labels sit inside SpriteDitu_xiangqing, the power label one
		// level deeper under Label_power_tile; moving either node breaks these paths.
		Label_playerNum_txt = mTransform.Find("SpriteDitu_xiangqing/Label_playerNum_txt").GetComponent<UILabel>();
		Label_power_txt = mTransform.Find("SpriteDitu_xiangqing/Label_power_tile/Label_power_txt").GetComponent<UILabel>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
		Label_ok_txt = mTransform.Find("Button_ok_go/Label_ok_txt").GetComponent<UILabel>();
		Panel_playerList_pn = mTransform.Find("Panel_playerList_pn").GetComponent<UIPanel>();
		// The wrap content is looked up inside Panel_playerList_pn, so it stays tied to the panel
		// whose reference is cached just above.
		Wrap_player_warp = mTransform.Find("Panel_playerList_pn/Wrap_player_warp").GetComponent<MUIWrapContent>();
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Label_cityName_txt = null;
		Label_playerNum_txt = null;
		Label_power_txt = null;
		Button_close_go = null;
		Button_ok_go = null;
		Label_ok_txt = null;
		Panel_playerList_pn = null;
		Wrap_player_warp = null;
	}
}
