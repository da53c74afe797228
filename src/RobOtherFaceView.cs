/*
 * Finds the scroll view under Other_list_pn once the base panel wakes, and drops it after base
 * teardown.
 */
using CEvent;
using UnityEngine;

public class RobOtherFaceView : RobOtherUIPanel
{
	public UIScrollView scrollView_sv;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		scrollView_sv = this.mTransform.Find("Other_list_pn").GetComponent<UIScrollView>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		scrollView_sv = null;
	}
}
