/*
 * Finds the scroll view under Loglist_pn once the base panel wakes, and clears it after base
 * teardown.
 */
using CEvent;
using UnityEngine;

public class RobLogFaceView : RobLogUIPanel
{
	public UIScrollView scrollView_sv;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		scrollView_sv = this.mTransform.Find("Loglist_pn").GetComponent<UIScrollView>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		scrollView_sv = null;
	}
}
