/*
 * Caches, after the base panel wakes, each child of the star grid in child order plus the
 * wrap-content and scroll-view components found on the beauty grid and panel objects, so mediators
 * can reach them as fields; OnDestroy releases them.
 */
using UnityEngine;

public class HaremBeautyMainView : HaremBeautyMainUIPanel
{
    public GameObject[] starArray;
    public MUIWrapContent grid_Beauty_warp;
    public UIScrollView panel_Beauty_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        starArray = new GameObject[Grid_StarLv_go.transform.childCount];
        for (int i = 0; i < Grid_StarLv_go.transform.childCount; i++)
        {
            starArray[i] = Grid_StarLv_go.transform.GetChild(i).gameObject;
        }
        grid_Beauty_warp = Grid_Beauty_warp.GetComponent<MUIWrapContent>();
        panel_Beauty_sv = Panel_Beauty_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        starArray = null;
        grid_Beauty_warp = null;
        panel_Beauty_sv = null;
    }
}
