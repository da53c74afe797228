/*
 * Represents one draggable group of four hero slots in the embattle layout. OnAwake records the
 * starting depth of every widget under NeedDepth. SetDepth shifts all of those widgets and each
 * hero slot by the same offset, and ResetPosition recentres the group and restores offset 0.
 * heroItems is allocated empty here, so the owner must fill all four entries before SetDepth runs.
 */
using UI;
using UnityEngine;

public class EmbattleGroupItem : UI.ItemBase
{
	public int index;

	public Transform itemTr;

	public GameObject NeedDepth;

	public EmbattleHeroHaveGoItem[] heroItems;

	private UIWidget[] widgetAtt;

	private int[] widgetDepthAtt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		itemTr = mTransform.Find("HeroGroupGo");
		heroItems = new EmbattleHeroHaveGoItem[4];
		NeedDepth = mTransform.Find("HeroGroupGo/NeedDepth").gameObject;
		widgetAtt = NeedDepth.GetComponentsInChildren<UIWidget>();
		widgetDepthAtt = new int[widgetAtt.Length];
		for (int i = 0; i < widgetAtt.Length; i++)
		{
			widgetDepthAtt[i] = widgetAtt[i].depth;
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		itemTr = null;
		heroItems = null;
		NeedDepth = null;
		widgetAtt = null;
		widgetDepthAtt = null;
	}

	public bool WithinTheItem(Vector3 mousePos)
	{
		mousePos = mTransform.InverseTransformPoint(mousePos);
		// Only horizontal distance is tested: any point within 250 local units of the centre on x
		// is a hit, whatever its y.
		if (Mathf.Abs(mousePos.x) < 250f)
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
		for (int i = 0; i < widgetAtt.Length; i++)
		{
			// Each depth is the stored original plus the offset, not a running total, so calls do
			// not drift. A stored 5 with offset 100 gives 105, and offset 0 gives 5 again.
			widgetAtt[i].depth = widgetDepthAtt[i] + depth;
		}
		for (int j = 0; j < heroItems.Length; j++)
		{
			heroItems[j].SetDepth(depth);
		}
	}
}
