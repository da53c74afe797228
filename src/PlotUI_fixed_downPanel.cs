/*
 * Binds a plot screen's next button, two item objects and a jump button, all direct children of
 * the view root. OnAwake finds them after the base setup, and OnDestroy drops them after the base
 * teardown.
 */
using UnityEngine;

public class PlotUI_fixed_downPanel : UI.PanelBase
{
  
	[HideInInspector]
	public UIButton Button_next_btn;
	[HideInInspector]
	public GameObject Obj_PloatItem01_go;
	[HideInInspector]
	public GameObject Obj_PloatItem02_go;
	[HideInInspector]
	public GameObject Button_jump_go;
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO );
		
		// Only the next button is taken as a UIButton, while Button_jump_go is kept as its
		// GameObject.
		Button_next_btn =  mTransform.Find("Button_next_btn").GetComponent<UIButton>();
		Obj_PloatItem01_go =  mTransform.Find("Obj_PloatItem01_go").gameObject;
		Obj_PloatItem02_go =  mTransform.Find("Obj_PloatItem02_go").gameObject;
		Button_jump_go =  mTransform.Find("Button_jump_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		Button_next_btn = null;
		Obj_PloatItem01_go = null;
		Obj_PloatItem02_go = null;
		Button_jump_go = null;
	}
	
}
