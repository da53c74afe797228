/*
 * Binds the totem growth panel's nodes to fields so callers can update the button text, cost
 * labels, item slots and success effect directly. OnAwake runs the base setup, then resolves each
 * node under growUp_go by path from the inherited mTransform, and OnDestroy clears them all.
 */
using UnityEngine;
using UI;
public class TotemGrowUpUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject growUp_go;
	[HideInInspector]
	public UISprite growUp_sp;
	[HideInInspector]
	public GameObject growUpBg_go;
	[HideInInspector]
	public GameObject growYp_verify_go;
	[HideInInspector]
	public UILabel growUpBtn_txt;
	[HideInInspector]
	public UIGrid growUp_grd;
	[HideInInspector]
	public GameObject item1_go;
	[HideInInspector]
	public GameObject item2_go;
	[HideInInspector]
	public UILabel needNum_txt;
	[HideInInspector]
	public GameObject AutoBtnBG_go;
	[HideInInspector]
	public GameObject AutoBtn_go;
	[HideInInspector]
	public GameObject moneyNeed_go;
	[HideInInspector]
	public UILabel moneyNeed_txt;
	[HideInInspector]
	public GameObject UIEffect_success_go;
	/// <summary>
	/// Every path starts at growUp_go, so renaming that root breaks every lookup. A path that does
	/// not resolve makes Find return null and the next access throw.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.growUp_go = mTransform.Find("growUp_go").gameObject;
		this.growUp_sp = mTransform.Find("growUp_go/growUp_sp").GetComponent<UISprite>();
		this.growUpBg_go = mTransform.Find("growUp_go/growUpBg_go").gameObject;
		this.growYp_verify_go = mTransform.Find("growUp_go/growYp_verify_go").gameObject;
		this.growUpBtn_txt = mTransform.Find("growUp_go/growYp_verify_go/growUpBtn_txt").GetComponent<UILabel>();
		this.growUp_grd = mTransform.Find("growUp_go/growUp_grd").GetComponent<UIGrid>();
		// item1_go and item2_go are children of growUp_grd, so the UIGrid lays them out.
		this.item1_go = mTransform.Find("growUp_go/growUp_grd/item1_go").gameObject;
		this.item2_go = mTransform.Find("growUp_go/growUp_grd/item2_go").gameObject;
		this.needNum_txt = mTransform.Find("growUp_go/needNum_txt").GetComponent<UILabel>();
		this.AutoBtnBG_go = mTransform.Find("growUp_go/AutoBtnBG_go").gameObject;
		// AutoBtn_go is nested inside AutoBtnBG_go, so hiding the background also hides the
		// button.
		this.AutoBtn_go = mTransform.Find("growUp_go/AutoBtnBG_go/AutoBtn_go").gameObject;
		this.moneyNeed_go = mTransform.Find("growUp_go/moneyNeed_go").gameObject;
		this.moneyNeed_txt = mTransform.Find("growUp_go/moneyNeed_go/moneyNeed_txt").GetComponent<UILabel>();
		this.UIEffect_success_go = mTransform.Find("growUp_go/UIEffect_success_go").gameObject;
	}
	/// <summary>
	/// After base teardown, every field is set to null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.growUp_go = null;
		this.growUp_sp = null;
		this.growUpBg_go = null;
		this.growYp_verify_go = null;
		this.growUpBtn_txt = null;
		this.growUp_grd = null;
		this.item1_go = null;
		this.item2_go = null;
		this.needNum_txt = null;
		this.AutoBtnBG_go = null;
		this.AutoBtn_go = null;
		this.moneyNeed_go = null;
		this.moneyNeed_txt = null;
		this.UIEffect_success_go = null;
	}
}
