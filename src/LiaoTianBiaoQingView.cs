/*
 * Caches the emoji panel's equipment scroll view, found by child path, and its wrap content, and
 * clears both on destroy.
 */
using UnityEngine;
using ZMG;

public class LiaoTianBiaoQingView : LiaoTianBiaoQingUIPanel
{
    /// <summary> 名鸽背包滚动条控件</summary>
    public UIScrollView MingGeBeiBao_sv;

    /// <summary>装备列表的滚动类 </summary>
    public MUIWrapContent Equipwrap;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The scroll view is reached by a fixed child path, so renaming any object on that path
        // breaks this lookup.
        MingGeBeiBao_sv = mTransform.Find("New Sprite/Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        MingGeBeiBao_sv = null;
        Equipwrap = null;
    }
}
