/*
 * Caches the widget references that the challenge face's controller reads. A child name missing
 * under the view makes Find return null and the lookup throw in OnAwake, and OnDestroy drops every
 * reference once the base teardown has run.
 */
using UnityEngine;
using UI;

/// <summary>
/// Widgets of the challenge face, bound by name under the view's root.
/// </summary>
public class ChallengeUIPanel : PanelBase
{
	/// <summary>
	/// Hidden from the inspector because OnAwake assigns these fields at runtime.
	/// </summary>
	[HideInInspector]
	public GameObject BoxFill_go;
	[HideInInspector]
	public GameObject Grid_go;
	[HideInInspector]
	public UIPanel Panel_Item_pn;
	[HideInInspector]
	public UIPanel Button_pn;
	[HideInInspector]
	public UISprite LeftButton_sp;
	[HideInInspector]
	public UISprite RightButton_sp;
	[HideInInspector]
	public UIScrollBar Bar_scrollBar;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.BoxFill_go = base.mTransform.Find("BoxFill_go").gameObject;
		this.Grid_go = base.mTransform.Find("Grid_go").gameObject;
		this.Panel_Item_pn = base.mTransform.Find("Panel_Item_pn").GetComponent<UIPanel>();
		this.Button_pn = base.mTransform.Find("Button_pn").GetComponent<UIPanel>();
		this.LeftButton_sp = base.mTransform.Find("LeftButton_sp").GetComponent<UISprite>();
		this.RightButton_sp = base.mTransform.Find("RightButton_sp").GetComponent<UISprite>();
		this.Bar_scrollBar = base.mTransform.Find("Bar_scrollBar").GetComponent<UIScrollBar>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Nulling the fields stops this panel from holding the destroyed widgets.
		this.BoxFill_go = null;
		this.Grid_go = null;
		this.Panel_Item_pn = null;
		this.Button_pn = null;
		this.LeftButton_sp = null;
		this.RightButton_sp = null;
		this.Bar_scrollBar = null;
	}
}
