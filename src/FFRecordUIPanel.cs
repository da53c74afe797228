/*
 * Caches the close button, a UIPanel and the MUIWrapContent nested inside it when the view wakes,
 * and nulls the three fields after base.OnDestroy.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 官衔记录
/// </summary>
public class FFRecordUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Button_close_go;

	[HideInInspector]
	public UIPanel Panel_record_pn;

	[HideInInspector]
	public MUIWrapContent Wrap_record_warp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Panel_record_pn = mTransform.Find("Panel_record_pn").GetComponent<UIPanel>();
		// The wrap content is found under Panel_record_pn, so its path depends on that node's name
		// as well.
		Wrap_record_warp = mTransform.Find("Panel_record_pn/Wrap_record_warp").GetComponent<MUIWrapContent>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_close_go = null;
		Panel_record_pn = null;
		Wrap_record_warp = null;
	}
}
