/*
 * Binds five labels, three UIPanel and MUIWrapContent pairs, a UIButton and one GameObject from a
 * view hierarchy when the panel wakes, and nulls them all on destroy. Every lookup is a path from
 * the inherited mTransform. A missing node makes Find return null, so the chained call throws.
 */
using UnityEngine;

public class SeleteAreaNewUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UILabel ServerTileName_txt;
	[UnityEngine.HideInInspector]
	public UILabel title_txt;
	[UnityEngine.HideInInspector]
	public UILabel state_txt;
	[UnityEngine.HideInInspector]
	public UILabel title_servername_txt;
	[UnityEngine.HideInInspector]
	public UILabel title_servershowname_txt;
	[UnityEngine.HideInInspector]
	public UIPanel AllServerList_pn;
	/// <summary>
	/// In each of the three pairs, the wrap content is fetched from a child named after the panel,
	/// for example ServerList_pn/ServerList_warp.
	/// </summary>
	[UnityEngine.HideInInspector]
	public MUIWrapContent AllServerList_warp;
	[UnityEngine.HideInInspector]
	public UIPanel LoginedServerList_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent LoginedServerList_warp;
	[UnityEngine.HideInInspector]
	public UIPanel ServerList_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent ServerList_warp;
	/// <summary>
	/// Back_btn is kept as a UIButton component rather than as a GameObject like stateDes_go, so
	/// the node must carry that component or the field ends up null.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UIButton Back_btn;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject stateDes_go;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// This is the only nested label; its path runs through bg and ServerTileNameBg, and
		// neither of those nodes is stored.
		this.ServerTileName_txt = mTransform.Find("bg/ServerTileNameBg/ServerTileName_txt").GetComponent<UILabel>();
		this.title_txt = mTransform.Find("title_txt").GetComponent<UILabel>();
		this.state_txt = mTransform.Find("state_txt").GetComponent<UILabel>();
		this.title_servername_txt = mTransform.Find("title_servername_txt").GetComponent<UILabel>();
		this.title_servershowname_txt = mTransform.Find("title_servershowname_txt").GetComponent<UILabel>();
		this.AllServerList_pn = mTransform.Find("AllServerList_pn").GetComponent<UIPanel>();
		this.AllServerList_warp = mTransform.Find("AllServerList_pn/AllServerList_warp").GetComponent<MUIWrapContent>();
		this.LoginedServerList_pn = mTransform.Find("LoginedServerList_pn").GetComponent<UIPanel>();
		this.LoginedServerList_warp = mTransform.Find("LoginedServerList_pn/LoginedServerList_warp").GetComponent<MUIWrapContent>();
		this.ServerList_pn = mTransform.Find("ServerList_pn").GetComponent<UIPanel>();
		this.ServerList_warp = mTransform.Find("ServerList_pn/ServerList_warp").GetComponent<MUIWrapContent>();
		this.Back_btn = mTransform.Find("Back_btn").GetComponent<UIButton>();
		this.stateDes_go = mTransform.Find("stateDes_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		// Runs the base teardown first, then clears every field that OnAwake set.
		base.OnDestroy();
		this.ServerTileName_txt = null;
		this.title_txt = null;
		this.state_txt = null;
		this.title_servername_txt = null;
		this.title_servershowname_txt = null;
		this.AllServerList_pn = null;
		this.AllServerList_warp = null;
		this.LoginedServerList_pn = null;
		this.LoginedServerList_warp = null;
		this.ServerList_pn = null;
		this.ServerList_warp = null;
		this.Back_btn = null;
		this.stateDes_go = null;
	}
}
