/*
 * Caches the references for a preview panel with two scrollable sections, a card section and a
 * soul box section, each holding five level containers that each wrap one grid. OnAwake resolves
 * every reference by a full path from the panel root, and OnDestroy sets every one back to null.
 * Because of this, the field list, the lookups and the null assignments must be changed together
 * whenever the hierarchy changes.
 */
using UnityEngine;

public class CardPreviewUIPanel : UI.PanelBase
{
    /// <summary>
    /// The label sits under BG/Sprite, outside both scrollable sections.
    /// </summary>
    [HideInInspector]
    public UILabel Tips_txt;
    [HideInInspector]
    public UIPanel Panel_Card_pn;
    /// <summary>
    /// The container for the five card levels: level01_go to level05_go are its direct children,
    /// and each LevelNN_grd is a direct child of the matching levelNN_go.
    /// </summary>
    [HideInInspector]
    public GameObject Grid_Card_go;
    [HideInInspector]
    public GameObject level01_go;
    [HideInInspector]
    public UIGrid Level01_grd;
    [HideInInspector]
    public GameObject level02_go;
    [HideInInspector]
    public UIGrid Level02_grd;
    [HideInInspector]
    public GameObject level03_go;
    [HideInInspector]
    public UIGrid Level03_grd;
    [HideInInspector]
    public GameObject level04_go;
    [HideInInspector]
    public UIGrid Level04_grd;
    [HideInInspector]
    public GameObject level05_go;
    [HideInInspector]
    public UIGrid Level05_grd;
    /// <summary>
    /// This is a direct child of the panel root, beside the two sections rather than inside either.
    /// </summary>
    [HideInInspector]
    public GameObject dragScroll_go;
    [HideInInspector]
    public UIPanel Panel_SoulBox_pn;
    /// <summary>
    /// The soul box section mirrors the card section: levelSoulBox01_go to levelSoulBox05_go sit
    /// under this object, and each holds its own grid.
    /// </summary>
    [HideInInspector]
    public GameObject Grid_SoulBox_go;
    [HideInInspector]
    public GameObject levelSoulBox01_go;
    [HideInInspector]
    public UIGrid LevelSoulBox01_grd;
    [HideInInspector]
    public GameObject levelSoulBox02_go;
    [HideInInspector]
    public UIGrid LevelSoulBox02_grd;
    [HideInInspector]
    public GameObject levelSoulBox03_go;
    [HideInInspector]
    public UIGrid LevelSoulBox03_grd;
    [HideInInspector]
    public GameObject levelSoulBox04_go;
    [HideInInspector]
    public UIGrid LevelSoulBox04_grd;
    [HideInInspector]
    public GameObject levelSoulBox05_go;
    [HideInInspector]
    public UIGrid LevelSoulBox05_grd;
    
    public override void OnAwake(GameObject viewGO)
    {
        // The lookups below go through mTransform, so they follow the base call.
        base.OnAwake(viewGO);
        Tips_txt = mTransform.Find("BG/Sprite/Tips_txt").GetComponent<UILabel>();
        Panel_Card_pn = mTransform.Find("Panel_Card_pn").GetComponent<UIPanel>();
        // Every path starts again from the panel root even when the parent was found a line
        // earlier, so no lookup depends on a previous field.
        Grid_Card_go = mTransform.Find("Panel_Card_pn/Grid_Card_go").gameObject;
        level01_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level01_go").gameObject;
        // If the object exists but has no UIGrid, GetComponent returns null and the field stays
        // null without an error. If the object is missing, Find returns null and this call throws.
        Level01_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level01_go/Level01_grd").GetComponent<UIGrid>();
        level02_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go").gameObject;
        Level02_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go/Level02_grd").GetComponent<UIGrid>();
        level03_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go").gameObject;
        Level03_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go/Level03_grd").GetComponent<UIGrid>();
        level04_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go").gameObject;
        Level04_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go/Level04_grd").GetComponent<UIGrid>();
        level05_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go").gameObject;
        Level05_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go/Level05_grd").GetComponent<UIGrid>();
        dragScroll_go = mTransform.Find("dragScroll_go").gameObject;
        // These lookups repeat the card pattern under the Panel_SoulBox_pn root with the same
        // five-level numbering.
        Panel_SoulBox_pn = mTransform.Find("Panel_SoulBox_pn").GetComponent<UIPanel>();
        Grid_SoulBox_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go").gameObject;
        levelSoulBox01_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox01_go").gameObject;
        LevelSoulBox01_grd = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox01_go/LevelSoulBox01_grd").GetComponent<UIGrid>();
        levelSoulBox02_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox02_go").gameObject;
        LevelSoulBox02_grd = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox02_go/LevelSoulBox02_grd").GetComponent<UIGrid>();
        levelSoulBox03_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox03_go").gameObject;
        LevelSoulBox03_grd = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox03_go/LevelSoulBox03_grd").GetComponent<UIGrid>();
        levelSoulBox04_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox04_go").gameObject;
        LevelSoulBox04_grd = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox04_go/LevelSoulBox04_grd").GetComponent<UIGrid>();
        levelSoulBox05_go = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox05_go").gameObject;
        LevelSoulBox05_grd = mTransform.Find("Panel_SoulBox_pn/Grid_SoulBox_go/levelSoulBox05_go/LevelSoulBox05_grd").GetComponent<UIGrid>();
    }
    
    public override void OnDestroy()
    {
        // Nulling each field drops the panel's hold on the found objects and components once the
        // view is gone. Any field added to OnAwake needs a matching line here.
        base.OnDestroy();
        Tips_txt = null;
        Panel_Card_pn = null;
        Grid_Card_go = null;
        level01_go = null;
        Level01_grd = null;
        level02_go = null;
        Level02_grd = null;
        level03_go = null;
        Level03_grd = null;
        level04_go = null;
        Level04_grd = null;
        level05_go = null;
        Level05_grd = null;
        dragScroll_go = null;
        Panel_SoulBox_pn = null;
        Grid_SoulBox_go = null;
        levelSoulBox01_go = null;
        LevelSoulBox01_grd = null;
        levelSoulBox02_go = null;
        LevelSoulBox02_grd = null;
        levelSoulBox03_go = null;
        LevelSoulBox03_grd = null;
        levelSoulBox04_go = null;
        LevelSoulBox04_grd = null;
        levelSoulBox05_go = null;
        LevelSoulBox05_grd = null;
    }
}
