/*
 * Binds the root-level Button_close_go GameObject and Grid_grd UIGrid when the panel wakes, and
 * clears both references on destroy.
 */
using UnityEngine;

public class ShakeUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_close_go;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_grd;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Button_close_go = mTransform.Find("Button_close_go").gameObject;
		this.Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Button_close_go = null;
		this.Grid_grd = null;
	}
}
