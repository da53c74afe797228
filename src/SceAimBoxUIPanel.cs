/*
 * Caches two side buttons and a UIPanel holding an offset node with two item objects; OnAwake
 * finds them by path after the base setup and OnDestroy clears them afterwards.
 */
using UnityEngine;
using UI;

public class SceAimBoxUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Button_left_go;
	[HideInInspector]
	public GameObject Button_right_go;
	[HideInInspector]
	public UIPanel Panel_tager_pn;
	[HideInInspector]
	public GameObject Obj_offset_go;
	[HideInInspector]
	public GameObject Obj_item01_go;
	[HideInInspector]
	public GameObject Obj_item02_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_left_go = mTransform.Find("Button_left_go").gameObject;
		Button_right_go = mTransform.Find("Button_right_go").gameObject;
		Panel_tager_pn = mTransform.Find("Panel_tager_pn").GetComponent<UIPanel>();
		// Both items are children of Obj_offset_go, so moving that node shifts them together
		// inside Panel_tager_pn.
		Obj_offset_go = mTransform.Find("Panel_tager_pn/Obj_offset_go").gameObject;
		Obj_item01_go = mTransform.Find("Panel_tager_pn/Obj_offset_go/Obj_item01_go").gameObject;
		Obj_item02_go = mTransform.Find("Panel_tager_pn/Obj_offset_go/Obj_item02_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_left_go = null;
		Button_right_go = null;
		Panel_tager_pn = null;
		Obj_offset_go = null;
		Obj_item01_go = null;
		Obj_item02_go = null;
	}
}
