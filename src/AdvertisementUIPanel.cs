/// <summary>
/// Looks up one movable object and two buttons by path in OnAwake and clears them in OnDestroy.
/// Obj_move_go is reached through its Obj_movePos parent, which gets no field of its own.
/// </summary>
public class AdvertisementUIPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_move_go;
	[UnityEngine.HideInInspector]
	public UIButton Sure_btn;
	[UnityEngine.HideInInspector]
	public UIButton Goface_btn;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_move_go = mTransform.Find("Obj_movePos/Obj_move_go").gameObject;
		Sure_btn = mTransform.Find("Sure_btn").GetComponent<UIButton>();
		Goface_btn = mTransform.Find("Goface_btn").GetComponent<UIButton>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		Obj_move_go = null;
		Sure_btn = null;
		Goface_btn = null;
	}
}
