/*
 * Resolves a list panel and the grid nested under it in OnAwake, and clears both references in
 * OnDestroy.
 */
using UI;
using UnityEngine;
public class Pet_chip_getway_togPanel : UI.PanelBase {

    [HideInInspector]
    public UIPanel Panel_list_pn;
    [HideInInspector]
    public UIGrid Grid_getWayList_grd;

   public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
        // The grid is found through Panel_list_pn's path, so both nodes must exist.
        Grid_getWayList_grd = mTransform.Find("Panel_list_pn/Grid_getWayList_grd").GetComponent<UIGrid>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        Panel_list_pn = null;
        Grid_getWayList_grd = null;
    }
}
