/*
 * Binds a panel's buy and close buttons, its text labels and a grid of five icon slots to fields.
 * OnAwake finds each child by path under mTransform after base.OnAwake runs. OnDestroy, after
 * base.OnDestroy, sets every one of those fields back to null.
 */
using UnityEngine;

public class LimitLvBuyingUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject bg_go;

    [HideInInspector]
    public UIButton buy_btn;

    [HideInInspector]
    public UIButton close_btn;

    [HideInInspector]
    public UILabel LvDes_txt;

    [HideInInspector]
    public UILabel activityDes_txt;

    [HideInInspector]
    public UILabel OtherDes_txt;

    [HideInInspector]
    public UILabel oldprice_txt;

    [HideInInspector]
    public UILabel curprice_txt;

    [HideInInspector]
    public UILabel Time_txt;

    [HideInInspector]
    public UILabel Tile_txt;

    [HideInInspector]
    public UIPanel PanelInfo_pn;

    /// <summary>
    /// The grid is found inside the PanelInfo_pn UIPanel, so its icon slots are found three names
    /// deep, for example PanelInfo_pn/Grid_list_grd/propicon01_go.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_list_grd;

    /// <summary>
    /// Exactly five icon slots are bound as plain GameObjects, propicon01_go through propicon05_go.
    /// The slots are fixed children of the grid in the prefab.
    /// </summary>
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
    /// Most lookups here are single names directly under the root. A missing name makes Find return
    /// null, so the following .gameObject or GetComponent throws and the lookups after it never
    /// run.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.bg_go = mTransform.Find("bg_go").gameObject;
        this.buy_btn = mTransform.Find("buy_btn").GetComponent<UIButton>();
        this.close_btn = mTransform.Find("close_btn").GetComponent<UIButton>();
        this.LvDes_txt = mTransform.Find("LvDes_txt").GetComponent<UILabel>();
        this.activityDes_txt = mTransform.Find("activityDes_txt").GetComponent<UILabel>();
        this.OtherDes_txt = mTransform.Find("OtherDes_txt").GetComponent<UILabel>();
        this.oldprice_txt = mTransform.Find("oldprice_txt").GetComponent<UILabel>();
        this.curprice_txt = mTransform.Find("curprice_txt").GetComponent<UILabel>();
        this.Time_txt = mTransform.Find("Time_txt").GetComponent<UILabel>();
        this.Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
        this.PanelInfo_pn = mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
        this.Grid_list_grd = mTransform.Find("PanelInfo_pn/Grid_list_grd").GetComponent<UIGrid>();
        this.propicon01_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon01_go").gameObject;
        this.propicon02_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon02_go").gameObject;
        this.propicon03_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon03_go").gameObject;
        this.propicon04_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon04_go").gameObject;
        this.propicon05_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon05_go").gameObject;
    }

    /// <summary>
    /// Clears the same seventeen fields OnAwake sets, in the same order, after the base cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        this.bg_go = null;
        this.buy_btn = null;
        this.close_btn = null;
        this.LvDes_txt = null;
        this.activityDes_txt = null;
        this.OtherDes_txt = null;
        this.oldprice_txt = null;
        this.curprice_txt = null;
        this.Time_txt = null;
        this.Tile_txt = null;
        this.PanelInfo_pn = null;
        this.Grid_list_grd = null;
        this.propicon01_go = null;
        this.propicon02_go = null;
        this.propicon03_go = null;
        this.propicon04_go = null;
        this.propicon05_go = null;
    }
}
