/*
 * Caches the compact chat strip's widgets: six plain objects, two panels, a back button and a
 * height label. OnAwake takes each one from a direct child of the view's transform, and OnDestroy
 * clears them after the base teardown.
 */
using UnityEngine;
using UI;

/// <summary>
/// Widgets of the compact chat strip, bound by name under the view's root.
/// </summary>
public class ChatSmallUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Chat_go;
	[HideInInspector]
	public GameObject panel_go;
	[HideInInspector]
	public GameObject main_go;
	[HideInInspector]
	public GameObject dragScroll_go;
	[HideInInspector]
	public GameObject Grid_ChatSmall_go;
	[HideInInspector]
	public GameObject chatSmallItem_go;
	[HideInInspector]
	public UIPanel Panel_ChatSmall_pn;
	[HideInInspector]
	public UIPanel Back_pn;
	[HideInInspector]
	public UIButton Back_btn;
	[HideInInspector]
	public UILabel TotalChatHeight_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Chat_go = base.mTransform.Find("Chat_go").gameObject;
		this.panel_go = base.mTransform.Find("panel_go").gameObject;
		this.main_go = base.mTransform.Find("main_go").gameObject;
		this.dragScroll_go = base.mTransform.Find("dragScroll_go").gameObject;
		this.Grid_ChatSmall_go = base.mTransform.Find("Grid_ChatSmall_go").gameObject;
		// The item object is found directly under the view, not under Grid_ChatSmall_go.
		this.chatSmallItem_go = base.mTransform.Find("chatSmallItem_go").gameObject;
		this.Panel_ChatSmall_pn = base.mTransform.Find("Panel_ChatSmall_pn").GetComponent<UIPanel>();
		this.Back_pn = base.mTransform.Find("Back_pn").GetComponent<UIPanel>();
		// Back_btn and Back_pn are separate children, one holding a UIButton and the other a
		// UIPanel.
		this.Back_btn = base.mTransform.Find("Back_btn").GetComponent<UIButton>();
		this.TotalChatHeight_txt = base.mTransform.Find("TotalChatHeight_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// All ten references are dropped so that none outlives the view.
		this.Chat_go = null;
		this.panel_go = null;
		this.main_go = null;
		this.dragScroll_go = null;
		this.Grid_ChatSmall_go = null;
		this.chatSmallItem_go = null;
		this.Panel_ChatSmall_pn = null;
		this.Back_pn = null;
		this.Back_btn = null;
		this.TotalChatHeight_txt = null;
	}
}
