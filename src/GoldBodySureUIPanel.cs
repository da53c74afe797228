/*
 * Binds the labels and buttons of a dialog view under its Obj_BG_ditu node to public fields in
 * OnAwake and clears them again in OnDestroy.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GoldBodySureUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel tiletxt_txt;
	
	[HideInInspector]
	public UIPanel PanelTips_pn;
	
	[HideInInspector]
	public UILabel tipstxt_txt;
	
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

        // Every path starts at Obj_BG_ditu, which has no field of its own; a missing node makes
        // Find return null and the next call throw.
        tiletxt_txt = mTransform.Find("Obj_BG_ditu/tiletxt_txt").GetComponent<UILabel>();
        PanelTips_pn = mTransform.Find("Obj_BG_ditu/PanelTips_pn").GetComponent<UIPanel>();
        tipstxt_txt = mTransform.Find("Obj_BG_ditu/PanelTips_pn/tipstxt_txt").GetComponent<UILabel>();
        CloseBtn_go = mTransform.Find("Obj_BG_ditu/CloseBtn_go").gameObject;
        // Each button field holds the GameObject, while its text label is fetched from a child of
        // that same node.
        surebtn_go = mTransform.Find("Obj_BG_ditu/surebtn_go").gameObject;
        surebtntxt_txt = mTransform.Find("Obj_BG_ditu/surebtn_go/surebtntxt_txt").GetComponent<UILabel>();
        quxiaobtn_go = mTransform.Find("Obj_BG_ditu/quxiaobtn_go").gameObject;
        cancelbtntxt_txt = mTransform.Find("Obj_BG_ditu/quxiaobtn_go/cancelbtntxt_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Clears the eight fields assigned in OnAwake, in the same order.
		tiletxt_txt = null;
		PanelTips_pn = null;
		tipstxt_txt = null;
		CloseBtn_go = null;
		surebtn_go = null;
		surebtntxt_txt = null;
		quxiaobtn_go = null;
		cancelbtntxt_txt = null;
	}
}
