/*
 * Binds the rename dialog's widgets to fields: cancel and confirm buttons, a sprite under Obj_ran,
 * a name input with its label, and the info and cost labels. OnAwake finds each of them by path
 * after the base setup, and OnDestroy clears them after the base teardown.
 */
using UnityEngine;

public class PlayerChangeNameUIPanel : UI.PanelBase
{
  
	[HideInInspector]
	public UIButton Cancel_btn;
	[HideInInspector]
	public UIButton ok_btn;
	[HideInInspector]
	public UISprite ran_sp;
	[HideInInspector]
	public UIInput NameInput_ip;
	[HideInInspector]
	public UILabel NameInput_txt;
	[HideInInspector]
	public UILabel Label_Info_txt;
	[HideInInspector]
	public UILabel Label_Cost_txt;
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO );
		
		Cancel_btn =  mTransform.Find("Cancel_btn").GetComponent<UIButton>();
		ok_btn =  mTransform.Find("ok_btn").GetComponent<UIButton>();
		// Obj_ran itself gets no field, and only the sprite inside it is kept.
		ran_sp =  mTransform.Find("Obj_ran/ran_sp").GetComponent<UISprite>();
		NameInput_ip =  mTransform.Find("NameInput_ip").GetComponent<UIInput>();
		NameInput_txt =  mTransform.Find("NameInput_ip/NameInput_txt").GetComponent<UILabel>();
		Label_Info_txt =  mTransform.Find("Label_Info_txt").GetComponent<UILabel>();
		Label_Cost_txt =  mTransform.Find("Label_Cost_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		Cancel_btn = null;
		ok_btn = null;
		ran_sp = null;
		NameInput_ip = null;
		NameInput_txt = null;
		Label_Info_txt = null;
		Label_Cost_txt = null;
	}
	
}
