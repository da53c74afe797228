/*
 * Binds a next button and left and right guide tips, all direct children of the view root. OnAwake
 * finds them after the base setup, and OnDestroy nulls them after the base teardown.
 */
using UnityEngine;

public class PlotUI_fixed_down_2dPanel : UI.PanelBase
{
  
	[HideInInspector]
	public UIButton Button_next_btn;
	[HideInInspector]
	public GameObject GuideTip_left_go;
	[HideInInspector]
	public GameObject GuideTip_right_go;
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO );
		
		Button_next_btn =  mTransform.Find("Button_next_btn").GetComponent<UIButton>();
		// The two tips are separate nodes, so each side is kept as its own GameObject.
		GuideTip_left_go =  mTransform.Find("GuideTip_left_go").gameObject;
		GuideTip_right_go =  mTransform.Find("GuideTip_right_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		Button_next_btn = null;
		GuideTip_left_go = null;
		GuideTip_right_go = null;
	}
	
}
