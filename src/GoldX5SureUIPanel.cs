/*
 * Binds a dialog view's widgets to public fields the same way as GoldBodySureUIPanel, with an
 * extra topTips_txt label and contentTips_txt in place of tipstxt_txt.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GoldX5SureUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel topTips_txt;
	
	[HideInInspector]
	public UILabel tiletxt_txt;
	
	[HideInInspector]
	public UIPanel PanelTips_pn;
	
	[HideInInspector]
	public UILabel contentTips_txt;
	
	[HideInInspector]
	public GameObject CloseBtn_go;
	
	[HideInInspector]
	public GameObject surebtn_go;
	
	[HideInInspector]
	public UILabel surebtntxt_txt;
	
	[HideInInspector]
	public GameObject quxiaobtn_go;
	
	[HideInInspector]
	public UILabel cancelbtntxt_txt;
	
    public override void OnAwake(GameObject viewGO)
    {
        //请不要修改OnAwake方法！
        base.OnAwake(viewGO);

        // topTips_txt and tiletxt_txt are direct children of Obj_BG_ditu, outside PanelTips_pn.
        topTips_txt = mTransform.Find("Obj_BG_ditu/topTips_txt").GetComponent<UILabel>();
        tiletxt_txt = mTransform.Find("Obj_BG_ditu/tiletxt_txt").GetComponent<UILabel>();
        PanelTips_pn = mTransform.Find("Obj_BG_ditu/PanelTips_pn").GetComponent<UIPanel>();
        // contentTips_txt resolves only through PanelTips_pn, so the order of nodes in this path
        // must match the prefab.
        contentTips_txt = mTransform.Find("Obj_BG_ditu/PanelTips_pn/contentTips_txt").GetComponent<UILabel>();
        CloseBtn_go = mTransform.Find("Obj_BG_ditu/CloseBtn_go").gameObject;
        // The button paths and their label children match those in GoldBodySureUIPanel.
        surebtn_go = mTransform.Find("Obj_BG_ditu/surebtn_go").gameObject;
        surebtntxt_txt = mTransform.Find("Obj_BG_ditu/surebtn_go/surebtntxt_txt").GetComponent<UILabel>();
        quxiaobtn_go = mTransform.Find("Obj_BG_ditu/quxiaobtn_go").gameObject;
        cancelbtntxt_txt = mTransform.Find("Obj_BG_ditu/quxiaobtn_go/cancelbtntxt_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Nine fields are cleared, one for each lookup in OnAwake.
		topTips_txt = null;
		tiletxt_txt = null;
		PanelTips_pn = null;
		contentTips_txt = null;
		CloseBtn_go = null;
		surebtn_go = null;
		surebtntxt_txt = null;
		quxiaobtn_go = null;
		cancelbtntxt_txt = null;
	}
}
