/*
 * Binds a panel's title and buy sprites, its labels, a close button and two grids to fields.
 * OnAwake finds each child by path under mTransform once base.OnAwake has run. OnDestroy nulls
 * every one of those fields after base.OnDestroy. The buy control is a UISprite with a child label
 * rather than a UIButton.
 */
using UnityEngine;

public class LimitTimePreUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UISprite Tile_sp;

    /// <summary>
    /// Found under Tile_sp at Tile_sp/bg_sp, not at the root.
    /// </summary>
    [HideInInspector]
    public UISprite bg_sp;

    [HideInInspector]
    public GameObject bg_go;

    /// <summary>
    /// Stored as a UISprite, unlike close_btn, and its label Label_Buy_txt is found beneath it.
    /// </summary>
    [HideInInspector]
    public UISprite buy_sp;

    [HideInInspector]
    public UILabel Label_Buy_txt;

    [HideInInspector]
    public UIButton close_btn;

    [HideInInspector]
    public UILabel activityDes_txt;

    [HideInInspector]
    public UILabel oldprice_txt;

    [HideInInspector]
    public UILabel curprice_txt;

    [HideInInspector]
    public UILabel Time_txt;

    [HideInInspector]
    public UILabel Tile_txt;

    /// <summary>
    /// This grid is a direct child of the root with no enclosing UIPanel. Its five slots are found
    /// at Grid_list_grd/propicon01_go through propicon05_go.
    /// </summary>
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

    /// <summary>
    /// Only the grid component is bound. OnAwake finds none of its children, so anything placed in
    /// it is reached through the grid itself.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_Level_grd;

    /// <summary>
    /// A missing path segment makes Find return null, so the following .gameObject or GetComponent
    /// throws and stops the rest of OnAwake.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.Tile_sp = mTransform.Find("Tile_sp").GetComponent<UISprite>();
        this.bg_sp = mTransform.Find("Tile_sp/bg_sp").GetComponent<UISprite>();
        this.bg_go = mTransform.Find("bg_go").gameObject;
        this.buy_sp = mTransform.Find("buy_sp").GetComponent<UISprite>();
        this.Label_Buy_txt = mTransform.Find("buy_sp/Label_Buy_txt").GetComponent<UILabel>();
        this.close_btn = mTransform.Find("close_btn").GetComponent<UIButton>();
        this.activityDes_txt = mTransform.Find("activityDes_txt").GetComponent<UILabel>();
        this.oldprice_txt = mTransform.Find("oldprice_txt").GetComponent<UILabel>();
        this.curprice_txt = mTransform.Find("curprice_txt").GetComponent<UILabel>();
        this.Time_txt = mTransform.Find("Time_txt").GetComponent<UILabel>();
        this.Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
        this.Grid_list_grd = mTransform.Find("Grid_list_grd").GetComponent<UIGrid>();
        this.propicon01_go = mTransform.Find("Grid_list_grd/propicon01_go").gameObject;
        this.propicon02_go = mTransform.Find("Grid_list_grd/propicon02_go").gameObject;
        this.propicon03_go = mTransform.Find("Grid_list_grd/propicon03_go").gameObject;
        this.propicon04_go = mTransform.Find("Grid_list_grd/propicon04_go").gameObject;
        this.propicon05_go = mTransform.Find("Grid_list_grd/propicon05_go").gameObject;
        this.Grid_Level_grd = mTransform.Find("Grid_Level_grd").GetComponent<UIGrid>();
    }

    /// <summary>
    /// Sets the eighteen fields bound in OnAwake back to null after the base cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        this.Tile_sp = null;
        this.bg_sp = null;
        this.bg_go = null;
        this.buy_sp = null;
        this.Label_Buy_txt = null;
        this.close_btn = null;
        this.activityDes_txt = null;
        this.oldprice_txt = null;
        this.curprice_txt = null;
        this.Time_txt = null;
        this.Tile_txt = null;
        this.Grid_list_grd = null;
        this.propicon01_go = null;
        this.propicon02_go = null;
        this.propicon03_go = null;
        this.propicon04_go = null;
        this.propicon05_go = null;
        this.Grid_Level_grd = null;
    }
}
