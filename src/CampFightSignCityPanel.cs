/*
 * Looks up a panel's close, ok and cancel buttons and the children of two grid objects by name
 * under the panel transform on awake, then releases them on destroy.
 */
using UnityEngine;

public class CampFightSignCityPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public GameObject Button_ok_go;
    [HideInInspector]
    public GameObject Button_cancel_go;
    [HideInInspector]
    public System.Collections.Generic.List<GameObject> Grid_city_list = new System.Collections.Generic.List<GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<GameObject> Grid_sign_list = new System.Collections.Generic.List<GameObject>();
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
        Button_cancel_go = mTransform.Find("Button_cancel_go").gameObject;
        Transform Grid_city_list_trans = mTransform.Find("Grid_city_list");
        // Copies each direct child in sibling order, so three children become entries 0, 1 and 2;
        // grandchildren are skipped.
        for (int i = 0, max = Grid_city_list_trans.childCount; i < max; i++)
        {
            Grid_city_list.Add(Grid_city_list_trans.GetChild(i).gameObject);
        }
        Transform Grid_sign_list_trans = mTransform.Find("Grid_sign_list");
        for (int i = 0, max = Grid_sign_list_trans.childCount; i < max; i++)
        {
            Grid_sign_list.Add(Grid_sign_list_trans.GetChild(i).gameObject);
        }
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_close_go = null;
        Button_ok_go = null;
        Button_cancel_go = null;
        // Clear keeps the list object, so a later OnAwake starts from empty instead of after old
        // entries.
        Grid_city_list.Clear();
        Grid_sign_list.Clear();
    }
}
