/*
 * Binds an OK button, a close button, a UIGrid, three option buttons and an effect node in
 * OnAwake, and nulls all seven fields in OnDestroy.
 */
using UnityEngine;
using UI;

/// <summary>
/// Generate By Zeus Tools
/// 警告：请不要修改该文件
/// </summary>
public class OpenEggSeleteTypeUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_ok_go;
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public UIGrid Grid_list_grd;
    [HideInInspector]
    public GameObject Button_peiyangdan_go;
    [HideInInspector]
    public GameObject Button_wuhun_go;
    [HideInInspector]
    public GameObject Button_minghun_go;
    [HideInInspector]
    public GameObject Obj_effect_go;

	#region Override Methods

    public override void OnAwake(GameObject viewGO) {
		base.OnAwake (viewGO);
		Button_ok_go = mTransform.Find ("Button_ok_go").gameObject;
		Button_close_go = mTransform.Find ("Button_close_go").gameObject;
		Grid_list_grd = mTransform.Find ("Grid_list_grd").GetComponent<UIGrid>();
		// The three option buttons are children of Grid_list_grd. Each is stored as its own field,
		// and each also remains a child of the grid's transform.
		Button_peiyangdan_go = mTransform.Find ("Grid_list_grd/Button_peiyangdan_go").gameObject;
		Button_wuhun_go = mTransform.Find ("Grid_list_grd/Button_wuhun_go").gameObject;
		Button_minghun_go = mTransform.Find ("Grid_list_grd/Button_minghun_go").gameObject;
		Obj_effect_go = mTransform.Find ("Obj_effect_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_ok_go = null;
		Button_close_go = null;
		Grid_list_grd = null;
		Button_peiyangdan_go = null;
		Button_wuhun_go = null;
		Button_minghun_go = null;
		Obj_effect_go = null;
	}

	#endregion
}
