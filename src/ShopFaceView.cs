/*
 * Caches the shop panel's scroll view and the scroll bar component found on the item grid object
 * at wake, then releases both references after the base panel's teardown.
 */
using UnityEngine;

public class ShopFaceView : ShopUIPanel
{
	public UIScrollView scrollView_sv;
	public UIScrollBar scrollBar_sb;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);

		scrollView_sv = ScrollView_pn.GetComponent<UIScrollView>();
		scrollBar_sb = GridItem_grd.GetComponent<UIScrollBar>();
	}

    public override void OnDestroy()
    {
		base.OnDestroy ();

		scrollView_sv = null;
		scrollBar_sb = null;
    }
}
