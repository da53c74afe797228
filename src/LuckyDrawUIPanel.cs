/*
 * Binds the lucky-draw panel's child widgets to public fields and releases them again. OnAwake
 * resolves each field once by a fixed path below mTransform, and OnDestroy sets every one of them
 * back to null. The fields are null before OnAwake runs and after OnDestroy, so any code that
 * reads them must run between those two calls.
 */
using UnityEngine;
/// <summary>
/// LuckyDrawSystemUI.
/// </summary>
public class LuckyDrawUIPanel : UI.PanelBase
{
	/// <summary>
	/// Every field below is hidden from the Unity Inspector, so it is not meant to be set there.
	/// Its value comes only from the matching lookup in OnAwake.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite luckyPoint_sp;
	[UnityEngine.HideInInspector]
	public GameObject luckyPointfull_go;
	[UnityEngine.HideInInspector]
	public GameObject luckyPoint_go;
	[UnityEngine.HideInInspector]
	public UILabel OrangMustReward_txt;
	/// <summary>
	/// Each of the two must-reward labels has a matching prop object that sits below that label in
	/// the hierarchy.
	/// </summary>
	[UnityEngine.HideInInspector]
	public GameObject OrangMustRewardProp_go;
	[UnityEngine.HideInInspector]
	public UILabel RedMustReward_txt;
	[UnityEngine.HideInInspector]
	public GameObject RedMustRewardProp_go;
	[UnityEngine.HideInInspector]
	public UILabel TotalCostProp_txt;
	[UnityEngine.HideInInspector]
	public GameObject PropPreview_go;
	[UnityEngine.HideInInspector]
	public GameObject button_help_go;
	[UnityEngine.HideInInspector]
	public GameObject button_Rewardhelp_go;
	[UnityEngine.HideInInspector]
	public UILabel CurHaveBuyLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel CurHaveLabel_txt;
	[UnityEngine.HideInInspector]
	public UIButton AddProp_btn;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_prop_pn;
	[UnityEngine.HideInInspector]
	public GameObject GridExtraProp_go;
	[UnityEngine.HideInInspector]
	public UILabel LuckyValue_txt;
	[UnityEngine.HideInInspector]
	public UILabel RemainingNumber_txt;
	[UnityEngine.HideInInspector]
	public GameObject PropConsumeFree_go;
	[UnityEngine.HideInInspector]
	public UILabel PropConsume_txt;
	[UnityEngine.HideInInspector]
	public UIButton RefreshNum_btn;
	[UnityEngine.HideInInspector]
	public UILabel RefreshNum_txt;
	[UnityEngine.HideInInspector]
	public GameObject RefreshNum_go;
	[UnityEngine.HideInInspector]
	public UILabel RefreshSpendNum_txt;
	[UnityEngine.HideInInspector]
	public UIButton StartSeek_btn;
	[UnityEngine.HideInInspector]
	public UILabel StartSeek_txt;
	[UnityEngine.HideInInspector]
	public GameObject Obj_LuckyCard_go;
	/// <summary>
	/// Runs the base setup first and only then reads mTransform to find the children, so the base
	/// call must stay first.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Transform.Find takes a slash-separated path relative to mTransform, and every name must
		// match exactly, including "Sprite (2)". If a path is missing, Find returns null and the
		// chained GetComponent or .gameObject throws, which stops binding the fields that follow.
		luckyPoint_sp = mTransform.Find ("BG/Sprite (2)/luckyPoint_sp").GetComponent<UISprite>();
		// The full and normal lucky-point objects are siblings under luckyPointEff. Renaming that
		// parent in the prefab breaks both lookups.
		luckyPointfull_go = mTransform.Find ("BG/Sprite (2)/luckyPointEff/luckyPointfull_go").gameObject;
		luckyPoint_go = mTransform.Find ("BG/Sprite (2)/luckyPointEff/luckyPoint_go").gameObject;
		OrangMustReward_txt = mTransform.Find ("Obj_LeftInfo/OrangMustReward_txt").GetComponent<UILabel>();
		// This path runs through OrangMustReward_txt, so renaming the label's object also breaks
		// the prop lookup. The same holds for RedMustRewardProp_go under RedMustReward_txt.
		OrangMustRewardProp_go = mTransform.Find ("Obj_LeftInfo/OrangMustReward_txt/OrangMustRewardProp_go").gameObject;
		RedMustReward_txt = mTransform.Find ("Obj_LeftInfo/RedMustReward_txt").GetComponent<UILabel>();
		RedMustRewardProp_go = mTransform.Find ("Obj_LeftInfo/RedMustReward_txt/RedMustRewardProp_go").gameObject;
		TotalCostProp_txt = mTransform.Find ("Obj_LeftInfo/TotalCostProp_txt").GetComponent<UILabel>();
		PropPreview_go = mTransform.Find ("Obj_LeftInfo/PropPreview_go").gameObject;
		button_help_go = mTransform.Find ("Obj_LeftInfo/button_help_go").gameObject;
		button_Rewardhelp_go = mTransform.Find ("Obj_LeftInfo/button_Rewardhelp_go").gameObject;
		CurHaveBuyLabel_txt = mTransform.Find ("Obj_LeftInfo/CurHaveBuyLabel/CurHaveBuyLabel_txt").GetComponent<UILabel>();
		CurHaveLabel_txt = mTransform.Find ("Obj_LeftInfo/CurHaveLabel_txt").GetComponent<UILabel>();
		AddProp_btn = mTransform.Find ("Obj_LeftInfo/AddProp_btn").GetComponent<UIButton>();
		Panel_prop_pn = mTransform.Find ("Obj_LeftInfo/ExtraPropGo/Panel_prop_pn").GetComponent<UIPanel>();
		// The grid is a child of Panel_prop_pn, so both entries must change together if the prefab
		// is restructured.
		GridExtraProp_go = mTransform.Find ("Obj_LeftInfo/ExtraPropGo/Panel_prop_pn/GridExtraProp_go").gameObject;
		LuckyValue_txt = mTransform.Find ("Obj_RightInfo/LuckyValue_txt").GetComponent<UILabel>();
		RemainingNumber_txt = mTransform.Find ("Obj_RightInfo/RemainingNumber_txt").GetComponent<UILabel>();
		PropConsumeFree_go = mTransform.Find ("Obj_RightInfo/PropConsume/PropConsumeFree_go").gameObject;
		PropConsume_txt = mTransform.Find ("Obj_RightInfo/PropConsume/PropConsume_txt").GetComponent<UILabel>();
		RefreshNum_btn = mTransform.Find ("Obj_RightInfo/RefreshNum_btn").GetComponent<UIButton>();
		// RefreshNum_txt, RefreshNum_go and RefreshSpendNum_txt all sit beneath RefreshNum_btn.
		// The spend label is nested one level deeper, inside RefreshNum_go.
		RefreshNum_txt = mTransform.Find ("Obj_RightInfo/RefreshNum_btn/RefreshNum_txt").GetComponent<UILabel>();
		RefreshNum_go = mTransform.Find ("Obj_RightInfo/RefreshNum_btn/RefreshNum_go").gameObject;
		RefreshSpendNum_txt = mTransform.Find ("Obj_RightInfo/RefreshNum_btn/RefreshNum_go/RefreshSpendNum_txt").GetComponent<UILabel>();
		StartSeek_btn = mTransform.Find ("Obj_RightInfo/StartSeek_btn").GetComponent<UIButton>();
		StartSeek_txt = mTransform.Find ("Obj_RightInfo/StartSeek_btn/StartSeek_txt").GetComponent<UILabel>();
		// Unlike the others, this object sits directly under the panel root rather than under a
		// left or right info group.
		Obj_LuckyCard_go = mTransform.Find ("Obj_LuckyCard_go").gameObject;
	}
	/// <summary>
	/// Drops each stored reference after the base teardown. It destroys no objects itself, and it
	/// only clears the fields so they stop pointing at widgets.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		luckyPoint_sp = null;
		luckyPointfull_go = null;
		luckyPoint_go = null;
		OrangMustReward_txt = null;
		OrangMustRewardProp_go = null;
		RedMustReward_txt = null;
		RedMustRewardProp_go = null;
		TotalCostProp_txt = null;
		PropPreview_go = null;
		button_help_go = null;
		button_Rewardhelp_go = null;
		CurHaveBuyLabel_txt = null;
		CurHaveLabel_txt = null;
		AddProp_btn = null;
		Panel_prop_pn = null;
		GridExtraProp_go = null;
		LuckyValue_txt = null;
		RemainingNumber_txt = null;
		PropConsumeFree_go = null;
		PropConsume_txt = null;
		RefreshNum_btn = null;
		RefreshNum_txt = null;
		RefreshNum_go = null;
		RefreshSpendNum_txt = null;
		StartSeek_btn = null;
		StartSeek_txt = null;
		Obj_LuckyCard_go = null;
	}
}
