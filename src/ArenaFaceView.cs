/*
 * Caches the scroll view and wrap-content components from the base panel's opponent grid objects
 * on awake, and drops both references on destroy.
 */
using UnityEngine;
using UI;

public class ArenaFaceView : ArenaUIPanel
{
	public MUIWrapContent wrapContent;
	public UIScrollView scrollView;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake(viewGO);
		scrollView = OppGridScrollView_pn.GetComponent<UIScrollView>();
		wrapContent = OpponentGrid_go.GetComponent<MUIWrapContent>();
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        wrapContent = null;
        scrollView = null;
    }
}
