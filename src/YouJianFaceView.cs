/*
 * Extends the list panel by looking up the mail list's scroll view and recycling wrap content
 * after the base setup, and drops both references on destroy.
 */
using UI;
using UnityEngine;

public class YouJianFaceView : YouJianUIPanel {
    public MUIWrapContent Equipwrap;
    public UIScrollView YouJianeBiao_sv;

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        YouJianeBiao_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        YouJianeBiao_sv = null;
        Equipwrap = null;
    }
}
