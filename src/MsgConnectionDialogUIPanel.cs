/*
 * Caches the dialog's content label, its button node and two sprites inside that button in
 * OnAwake, then drops all four references in OnDestroy.
 */
using UnityEngine;

public class MsgConnectionDialogUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public UILabel content_txt ;
	[HideInInspector]
	 public GameObject Btn_go ;
	[HideInInspector]
	 public UISprite Wait_sp ;
	[HideInInspector]
	 public UISprite Reconnect_sp ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		content_txt = mTransform.Find("content_txt").GetComponent<UILabel>();
		Btn_go = mTransform.Find("Btn_go").gameObject;
		// Wait_sp and Reconnect_sp are both children of Btn_go, so deactivating the button hides
		// both.
		Wait_sp = mTransform.Find("Btn_go/Wait_sp").GetComponent<UISprite>();
		Reconnect_sp = mTransform.Find("Btn_go/Reconnect_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		content_txt = null;
		Btn_go = null;
		Wait_sp = null;
		Reconnect_sp = null;
    }
}
