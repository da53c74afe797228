/// <summary>
/// Binds a dialog's tip label, title, two buttons and a scrolling wrap list to typed fields.
/// OnAwake runs base setup, then finds each child by hierarchy path. OnDestroy runs base teardown
/// and then clears the fields. PropExchange_warp is looked up under PropExchange_pn, so it is found
/// only while it stays nested there. Any path that no longer matches makes OnAwake throw.
/// </summary>
public class ActivityExchangeChoiceUIPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UILabel PropTips_txt;
	[UnityEngine.HideInInspector]
	public UILabel Title_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject CloseBtn_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject SureBtn_go;
	[UnityEngine.HideInInspector]
	public UIPanel PropExchange_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent PropExchange_warp;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		PropTips_txt = mTransform.Find("PropTipsGo/PropTips_txt").GetComponent<UILabel>();
		Title_txt = mTransform.Find("Title_txt").GetComponent<UILabel>();
		CloseBtn_go = mTransform.Find("CloseBtn_go").gameObject;
		SureBtn_go = mTransform.Find("SureBtn_go").gameObject;
		PropExchange_pn = mTransform.Find("PropExchange_pn").GetComponent<UIPanel>();
		PropExchange_warp = mTransform.Find("PropExchange_pn/PropExchange_warp").GetComponent<MUIWrapContent>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		PropTips_txt = null;
		Title_txt = null;
		CloseBtn_go = null;
		SureBtn_go = null;
		PropExchange_pn = null;
		PropExchange_warp = null;
	}
}
