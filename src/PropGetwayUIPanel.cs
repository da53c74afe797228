/*
 * Binds an icon widget, name and count labels, a close object, a grid inside a panel, and an
 * unlock-tip label to public fields by path in OnAwake. It clears them all in OnDestroy.
 */
using UnityEngine;

public class PropGetwayUIPanel : UI.PanelBase
{
	[HideInInspector] public UIWidget Icon_inicon;
	[HideInInspector] public UILabel Label_name_txt;
	[HideInInspector] public UILabel Label_num_tile_txt;
	[HideInInspector] public UILabel Label_num_txt;
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public UIPanel Panel_pn;
	[HideInInspector] public UIGrid Grid_grd;
	[HideInInspector] public UILabel Label_unLockTip_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Icon_inicon is fetched as a plain UIWidget, so any widget subclass on that node
		// satisfies GetComponent.
		Icon_inicon = mTransform.Find("Icon_inicon").GetComponent<UIWidget>();
		Label_name_txt = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
		Label_num_tile_txt = mTransform.Find("Label_num_tile_txt").GetComponent<UILabel>();
		// Label_num_txt is a child of Label_num_tile_txt. Deactivating the title label's
		// GameObject therefore also hides the count.
		Label_num_txt = mTransform.Find("Label_num_tile_txt/Label_num_txt").GetComponent<UILabel>();
		// Button_close_go is kept as a GameObject rather than a UIButton, so no button component
		// is required on that node.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Panel_pn = mTransform.Find("Panel_pn").GetComponent<UIPanel>();
		Grid_grd = mTransform.Find("Panel_pn/Grid_grd").GetComponent<UIGrid>();
		Label_unLockTip_txt = mTransform.Find("Label_unLockTip_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Icon_inicon = null;
		Label_name_txt = null;
		Label_num_tile_txt = null;
		Label_num_txt = null;
		Button_close_go = null;
		Panel_pn = null;
		Grid_grd = null;
		Label_unLockTip_txt = null;
	}
}
