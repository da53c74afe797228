/*
 * Wraps ShopIcon_go in a goods icon and fetches two wrap-content and scroll-view pairs after the
 * base OnAwake has run: one pair for the equip area and one for the button grid. OnDestroy tears
 * down the icon wrapper and drops every reference.
 */
using UnityEngine;

public class DynamicActivitiesFaceView : DynamicActivitiesUIPanel
{
    public MUIWrapContent Equipwrap;

    public UIScrollView JiaNianHua_sv;

    public InstanceIconItem Shop_Icon_Inicon;

    public MUIWrapContent wrapContent;

    public UIScrollView scrollView;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Shop_Icon_Inicon = new InstanceIconItem(ShopIcon_go, IconType.Icon_goods);
        // Unlike the other components, this one is found by a path under the panel's own
        // transform.
        JiaNianHua_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
        wrapContent = GridBtn_go.GetComponent<MUIWrapContent>();
        scrollView = SvBtn_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Equipwrap = null;
        JiaNianHua_sv = null;
        Shop_Icon_Inicon.OnDestroy();
        Shop_Icon_Inicon = null;
        wrapContent = null;
        scrollView = null;
    }
}
