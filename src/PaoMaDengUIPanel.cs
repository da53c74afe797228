/// <summary>
/// Looks up a UIPanel and the label nested under it on awake, and nulls both on destroy; renaming
/// xianShi_pn breaks both lookups.
/// </summary>
public class PaoMaDengUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector] public UIPanel xianShi_pn;
	[UnityEngine.HideInInspector] public UILabel neiRong_txt;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		xianShi_pn = mTransform.Find("xianShi_pn").GetComponent<UIPanel>();
		neiRong_txt = mTransform.Find("xianShi_pn/neiRong_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		xianShi_pn = null;
		neiRong_txt = null;
	}
}
