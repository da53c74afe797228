/*
 * Binds four nested children of a view to fields in OnAwake and nulls them in OnDestroy, each
 * after the matching base call.
 */
using UnityEngine;
using UI;

public class LiaoTianBiaoQingUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Obj_equip_go;
    [HideInInspector]
    public UIPanel Panel_equip_pn;
    [HideInInspector]
    public GameObject Grid_equip_go;
    [HideInInspector]
    public UIPanel dragScroll_pn;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Every path starts at the node named New Sprite, space included, so renaming that one
        // node breaks all four lookups.
        Obj_equip_go = mTransform.Find("New Sprite/Obj_equip_go").gameObject;
        Panel_equip_pn = mTransform.Find("New Sprite/Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
        Grid_equip_go = mTransform.Find("New Sprite/Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
        dragScroll_pn = mTransform.Find("New Sprite/Obj_equip_go/dragScroll_pn").GetComponent<UIPanel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Obj_equip_go = null;
        Panel_equip_pn = null;
        Grid_equip_go = null;
        dragScroll_pn = null;
    }
}
