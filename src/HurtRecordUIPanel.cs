/*
 * Collects each direct child of the Grid_hero_list transform into a list at awake, in sibling
 * order, and empties that list on destroy.
 */
using UnityEngine;
using System.Collections.Generic;

//==========================================================
//
// HurtRecordUIPanel
//
//==========================================================

public class HurtRecordUIPanel : UI.PanelBase
{
	//===============================

		[HideInInspector]
		public List<GameObject> Grid_hero_list = new List<GameObject>();

	//===============================
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		
		Transform tf = mTransform.Find("Grid_hero_list");
		for(int i=0; i<tf.childCount; i++)
		{
			// The list is appended to without clearing, so a second OnAwake doubles the entries.
			this.Grid_hero_list.Add(tf.GetChild(i).gameObject);
		}
	}
	//-------------------------------

	public override void OnDestroy()
	{
		base.OnDestroy(); 

		this.Grid_hero_list.Clear();
	}
}
