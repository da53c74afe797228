/*
 * Binds a small panel's close, send and add buttons, a prop count label, and a text input with its
 * label to fields on wake, and nulls all seven on destroy.
 */
using UnityEngine;
public class WorldShoutFaceUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject Button_close_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_sendWorld_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_world_txt;
	[UnityEngine.HideInInspector]
	public UILabel propNum_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_Add_go;
	[UnityEngine.HideInInspector]
	public UIInput shuRuKuang_ip;
	[UnityEngine.HideInInspector]
	public UILabel shuRuKuang_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

 		Button_close_go = mTransform.Find("Button_close_go").gameObject;
 		Button_sendWorld_go = mTransform.Find("Button_sendWorld_go").gameObject;
 		// This label is the one nested inside the send button, so its path runs through
 		// Button_sendWorld_go.
 		Label_world_txt = mTransform.Find("Button_sendWorld_go/Label_world_txt").GetComponent<UILabel>();
 		propNum_txt = mTransform.Find("propNum_txt").GetComponent<UILabel>();
 		Button_Add_go = mTransform.Find("Button_Add_go").gameObject;
 		// The UIInput component is read from the input node itself. Its text label is a separate
 		// child lookup under that node.
 		shuRuKuang_ip = mTransform.Find("shuRuKuang_ip").GetComponent<UIInput>();
 		shuRuKuang_txt = mTransform.Find("shuRuKuang_ip/shuRuKuang_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Button_close_go =null;
		Button_sendWorld_go =null;
		Label_world_txt =null;
		propNum_txt =null;
		Button_Add_go =null;
		shuRuKuang_ip =null;
		shuRuKuang_txt =null;
	}
}
