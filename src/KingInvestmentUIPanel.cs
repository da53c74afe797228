/*
 * Resolves seven references under mTransform in OnAwake and sets them back to null in OnDestroy.
 * The references are a panel with its grid, two buttons and three labels.
 */
using UnityEngine;
using UI;


public class KingInvestmentUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel Panel_Rebate_pn;
	[HideInInspector]
	public UIGrid Grid_Rebate_grd;
	[HideInInspector]
	public UIButton Invest_btn;
	[HideInInspector]
	public UILabel LastRebateNum_txt;
	[HideInInspector]
	public UIButton Back_btn;
	[HideInInspector]
	public UILabel originalPrice_txt;
	[HideInInspector]
	public UILabel currentPrice_txt;

    public override void OnAwake(GameObject viewGO)

    {
        base.OnAwake(viewGO);
        Panel_Rebate_pn = mTransform.Find("Panel_Rebate_pn").GetComponent<UIPanel>();
        // Grid_Rebate_grd is the only lookup nested below another node; the other six are direct
        // children of the root. Renaming Panel_Rebate_pn therefore breaks two paths.
        Grid_Rebate_grd = mTransform.Find("Panel_Rebate_pn/Grid_Rebate_grd").GetComponent<UIGrid>();
        Invest_btn = mTransform.Find("Invest_btn").GetComponent<UIButton>();
        LastRebateNum_txt = mTransform.Find("LastRebateNum_txt").GetComponent<UILabel>();
        Back_btn = mTransform.Find("Back_btn").GetComponent<UIButton>();
        originalPrice_txt = mTransform.Find("originalPrice_txt").GetComponent<UILabel>();
        currentPrice_txt = mTransform.Find("currentPrice_txt").GetComponent<UILabel>();
    }


    public override void OnDestroy()
    {
        // The base teardown runs first, then all seven references are dropped.
        base.OnDestroy();
        Panel_Rebate_pn = null;
        Grid_Rebate_grd = null;
        Invest_btn = null;
        LastRebateNum_txt = null;
        Back_btn = null;
        originalPrice_txt = null;
        currentPrice_txt = null;
    }



 
}
