/*
 * Gathers the scroll views and wrap-content grids for the chengYuan, shengQing, Build and Science
 * lists, plus an array of five section roots, all in OnAwake.
 */
using UnityEngine;


public class YongYouShiLiFaceView : YongYouShiLiUIPanel
{
    public MUIWrapContent chengYuan_Eq;
    public UIScrollView chengYuan_sv;
    public MUIWrapContent shengQing_Eq;
    public UIScrollView shengQing_sv;

    //工会建筑和科技
    public MUIWrapContent Build_Eq;
    public UIScrollView Build_sv;
    public MUIWrapContent Science_Eq;
    public UIScrollView Science_sv;
    public GameObject[] tableObj;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Scroll views are found by full child path, so renaming any node on these paths in the
        // prefab makes Find return null and the GetComponent call throw.
        chengYuan_sv = mTransform.Find("jieMian_go/chengYuan_go/chengYuanLieBiao/Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        chengYuan_Eq = Grid_equip_go.GetComponent<MUIWrapContent>();
        shengQing_sv = mTransform.Find("jieMian_go/guanLi_go/Obj_shengQing_go/Panel_shengQing_pn").GetComponent<UIScrollView>();
        shengQing_Eq = Grid_shengQing_go.GetComponent<MUIWrapContent>();
        Build_sv = mTransform.Find("jieMian_go/Build_go/Obj_Build_go/build_pn").GetComponent<UIScrollView>();
        Build_Eq = Grid_build_go.GetComponent<MUIWrapContent>();
        Science_sv = mTransform.Find("jieMian_go/Science_go/Obj_Science_go/science_pn").GetComponent<UIScrollView>();
        Science_Eq = Grid_science_go.GetComponent<MUIWrapContent>();

        // The order fixes each section's index: 0 chengYuan_go, 1 dongTai_go, 2 guanLi_go, 3
        // Build_go, 4 Science_go, and any code that indexes tableObj depends on it.
        tableObj = new GameObject[] { chengYuan_go, dongTai_go, guanLi_go, Build_go, Science_go };
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        chengYuan_sv = null;
        chengYuan_Eq = null;
        shengQing_Eq = null;
        shengQing_sv = null;
        tableObj = null;
    }
}
