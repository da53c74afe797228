/// <summary>
/// Binds two labels and two child objects by name under mTransform when the view awakes, then sets
/// them back to null on destroy. Each lookup is a direct child of the root, so renaming a node in
/// the prefab breaks only that one line.
/// </summary>
public class OpenMysteryShopUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector] public UILabel name_txt;
	[UnityEngine.HideInInspector] public UILabel tips_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Button_open_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Button_wait_go;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
		tips_txt = mTransform.Find("tips_txt").GetComponent<UILabel>();
		Button_open_go = mTransform.Find("Button_open_go").gameObject;
		Button_wait_go = mTransform.Find("Button_wait_go").gameObject;
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		name_txt = null;
		tips_txt = null;
		Button_open_go = null;
		Button_wait_go = null;
	}
}
