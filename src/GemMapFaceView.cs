/*
 * Binds the gem map panel's prefab children to fields on awake and releases them on destroy; it
 * has no behaviour of its own. The card area holds five level blocks, each with a root object, a
 * tips label and a grid, all nested under Panel_Card_pn/Grid_Card_go. Other code fills these grids
 * and labels; this class only supplies the references.
 */
using UI;
using UnityEngine;
using CEvent;

public class GemMapFaceView : UI.PanelBase
{
    [HideInInspector]
    public UILabel Tips_txt;
    [HideInInspector]
    public UIPanel Panel_Card_pn;
    [HideInInspector]
    public GameObject Grid_Card_go;
    [HideInInspector]
    public GameObject level01_go;
    [HideInInspector]
    public UILabel Level01Tips_txt;
    [HideInInspector]
    public UIGrid Level01_grd;
    [HideInInspector]
    public GameObject level02_go;
    [HideInInspector]
    public UILabel Level02Tips_txt;
    [HideInInspector]
    public UIGrid Level02_grd;
    [HideInInspector]
    public GameObject level03_go;
    [HideInInspector]
    public UILabel Level03Tips_txt;
    [HideInInspector]
    public UIGrid Level03_grd;
    [HideInInspector]
    public GameObject level04_go;
    [HideInInspector]
    public UILabel Level04Tips_txt;
    [HideInInspector]
    public UIGrid Level04_grd;
    [HideInInspector]
    public GameObject level05_go;
    [HideInInspector]
    public UILabel Level05Tips_txt;
    [HideInInspector]
    public UIGrid Level05_grd;
    [HideInInspector]
    public GameObject dragScroll_go;

    /// <summary>
    /// Every path is relative to mTransform and must match the prefab hierarchy exactly. If a node
    /// is renamed, Transform.Find returns null, the chained GetComponent or gameObject access
    /// throws, and the fields after it stay unset.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {

        // Kept ahead of the lookups, which all go through mTransform.
        base.OnAwake(viewGO);
        Tips_txt = mTransform.Find("BG/toptipsp/Tips_txt").GetComponent<UILabel>();
        Panel_Card_pn = mTransform.Find("Panel_Card_pn").GetComponent<UIPanel>();
        Grid_Card_go = mTransform.Find("Panel_Card_pn/Grid_Card_go").gameObject;
        // Each level block follows the same pattern: a root object, a label under its Tips child,
        // and a grid. Blocks 02 to 05 repeat it with only the number changed.
        level01_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level01_go").gameObject;
        Level01Tips_txt = mTransform.Find("Panel_Card_pn/Grid_Card_go/level01_go/Tips/Level01Tips_txt").GetComponent<UILabel>();
        Level01_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level01_go/Level01_grd").GetComponent<UIGrid>();
        level02_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go").gameObject;
        Level02Tips_txt = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go/Tips/Level02Tips_txt").GetComponent<UILabel>();
        Level02_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go/Level02_grd").GetComponent<UIGrid>();
        level03_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go").gameObject;
        Level03Tips_txt = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go/Tips/Level03Tips_txt").GetComponent<UILabel>();
        Level03_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go/Level03_grd").GetComponent<UIGrid>();
        level04_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go").gameObject;
        Level04Tips_txt = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go/Tips/Level04Tips_txt").GetComponent<UILabel>();
        Level04_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go/Level04_grd").GetComponent<UIGrid>();
        level05_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go").gameObject;
        Level05Tips_txt = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go/Tips/Level05Tips_txt").GetComponent<UILabel>();
        Level05_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go/Level05_grd").GetComponent<UIGrid>();
        // Unlike the card nodes, the drag-scroll object sits directly under the panel root.
        dragScroll_go = mTransform.Find("dragScroll_go").gameObject;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Nulling after the base call only drops this view's references to the scene objects;
        // nothing here destroys them.
        Tips_txt = null;
        Panel_Card_pn = null;
        Grid_Card_go = null;
        level01_go = null;
        Level01Tips_txt = null;
        Level01_grd = null;
        level02_go = null;
        Level02Tips_txt = null;
        Level02_grd = null;
        level03_go = null;
        Level03Tips_txt = null;
        Level03_grd = null;
        level04_go = null;
        Level04Tips_txt = null;
        Level04_grd = null;
        level05_go = null;
        Level05Tips_txt = null;
        Level05_grd = null;
        dragScroll_go = null;
    }

}
