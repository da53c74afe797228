/*
 * One draggable group of four CrossCityWarHeroItem slots in the fighting layout. OnAwake allocates
 * an empty slot array for the owner to fill and records the starting depth of every widget under
 * the item. ResetPosition recentres the inner FightingGroupItem transform.
 */
using UI;
using UnityEngine;

public class FightingGroupItem : UI.ItemBase
{
	public int index;

	public Transform itemTr;

	public CrossCityWarHeroItem[] heroItems;

	private UIWidget[] widgetAtt;

	private int[] widgetDepthAtt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		itemTr = mTransform.Find("FightingGroupItem");
		heroItems = new CrossCityWarHeroItem[4];
		widgetAtt = mTransform.GetComponentsInChildren<UIWidget>();
		widgetDepthAtt = new int[widgetAtt.Length];
		for (int i = 0; i < widgetDepthAtt.Length; i++)
		{
			widgetDepthAtt[i] = widgetAtt[i].depth;
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		itemTr = null;
		heroItems = null;
		widgetAtt = null;
		widgetDepthAtt = null;
	}

	public bool WithinTheItem(Vector3 mousePos)
	{
		mousePos = mTransform.InverseTransformPoint(mousePos);
		// Only horizontal distance is tested: any point within 110 local units of the centre on x
		// is a hit.
		if (Mathf.Abs(mousePos.x) < 110f)
		{
			return true;
		}
		return false;
	}

	public void ResetPosition()
	{
		itemTr.localPosition = Vector3.zero;
		SetDepth();
	}

	public void SetDepth(int depth = 0)
	{
	}
}
