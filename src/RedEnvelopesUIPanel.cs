/*
 * Binds the red-envelope view to typed fields. OnAwake looks up each named child under mTransform
 * and keeps either its NGUI component or its GameObject, and OnDestroy drops those references
 * again. The children form two groups, Obj_RedEnvelopesGrab_go and Obj_RedEnvelopesOut_go, and
 * each group holds a UIPanel with an MUIWrapContent grid inside it. Four sprites and two buttons
 * sit directly under the root. The fields hold objects only between the two calls; before OnAwake
 * or after OnDestroy they read as null.
 */
using UI;
using UnityEngine;

public class RedEnvelopesUIPanel : PanelBase
{
	#region UGUI 组件变量
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector, so they are filled by the
	/// lookups in OnAwake rather than assigned by hand.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UISprite Button_GrabRedEnvelope2_sp;
	[UnityEngine.HideInInspector]
	public UISprite Button_GrabRedEnvelope1_sp;
	[UnityEngine.HideInInspector]
	public UISprite Button_OutRedEnvelopes2_sp;
	[UnityEngine.HideInInspector]
	public UISprite Button_OutRedEnvelopes1_sp;
	[UnityEngine.HideInInspector]
	public UIButton Button_Help_btn;
	[UnityEngine.HideInInspector]
	public UIButton Button_Close_btn;
	[UnityEngine.HideInInspector]
	public GameObject Obj_RedEnvelopesGrab_go;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_RedEnvelopesPropsG_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent Grid_RedEnvelopesPropsG_warp;
	[UnityEngine.HideInInspector]
	public GameObject Obj_RedEnvelopesOut_go;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_RedEnvelopesPropsO_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent Grid_RedEnvelopesPropsO_warp;
	#endregion

	#region UGUI 事件
	#endregion

	#region 自定义事件
	#endregion

	#region 自定义 UI 事件 由 UI 代码生成器生成 不要手动修改
	#endregion

	#region 用户定义变量
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		// The base call runs before any lookup, so whatever PanelBase prepares is in place when
		// the Find calls read mTransform.
		base.OnAwake(viewGO);
		// A name without a slash matches only a direct child of mTransform. If a child is renamed
		// or moved, Find returns null and the chained GetComponent throws, so none of the later
		// fields get assigned.
		Button_GrabRedEnvelope2_sp = mTransform.Find("Button_GrabRedEnvelope2_sp").GetComponent<UISprite>();
		Button_GrabRedEnvelope1_sp = mTransform.Find("Button_GrabRedEnvelope1_sp").GetComponent<UISprite>();
		Button_OutRedEnvelopes2_sp = mTransform.Find("Button_OutRedEnvelopes2_sp").GetComponent<UISprite>();
		Button_OutRedEnvelopes1_sp = mTransform.Find("Button_OutRedEnvelopes1_sp").GetComponent<UISprite>();
		Button_Help_btn = mTransform.Find("Button_Help_btn").GetComponent<UIButton>();
		Button_Close_btn = mTransform.Find("Button_Close_btn").GetComponent<UIButton>();
		Obj_RedEnvelopesGrab_go = mTransform.Find("Obj_RedEnvelopesGrab_go").gameObject;
		// Slash paths walk down the hierarchy, so this panel must stay under
		// Obj_RedEnvelopesGrab_go and the grid must stay under the panel. The Out group below uses
		// the same three-level layout.
		Panel_RedEnvelopesPropsG_pn = mTransform.Find("Obj_RedEnvelopesGrab_go/Panel_RedEnvelopesPropsG_pn").GetComponent<UIPanel>();
		Grid_RedEnvelopesPropsG_warp = mTransform.Find("Obj_RedEnvelopesGrab_go/Panel_RedEnvelopesPropsG_pn/Grid_RedEnvelopesPropsG_warp").GetComponent<MUIWrapContent>();
		Obj_RedEnvelopesOut_go = mTransform.Find("Obj_RedEnvelopesOut_go").gameObject;
		Panel_RedEnvelopesPropsO_pn = mTransform.Find("Obj_RedEnvelopesOut_go/Panel_RedEnvelopesPropsO_pn").GetComponent<UIPanel>();
		Grid_RedEnvelopesPropsO_warp = mTransform.Find("Obj_RedEnvelopesOut_go/Panel_RedEnvelopesPropsO_pn/Grid_RedEnvelopesPropsO_warp").GetComponent<MUIWrapContent>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Nulling runs after the base teardown and only releases this panel's references; it does
		// not destroy the scene objects.
		Button_GrabRedEnvelope2_sp = null;
		Button_GrabRedEnvelope1_sp = null;
		Button_OutRedEnvelopes2_sp = null;
		Button_OutRedEnvelopes1_sp = null;
		Button_Help_btn = null;
		Button_Close_btn = null;
		Obj_RedEnvelopesGrab_go = null;
		Panel_RedEnvelopesPropsG_pn = null;
		Grid_RedEnvelopesPropsG_warp = null;
		Obj_RedEnvelopesOut_go = null;
		Panel_RedEnvelopesPropsO_pn = null;
		Grid_RedEnvelopesPropsO_warp = null;

	}
}
