/*
 * Looks up four widgets at the root of the hierarchy plus a share button and its label in OnAwake,
 * and nulls all six references in OnDestroy, so the fields hold values only between those calls.
 */
using UnityEngine;

public class GrabInterServiceChildUIPanel : UI.PanelBase 
{
	[HideInInspector] public UISprite TopBtn_sp;
	[HideInInspector] public UISprite IntegralTopBtn_sp;
	[HideInInspector] public UISprite chatbtn_sp;
	[HideInInspector] public UILabel time_txt;
	[HideInInspector] public GameObject Button_Share_go;
	[HideInInspector] public UILabel Share_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		TopBtn_sp = mTransform.Find("TopBtn_sp").GetComponent<UISprite>();
		IntegralTopBtn_sp = mTransform.Find("IntegralTopBtn_sp").GetComponent<UISprite>();
		chatbtn_sp = mTransform.Find("chatbtn_sp").GetComponent<UISprite>();
		time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
		Button_Share_go = mTransform.Find("Button_Share_go").gameObject;
		// Found through its parent's path, so renaming Button_Share_go breaks this lookup too.
		Share_txt = mTransform.Find("Button_Share_go/Share_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		TopBtn_sp = null;
		IntegralTopBtn_sp = null;
		chatbtn_sp = null;
		time_txt = null;
		Button_Share_go = null;
		Share_txt = null;
	}
}
