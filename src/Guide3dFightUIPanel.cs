/*
 * Finds the Obj_click_go child in OnAwake and drops the reference in OnDestroy; the panel keeps no
 * other state.
 */
using UnityEngine;

public class Guide3dFightUIPanel : UI.PanelBase 
{
	[HideInInspector] public GameObject Obj_click_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_click_go = mTransform.Find("Obj_click_go").gameObject;
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		Obj_click_go = null;
	}
}
