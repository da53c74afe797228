/*
 * Caches the widgets of a rune resolve screen: a title, a close control, a scrollable item grid
 * inside its own UIPanel, two buttons with labels, a chosen-count display and a probability row
 * with icon and number. OnAwake resolves them by fixed path after the base setup; OnDestroy clears
 * them after the base teardown.
 */
using UnityEngine;
using UI;

public class RuneResolveUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel title_txt;
	[HideInInspector]
	public GameObject close_go;
	[HideInInspector]
	public GameObject itemList_go;
	[HideInInspector]
	public UIPanel itemList_pn;
	[HideInInspector]
	public UIGrid itemList_grd;
	[HideInInspector]
	public GameObject choice_go;
	[HideInInspector]
	public UILabel leftBtn_txt;
	[HideInInspector]
	public GameObject resolve_go;
	[HideInInspector]
	public UILabel rightBtn_txt;
	[HideInInspector]
	public GameObject choiceNumLab_go;
	[HideInInspector]
	public UILabel choiceNum_txt;
	[HideInInspector]
	public GameObject probably_go;
	[HideInInspector]
	public UISprite icon_sp;
	[HideInInspector]
	public UILabel probablyNum_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// title_txt sits under a BG node and the two count widgets under chiceNum_bg, neither of
		// which is cached; a changed path there throws on the chained call.
		title_txt = mTransform.Find("BG/title_txt").GetComponent<UILabel>();
		close_go = mTransform.Find("close_go").gameObject;
		itemList_go = mTransform.Find("itemList_go").gameObject;
		// The item grid is nested in its own UIPanel under itemList_go, so toggling itemList_go
		// hides the panel and grid together.
		itemList_pn = mTransform.Find("itemList_go/itemList_pn").GetComponent<UIPanel>();
		itemList_grd = mTransform.Find("itemList_go/itemList_pn/itemList_grd").GetComponent<UIGrid>();
		choice_go = mTransform.Find("choice_go").gameObject;
		leftBtn_txt = mTransform.Find("choice_go/leftBtn_txt").GetComponent<UILabel>();
		resolve_go = mTransform.Find("resolve_go").gameObject;
		rightBtn_txt = mTransform.Find("resolve_go/rightBtn_txt").GetComponent<UILabel>();
		choiceNumLab_go = mTransform.Find("chiceNum_bg/choiceNumLab_go").gameObject;
		choiceNum_txt = mTransform.Find("chiceNum_bg/choiceNum_txt").GetComponent<UILabel>();
		probably_go = mTransform.Find("probably_go").gameObject;
		icon_sp = mTransform.Find("probably_go/icon_sp").GetComponent<UISprite>();
		probablyNum_txt = mTransform.Find("probably_go/probablyNum_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		title_txt = null;
		close_go = null;
		itemList_go = null;
		itemList_pn = null;
		itemList_grd = null;
		choice_go = null;
		leftBtn_txt = null;
		resolve_go = null;
		rightBtn_txt = null;
		choiceNumLab_go = null;
		choiceNum_txt = null;
		probably_go = null;
		icon_sp = null;
		probablyNum_txt = null;
	}
}
