/*
 * Wraps the first five children of Grid_grd and the first four of ExtraAwardGrid_grd as goods
 * icons on wake, so the popup mediator can fill reward slots by position.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;

public class VipPopFaceView : UI.VipPopUIPanel
{
	public List<InstanceIconItem> iconList = new List<InstanceIconItem>();
	public List<InstanceIconItem> extraAwardList = new List<InstanceIconItem>();

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		// The child counts must match the prefab: GetChild with an index beyond the grid's
		// children fails here.
		for (int i = 0; i < 5; i++)
		{
			InstanceIconItem iconItem = new InstanceIconItem(Grid_grd.GetChild(i), IconType.Icon_goods);
			iconList.Add(iconItem);
		}


		for (int i = 0; i < 4; i++)
		{
			InstanceIconItem iconItem = new InstanceIconItem(ExtraAwardGrid_grd.GetChild(i), IconType.Icon_goods);
			extraAwardList.Add(iconItem);
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		iconList.Clear();
		extraAwardList.Clear();
	}
}
