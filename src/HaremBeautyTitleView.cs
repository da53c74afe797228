/*
 * Wraps each child under the title root in its own HaremTitileItem, in child order, and caches the
 * total-attribute tween plus the beauty grid's wrap-content and scroll view after the base panel
 * wakes.
 */
using UnityEngine;

public class HaremBeautyTitleView : HaremBeautyTitleUIPanel
{
    public HaremTitileItem[] titileItemArray;
    public TweenPosition playerTween;
    public MUIWrapContent grid_Beauty_warp;
    public UIScrollView panel_Beauty_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The array length follows the children under Title_go, and the mediator indexes it in
        // step with the title list, so there must be at least as many children as titles.
        titileItemArray = new HaremTitileItem[Title_go.transform.childCount];
        for (int i = 0; i < Title_go.transform.childCount; i++)
        {
            titileItemArray[i] = new HaremTitileItem();
            titileItemArray[i].OnAwake(Title_go.transform.GetChild(i).gameObject);
        }
        playerTween = TotalAtt_go.GetComponent<TweenPosition>();
        grid_Beauty_warp = Grid_Beauty_warp.GetComponent<MUIWrapContent>();
        panel_Beauty_sv = Panel_Beauty_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        titileItemArray = null;
        playerTween = null;
        grid_Beauty_warp = null;
        panel_Beauty_sv = null;
    }
}
