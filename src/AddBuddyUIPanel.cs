/// <summary>
/// Resolves a name input field, its text label and three buttons from the view hierarchy in
/// OnAwake, after base setup, and releases them in OnDestroy, after base teardown. NameInput_txt is
/// found beneath NameInput_ip, so its lookup depends on that nesting.
/// </summary>
public class AddBuddyUIPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UIInput NameInput_ip;
	[UnityEngine.HideInInspector]
	public UILabel NameInput_txt;
	[UnityEngine.HideInInspector]
	public UIButton ButtonCancel_btn;
	[UnityEngine.HideInInspector]
	public UIButton ButtonSure_btn;
	[UnityEngine.HideInInspector]
	public UIButton Close_btn;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		NameInput_ip = mTransform.Find("NameInput_ip").GetComponent<UIInput>();
		NameInput_txt = mTransform.Find("NameInput_ip/NameInput_txt").GetComponent<UILabel>();
		ButtonCancel_btn = mTransform.Find("ButtonCancel_btn").GetComponent<UIButton>();
		ButtonSure_btn = mTransform.Find("ButtonSure_btn").GetComponent<UIButton>();
		Close_btn = mTransform.Find("Close_btn").GetComponent<UIButton>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		NameInput_ip = null;
		NameInput_txt = null;
		ButtonCancel_btn = null;
		ButtonSure_btn = null;
		Close_btn = null;
	}
}
