/*
 * Caches the scroll view and wrap-content component after base setup in OnAwake, then drops both
 * references in OnDestroy after the base teardown.
 */
using UnityEngine;
using CEvent;
public class HongBaoPaiHangFaceView : HongBaoPaiHangUIPanel
{

    public MUIWrapContent Equipwrap;
    public UIScrollView HongBaoPaiHang_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        HongBaoPaiHang_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        HongBaoPaiHang_sv = null;
        Equipwrap = null;
    }
}
