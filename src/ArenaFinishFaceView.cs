/*
 * Looks up the scroll view under the child named Other_list_pn on awake, and releases the
 * reference on destroy.
 */
using UnityEngine;
using UI;

public class ArenaFinishFaceView : ArenaFinishUIPanel
{
	public UIScrollView scrollView_sv;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake(viewGO);
		scrollView_sv = mTransform.Find("Other_list_pn").GetComponent<UIScrollView>();
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        scrollView_sv = null;
    }
}
