/*
 * Binds a view's widgets, held in four top-level groups, to public fields. OnAwake reads bg_go,
 * PanelInfo_pn, FirstBuyCfg_go and SecendBuyCfg_go and the nodes under each from fixed paths, and
 * OnDestroy nulls all twenty-one fields after the base teardown. The First and Secend groups have
 * the same inner layout, so their lookups run in parallel, field for field.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GoldX5UIPanel : PanelBase
{
	[HideInInspector]
	public GameObject bg_go;
	
	[HideInInspector]
	public UILabel tileDes_txt;
	
	[HideInInspector]
	public UILabel downDes_txt;
	
	/// <summary>
	/// close_btn and the two buy buttons are stored as UIButton components rather than GameObjects,
	/// so GetComponent yields null if the node lacks that component.
	/// </summary>
	[HideInInspector]
	public UIButton close_btn;
	
	[HideInInspector]
	public UIPanel PanelInfo_pn;
	
	/// <summary>
	/// Grid_list_grd holds the UIGrid component of the node that parents the five propicon entries.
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
	
	[HideInInspector]
	public GameObject FirstBuyCfg_go;
	
	[HideInInspector]
	public UIButton FirstBuy_btn;
	
	[HideInInspector]
	public UILabel FirstRMB_txt;
	
	[HideInInspector]
	public UILabel Firstprice_txt;
	
	[HideInInspector]
	public UILabel FirstVip_txt;
	
	[HideInInspector]
	public GameObject SecendBuyCfg_go;
	
	[HideInInspector]
	public UIButton SecendBuy_btn;
	
	[HideInInspector]
	public UILabel SecendRMB_txt;
	
	[HideInInspector]
	public UILabel Secendprice_txt;
	
	[HideInInspector]
	public UILabel SecendVip_txt;
	
    public override void OnAwake(GameObject viewGO)
    {
        //请不要修改OnAwake方法！
        base.OnAwake(viewGO);

        // bg_go is stored as a GameObject and is also the path root of the next three lookups.
        bg_go = mTransform.Find("bg_go").gameObject;
        tileDes_txt = mTransform.Find("bg_go/tileDes_txt").GetComponent<UILabel>();
        downDes_txt = mTransform.Find("bg_go/downDes_txt").GetComponent<UILabel>();
        close_btn = mTransform.Find("bg_go/close_btn").GetComponent<UIButton>();
        PanelInfo_pn = mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
        Grid_list_grd = mTransform.Find("PanelInfo_pn/Grid_list_grd").GetComponent<UIGrid>();
        // The five propicon nodes are fixed children found by exact name; a sixth entry in the
        // prefab gets no field unless one is added here and cleared in OnDestroy.
        propicon01_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon01_go").gameObject;
        propicon02_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon02_go").gameObject;
        propicon03_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon03_go").gameObject;
        propicon04_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon04_go").gameObject;
        propicon05_go = mTransform.Find("PanelInfo_pn/Grid_list_grd/propicon05_go").gameObject;
        FirstBuyCfg_go = mTransform.Find("FirstBuyCfg_go").gameObject;
        FirstBuy_btn = mTransform.Find("FirstBuyCfg_go/FirstBuy_btn").GetComponent<UIButton>();
        // FirstRMB_txt is a child of the button itself, while Firstprice_txt and FirstVip_txt are
        // siblings of the button under FirstBuyCfg_go.
        FirstRMB_txt = mTransform.Find("FirstBuyCfg_go/FirstBuy_btn/FirstRMB_txt").GetComponent<UILabel>();
        Firstprice_txt = mTransform.Find("FirstBuyCfg_go/Firstprice_txt").GetComponent<UILabel>();
        FirstVip_txt = mTransform.Find("FirstBuyCfg_go/FirstVip_txt").GetComponent<UILabel>();
        // The Secend group repeats the First group's paths node for node, so the two must keep the
        // same structure in the prefab.
        SecendBuyCfg_go = mTransform.Find("SecendBuyCfg_go").gameObject;
        SecendBuy_btn = mTransform.Find("SecendBuyCfg_go/SecendBuy_btn").GetComponent<UIButton>();
        SecendRMB_txt = mTransform.Find("SecendBuyCfg_go/SecendBuy_btn/SecendRMB_txt").GetComponent<UILabel>();
        Secendprice_txt = mTransform.Find("SecendBuyCfg_go/Secendprice_txt").GetComponent<UILabel>();
        SecendVip_txt = mTransform.Find("SecendBuyCfg_go/SecendVip_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Clears the twenty-one fields assigned in OnAwake, in the same order.
		bg_go = null;
		tileDes_txt = null;
		downDes_txt = null;
		close_btn = null;
		PanelInfo_pn = null;
		Grid_list_grd = null;
		propicon01_go = null;
		propicon02_go = null;
		propicon03_go = null;
		propicon04_go = null;
		propicon05_go = null;
		FirstBuyCfg_go = null;
		FirstBuy_btn = null;
		FirstRMB_txt = null;
		Firstprice_txt = null;
		FirstVip_txt = null;
		SecendBuyCfg_go = null;
		SecendBuy_btn = null;
		SecendRMB_txt = null;
		Secendprice_txt = null;
		SecendVip_txt = null;
	}
}
