/*
 * Binds a plot screen's next button and an Obj_offses_go container holding two plot objects.
 * OnAwake finds them by path after the base setup, and OnDestroy clears them after the base
 * teardown.
 */
using UnityEngine;

public class PlotUI_closePanel : UI.PanelBase
{
  
	[HideInInspector]
	public UIButton Button_next_btn;
	[HideInInspector]
	public GameObject Obj_offses_go;
	[HideInInspector]
	public GameObject Obj_Plot01_go;
	[HideInInspector]
	public GameObject Obj_Plot02_go;
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO );
		
		Button_next_btn =  mTransform.Find("Button_next_btn").GetComponent<UIButton>();
		// Both plot objects are looked up through Obj_offses_go, so they must stay children of it
		// in the prefab.
		Obj_offses_go =  mTransform.Find("Obj_offses_go").gameObject;
		Obj_Plot01_go =  mTransform.Find("Obj_offses_go/Obj_Plot01_go").gameObject;
		Obj_Plot02_go =  mTransform.Find("Obj_offses_go/Obj_Plot02_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		Button_next_btn = null;
		Obj_offses_go = null;
		Obj_Plot01_go = null;
		Obj_Plot02_go = null;
	}
	
}
