/*
 * Stores the SpriteBG_go child found in OnAwake and clears it in OnDestroy; if that node is
 * missing, OnAwake throws.
 */
using UnityEngine;

public class GuideAddReinforcementsPanel : UI.PanelBase 
{
	[HideInInspector] public GameObject SpriteBG_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		SpriteBG_go = mTransform.Find("SpriteBG_go").gameObject;
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		SpriteBG_go = null;
	}
}
