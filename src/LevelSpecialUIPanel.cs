/*
 * Binds the children of a view to fields. OnAwake resolves each one by path under mTransform after
 * the base setup, taking buttons, labels, grids or plain GameObjects, and OnDestroy nulls them all
 * after the base teardown.
 */
using UnityEngine;
using UI;

public class LevelSpecialUIPanel : PanelBase
{
    /// <summary>
    /// Hidden from the Inspector, so these fields get values only from OnAwake.
    /// </summary>
    [HideInInspector]
    public GameObject bg_go;
    [HideInInspector]
    public UIButton buy_btn;
    [HideInInspector]
    public UIButton close_btn;
    [HideInInspector]
    public UILabel activityDes_txt;
    [HideInInspector]
    public UILabel oldprice_txt;
    [HideInInspector]
    public UILabel Countdown_txt;
    [HideInInspector]
    public UILabel curprice_txt;
    [HideInInspector]
    public UIGrid Grid_list_grd;
    [HideInInspector]
    public GameObject propicon01_go;
    [HideInInspector]
    public GameObject propicon02_go;
    [HideInInspector]
    public GameObject propicon03_go;
    [HideInInspector]
    public GameObject propicon04_go;
    [HideInInspector]
    public GameObject propicon05_go;
    [HideInInspector]
    public UIGrid Grid_Level_grd;
    [HideInInspector]
    public UILabel Label_LevelOpen_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // As in the other lookups, a missing node throws at .gameObject or GetComponent, while a
        // node without the requested component leaves the field null.
        bg_go = mTransform.Find("bg_go").gameObject;
        buy_btn = mTransform.Find("buy_btn").GetComponent<UIButton>();
        close_btn = mTransform.Find("close_btn").GetComponent<UIButton>();
        activityDes_txt = mTransform.Find("activityDes_txt").GetComponent<UILabel>();
        oldprice_txt = mTransform.Find("oldprice_txt").GetComponent<UILabel>();
        // Label_Time is walked through but not stored; Countdown_txt must stay its direct child
        // for this path to resolve.
        Countdown_txt = mTransform.Find("Label_Time/Countdown_txt").GetComponent<UILabel>();
        curprice_txt = mTransform.Find("curprice_txt").GetComponent<UILabel>();
        // The grid and its five icon children are stored separately; the icons are found by fixed
        // names under Grid_list_grd, so the count of five is set here, not read from the grid.
        Grid_list_grd = mTransform.Find("Grid_list_grd").GetComponent<UIGrid>();
        propicon01_go = mTransform.Find("Grid_list_grd/propicon01_go").gameObject;
        propicon02_go = mTransform.Find("Grid_list_grd/propicon02_go").gameObject;
        propicon03_go = mTransform.Find("Grid_list_grd/propicon03_go").gameObject;
        propicon04_go = mTransform.Find("Grid_list_grd/propicon04_go").gameObject;
        propicon05_go = mTransform.Find("Grid_list_grd/propicon05_go").gameObject;
        Grid_Level_grd = mTransform.Find("Grid_Level_grd").GetComponent<UIGrid>();
        Label_LevelOpen_txt = mTransform.Find("Label_LevelOpen_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Fields are cleared after base.OnDestroy, leaving every one null once the panel is torn
        // down.
        bg_go = null;
        buy_btn = null;
        close_btn = null;
        activityDes_txt = null;
        oldprice_txt = null;
        Countdown_txt = null;
        curprice_txt = null;
        Grid_list_grd = null;
        propicon01_go = null;
        propicon02_go = null;
        propicon03_go = null;
        propicon04_go = null;
        propicon05_go = null;
        Grid_Level_grd = null;
        Label_LevelOpen_txt = null;
    }
}
