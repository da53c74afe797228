/*
 * Resolves a close button, a list panel and the grid inside that panel in OnAwake, and clears all
 * three references in OnDestroy.
 */
using UnityEngine;
using UI;

public class DailyDekaronInfoUIPanel : PanelBase
{

    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public UIPanel list_pn;
    [HideInInspector]
    public UIGrid Grid_grd;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        list_pn = mTransform.Find("list_pn").GetComponent<UIPanel>();
        // The grid only resolves while the prefab keeps it as a direct child of list_pn.
        Grid_grd = mTransform.Find("list_pn/Grid_grd").GetComponent<UIGrid>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_close_go = null;
        list_pn = null;
        Grid_grd = null;
    }
}
