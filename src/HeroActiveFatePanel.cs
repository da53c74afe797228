/*
 * Binds a close button, a panel with a grid and a count label to fields by path in OnAwake, and
 * nulls them again in OnDestroy.
 */
using UnityEngine;

public class HeroActiveFatePanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_close_go;

    [HideInInspector]
    public UIPanel Panel_item_pn;

    [HideInInspector]
    public UIGrid Grid_grd;

    [HideInInspector]
    public UILabel Label_active_num_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Panel_item_pn = mTransform.Find("Panel_item_pn").GetComponent<UIPanel>();
        Grid_grd = mTransform.Find("Panel_item_pn/Grid_grd").GetComponent<UIGrid>();
        // The count label is reached through Sprite_active_num, a node that gets no field, so
        // renaming that node breaks this lookup.
        Label_active_num_txt = mTransform.Find("Sprite_active_num/Label_active_num_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_close_go = null;
        Panel_item_pn = null;
        Grid_grd = null;
        Label_active_num_txt = null;
    }

}
