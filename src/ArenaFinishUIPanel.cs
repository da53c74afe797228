/// <summary>
/// Binds a panel's scroll list, grid, buttons, title and energy display by hierarchy path, once
/// base setup has run in OnAwake. OnDestroy runs base teardown and then drops every reference. The
/// fields hold valid references only between those two calls. A path that no longer matches makes
/// OnAwake throw before the later fields are set.
/// </summary>
public class ArenaFinishUIPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UIPanel Other_list_pn;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Btn_back_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject DragScroll_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_close_go;
	[UnityEngine.HideInInspector]
	public UILabel Title_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Btn_finish_go;
	[UnityEngine.HideInInspector]
	public UILabel EnergyNum_txt;
	[UnityEngine.HideInInspector]
	public UILabel EnergyInfor_txt;
	[UnityEngine.HideInInspector]
	public UISprite EnergyInfor_sp;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Other_list_pn = mTransform.Find("Other_list_pn").GetComponent<UIPanel>();
		// The grid is resolved under Other_list_pn, so both lookups fail together if that panel is
		// renamed.
		Grid_grd = mTransform.Find("Other_list_pn/Grid_grd").GetComponent<UIGrid>();
		Btn_back_go = mTransform.Find("Btn_back_go").gameObject;
		DragScroll_go = mTransform.Find("DragScroll_go").gameObject;
		Button_close_go = mTransform.Find("uibg/Button_close_go").gameObject;
		Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
		Btn_finish_go = mTransform.Find("Btn_finish_go").gameObject;
		// The three energy widgets share the EnergyInfor parent, which has no field of its own.
		EnergyNum_txt = mTransform.Find("EnergyInfor/EnergyNum_txt").GetComponent<UILabel>();
		EnergyInfor_txt = mTransform.Find("EnergyInfor/EnergyInfor_txt").GetComponent<UILabel>();
		EnergyInfor_sp = mTransform.Find("EnergyInfor/EnergyInfor_sp").GetComponent<UISprite>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		Other_list_pn = null;
		Grid_grd = null;
		Btn_back_go = null;
		DragScroll_go = null;
		Button_close_go = null;
		Title_txt = null;
		Btn_finish_go = null;
		EnergyNum_txt = null;
		EnergyInfor_txt = null;
		EnergyInfor_sp = null;
	}
}
