/*
 * Extends the detail panel with an item grid and scroll view, looked up after the base setup;
 * OnDestroy drops both references.
 */
using UI;
using UnityEngine;

public class YouJianChaKanFaceView : YouJianChaKanUIPanel {
    public UIGrid wrapContent;
    public UIScrollView scrollView;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        wrapContent = GridBtn_go.GetComponent<UIGrid>();
        scrollView = Item_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        wrapContent = null;
        scrollView = null;
    }
}
