/*
 * Extends the generated panel by caching the record list's scroll view, found by path, and the
 * MUIWrapContent on Grid_LQXQ_go. OnDestroy drops both.
 */
using UnityEngine;

public class XiTongQiangHongBaoFaceView : QiangHongBaoUIPanel
{
    public MUIWrapContent Equipwrap;

    public UIScrollView lingQuXiangQing_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        lingQuXiangQing_sv = mTransform.Find("lingQuXiangQin_go/Obj_LQXQ_go/Panel_LQXQ_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_LQXQ_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        lingQuXiangQing_sv = null;
        Equipwrap = null;
    }
}
